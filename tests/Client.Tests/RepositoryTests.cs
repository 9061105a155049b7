/*
 * Runs each repository through add, read by ID, listing, update and delete on a reset sample
 * database. Every step builds a new repository. Each update passes a new object that shares only
 * the ID with the stored row, so the stored values change only if Update copies them across. The
 * user and membership tests change every field, while the group, permission and grant tests pass
 * the original DateCreated back unchanged.
 */
using Models.Models;
using System;
using System.Linq;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// One test a job: each repository adds, reads back, updates and deletes, and a new repository
    /// with its own context reads back what another saved.
    /// </summary>
    public class RepositoryTests
    {
        public RepositoryTests()
        {
            SampleDatabase.Reset();
        }

        [Fact]
        public void UsersAreAddedReadUpdatedInEveryFieldAndDeleted()
        {
            // Each field here differs from the update below, so the final comparison shows that
            // every column was rewritten rather than left over from the add.
            var user = new User()
            {
                Firstname = "Dora",
                Surname = "White",
                Username = "D.White",
                Email = "dwhite@mail.example",
                Password = "first",
                DateCreated = new DateTime(2026, 2, 1),
                Active = true
            };
            // Later steps read the new ID from user itself, so they rely on Add setting it on the
            // object passed in.
            new UserRepository().Add(user);
            Assert.Equal("D.White", new UserRepository().GetUser(user.ID).Username);
            Assert.Contains(new UserRepository().GetAll(), u => u.ID == user.ID);

            new UserRepository().Update(new User()
            {
                ID = user.ID,
                Firstname = "Dee",
                Surname = "Black",
                Username = "D.Black",
                Email = "dblack@mail.example",
                Password = "second",
                DateCreated = new DateTime(2026, 3, 1),
                Active = false
            });
            var updated = new UserRepository().GetUser(user.ID);
            // A tuple compares all seven fields in one assertion, member by member in order.
            Assert.Equal(("Dee", "Black", "D.Black", "dblack@mail.example", "second", new DateTime(2026, 3, 1), false),
                (updated.Firstname, updated.Surname, updated.Username, updated.Email, updated.Password, updated.DateCreated, updated.Active));

            new UserRepository().Delete(user.ID);
            // After Delete, a lookup of the removed ID is expected to return null, not throw.
            Assert.Null(new UserRepository().GetUser(user.ID));
        }

        [Fact]
        public void GroupsAreAddedReadUpdatedKeepingTheirCreationDateAndDeleted()
        {
            var group = new Group() { Name = "Support", Active = true, DateCreated = new DateTime(2026, 2, 1) };
            new GroupRepository().Add(group);
            Assert.Equal("Support", new GroupRepository().GetGroup(group.ID).Name);
            Assert.Contains(new GroupRepository().GetAll(), g => g.ID == group.ID);

            // Passing the original date back shows that the date survives an update, but it cannot
            // show whether a changed date would be written or kept.
            new GroupRepository().Update(new Group()
            {
                ID = group.ID,
                Name = "Service",
                Active = false,
                DateCreated = group.DateCreated
            });
            var updated = new GroupRepository().GetGroup(group.ID);
            Assert.Equal(("Service", false, new DateTime(2026, 2, 1)), (updated.Name, updated.Active, updated.DateCreated));

            new GroupRepository().Delete(group.ID);
            // GetGroup, like the other single-row reads, is expected to return null for a deleted
            // ID.
            Assert.Null(new GroupRepository().GetGroup(group.ID));
        }

        [Fact]
        public void PermissionsAreAddedReadUpdatedKeepingTheirCreationDateAndDeleted()
        {
            // These are the same steps as the group test, with the date again passed back
            // unchanged on update.
            var permission = new Permission() { Name = "Search users", Active = true, DateCreated = new DateTime(2026, 2, 1) };
            new PermissionRepository().Add(permission);
            Assert.Equal("Search users", new PermissionRepository().GetPermission(permission.ID).Name);
            Assert.Contains(new PermissionRepository().GetAll(), p => p.ID == permission.ID);

            new PermissionRepository().Update(new Permission()
            {
                ID = permission.ID,
                Name = "Find users",
                Active = false,
                DateCreated = permission.DateCreated
            });
            var updated = new PermissionRepository().GetPermission(permission.ID);
            Assert.Equal(("Find users", false, new DateTime(2026, 2, 1)), (updated.Name, updated.Active, updated.DateCreated));

            new PermissionRepository().Delete(permission.ID);
            Assert.Null(new PermissionRepository().GetPermission(permission.ID));
        }

        [Fact]
        public void MembershipsAreAddedReadUpdatedAndDeleted()
        {
            // User 1 and group 2 are sample rows; the read below expects group 2 to be Manager and
            // reaches it through the membership's Group property.
            var userGroup = new UserGroup() { UserID = 1, GroupID = 2, DateCreated = new DateTime(2026, 2, 1), Active = true };
            new UserGroupRepository().Add(userGroup);
            Assert.Equal("Manager", new UserGroupRepository().GetUserGroup(userGroup.ID).Group.Name);
            Assert.Contains(new UserGroupRepository().GetAll(), ug => ug.ID == userGroup.ID);

            // Both keys, the date and Active all change, so the check below covers each stored
            // column.
            new UserGroupRepository().Update(new UserGroup()
            {
                ID = userGroup.ID,
                UserID = 2,
                GroupID = 1,
                DateCreated = new DateTime(2026, 3, 1),
                Active = false
            });
            var updated = new UserGroupRepository().GetUserGroup(userGroup.ID);
            Assert.Equal((2, 1, new DateTime(2026, 3, 1), false), (updated.UserID, updated.GroupID, updated.DateCreated, updated.Active));

            new UserGroupRepository().Delete(userGroup.ID);
            Assert.Null(new UserGroupRepository().GetUserGroup(userGroup.ID));
        }

        [Fact]
        public void GrantsAreAddedReadUpdatedKeepingTheirCreationDateAndDeleted()
        {
            // Permission 2 is expected to be Edit users; the update then moves this grant to group
            // 1 and permission 1.
            var groupPermission = new GroupPermission() { GroupID = 2, PermissionID = 2, Active = true, DateCreated = new DateTime(2026, 2, 1) };
            new GroupPermissionRepository().Add(groupPermission);
            Assert.Equal("Edit users", new GroupPermissionRepository().GetGroupPermission(groupPermission.ID).Permission.Name);
            Assert.Contains(new GroupPermissionRepository().GetAll(), gp => gp.ID == groupPermission.ID);

            new GroupPermissionRepository().Update(new GroupPermission()
            {
                ID = groupPermission.ID,
                GroupID = 1,
                PermissionID = 1,
                Active = false,
                DateCreated = groupPermission.DateCreated
            });
            var updated = new GroupPermissionRepository().GetGroupPermission(groupPermission.ID);
            // The date matches the original only because the update passed it back.
            Assert.Equal((1, 1, false, new DateTime(2026, 2, 1)), (updated.GroupID, updated.PermissionID, updated.Active, updated.DateCreated));

            new GroupPermissionRepository().Delete(groupPermission.ID);
            Assert.Null(new GroupPermissionRepository().GetGroupPermission(groupPermission.ID));
        }
    }
}
