/*
 * Fixes how the repositories treat ID 99, which no sample table holds: Update throws
 * NullReferenceException, Delete throws InvalidOperationException, and the failed deletes leave
 * the sample's row counts as they were.
 */
using Models.Models;
using System;
using System.Linq;
using Xunit;

namespace Client.Tests
{
    public class UnknownIdTests
    {
        public UnknownIdTests()
        {
            SampleDatabase.Reset();
        }

        [Fact]
        public void UpdateOfAnUnknownIdThrows()
        {
            // Only ID is set on each object and the other fields keep their defaults; each call
            // sits in its own Throws, which catches that call's exception so the next call still
            // runs.
            Assert.Throws<NullReferenceException>(() => new UserRepository().Update(new User() { ID = 99 }));
            Assert.Throws<NullReferenceException>(() => new GroupRepository().Update(new Group() { ID = 99 }));
            Assert.Throws<NullReferenceException>(() => new PermissionRepository().Update(new Permission() { ID = 99 }));
            Assert.Throws<NullReferenceException>(() => new UserGroupRepository().Update(new UserGroup() { ID = 99 }));
            Assert.Throws<NullReferenceException>(() => new GroupPermissionRepository().Update(new GroupPermission() { ID = 99 }));
        }

        [Fact]
        public void DeleteOfAnUnknownIdThrowsAndRemovesNothing()
        {
            Assert.Throws<InvalidOperationException>(() => new UserRepository().Delete(99));
            Assert.Throws<InvalidOperationException>(() => new GroupRepository().Delete(99));
            Assert.Throws<InvalidOperationException>(() => new PermissionRepository().Delete(99));
            Assert.Throws<InvalidOperationException>(() => new UserGroupRepository().Delete(99));
            Assert.Throws<InvalidOperationException>(() => new GroupPermissionRepository().Delete(99));

            // The sample holds 3 users, 2 groups, 2 permissions, 4 memberships and 3 grants, so a
            // delete that removed anything before throwing would show here.
            Assert.Equal(3, new UserRepository().GetAll().Count());
            Assert.Equal(2, new GroupRepository().GetAll().Count());
            Assert.Equal(2, new PermissionRepository().GetAll().Count());
            Assert.Equal(4, new UserGroupRepository().GetAll().Count());
            Assert.Equal(3, new GroupPermissionRepository().GetAll().Count());
        }
    }
}
