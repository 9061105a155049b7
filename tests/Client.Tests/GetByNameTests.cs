/*
 * Checks that GetByName on the group and permission repositories finds the sample row for a known
 * name (ID 1 in both cases here) and returns null for an unknown name.
 */
using Xunit;

namespace Client.Tests
{
    public class GetByNameTests
    {
        public GetByNameTests()
        {
            SampleDatabase.Reset();
        }

        [Fact]
        public void GroupsAndPermissionsAreFoundByTheirNameAsTheProgramWritesIt()
        {
            Assert.Equal(1, new GroupRepository().GetByName("Admin").ID);
            Assert.Equal(1, new PermissionRepository().GetByName("View users").ID);
            Assert.Null(new GroupRepository().GetByName("Nobody"));
            Assert.Null(new PermissionRepository().GetByName("Nothing"));
        }
    }
}
