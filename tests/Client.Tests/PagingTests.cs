/*
 * Checks that each repository's GetAll pages its rows in its own order: users by first name,
 * groups and permissions by name, and memberships and grants by ID. Tests that need a row beyond
 * the sample add one first, so that the second page has known content.
 */
using Models.Models;
using System;
using System.Linq;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// A page skips (page - 1) * size rows in the repository's order; a null page is page 1.
    /// </summary>
    public class PagingTests
    {
        public PagingTests()
        {
            SampleDatabase.Reset();
        }

        [Fact]
        public void UsersArePagedByFirstName()
        {
            // Abe sorts before the sample's Ann, Bob and Carl, so page 1 of size 2 holds Abe and
            // Ann, and page 2 skips those two for Bob and Carl.
            new UserRepository().Add(new User() { Firstname = "Abe", DateCreated = DateTime.Now, Active = true });

            Assert.Equal(new[] { "Abe", "Ann" }, new UserRepository().GetAll(null, 2).Select(u => u.Firstname));
            Assert.Equal(new[] { "Bob", "Carl" }, new UserRepository().GetAll(2, 2).Select(u => u.Firstname));
        }

        [Fact]
        public void GroupsArePagedByName()
        {
            // Cashiers sorts between Admin and the sample's Manager, so with a page size of 1,
            // page 2 is Cashiers.
            new GroupRepository().Add(new Group() { Name = "Cashiers", DateCreated = DateTime.Now, Active = true });

            Assert.Equal(new[] { "Admin" }, new GroupRepository().GetAll(null, 1).Select(g => g.Name));
            Assert.Equal(new[] { "Cashiers" }, new GroupRepository().GetAll(2, 1).Select(g => g.Name));
        }

        [Fact]
        public void PermissionsArePagedByName()
        {
            // No row is added here: the two sample permissions sort Edit users before View users,
            // so pages of size 1 show them in that order.
            Assert.Equal(new[] { "Edit users" }, new PermissionRepository().GetAll(null, 1).Select(p => p.Name));
            Assert.Equal(new[] { "View users" }, new PermissionRepository().GetAll(2, 1).Select(p => p.Name));
        }

        [Fact]
        public void MembershipsArePagedByID()
        {
            Assert.Equal(new[] { 1, 2, 3 }, new UserGroupRepository().GetAll(null, 3).Select(ug => ug.ID));
            // A page size of 3 over the four sample memberships leaves only ID 4 for page 2.
            Assert.Equal(new[] { 4 }, new UserGroupRepository().GetAll(2, 3).Select(ug => ug.ID));
        }

        [Fact]
        public void GrantsArePagedByID()
        {
            Assert.Equal(new[] { 1, 2 }, new GroupPermissionRepository().GetAll(null, 2).Select(gp => gp.ID));
            Assert.Equal(new[] { 3 }, new GroupPermissionRepository().GetAll(2, 2).Select(gp => gp.ID));
        }
    }
}
