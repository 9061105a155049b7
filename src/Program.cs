/*
 * A console client that runs scenarios against the repositories. Main changes one user's password,
 * lists every user with their groups and each group's permissions, and then waits for a key. The
 * other helpers create a user and put it in two groups, create a group with two permissions, or
 * list groups. Every repository holds its own context, so each step saves through its own
 * repository before the next step reads the generated IDs.
 */
using Models.Models;
using System;

namespace Client
{
    class Program
    {
        /// <summary>
        /// The update runs first, so the listing that follows already shows the changed password.
        /// </summary>
        static void Main(string[] args)
        {
            UpdateUser_Test();
            ShowUserDetails();

            Console.ReadKey();
        }

        private static void CreateUserAndAddToGroup_Test()
        {
            //1. Create a new user
            IUserRepository UserRepository = new UserRepository();
            // Each repository is a separate context. The user must be saved by UserRepository
            // before its ID can be used in the link rows.
            IGroupRepository GroupRepository = new GroupRepository();
            IUserGroupRepository UserGroupRepository = new UserGroupRepository();

            var user = new User()
            {
                Firstname = "Jane",
                Surname = "Doe",
                Username = "J.Doe",
                Email = "jdoe@mail.example",
                Password = "changeme",
                DateCreated = DateTime.Now,
                Active = true
            };

            // Add saves at once; the code below reads user.ID, which relies on SaveChanges writing
            // the generated key back into the entity.
            UserRepository.Add(user);

            // 2. Add created User to the Admin group.
            var existingGroup = GroupRepository.GetByName("Admin");

            // A group named "Admin" must exist, because GetByName returns null for a missing name
            // and reading existingGroup.ID would then throw.
            var userGroup = new UserGroup()
            {
                UserID = user.ID,
                GroupID = existingGroup.ID,
                DateCreated = DateTime.Now,
                Active = true
            };

            UserGroupRepository.Add(userGroup);

            // 3. Add created User to the Manager group.
            //    To show how a user can be added to multiple groups.
            existingGroup = GroupRepository.GetByName("Manager");

            // A second link row with the same user and the "Manager" group; each group the user
            // joins needs its own UserGroup row.
            var userGroupTwo = new UserGroup()
            {
                UserID = user.ID,
                GroupID = existingGroup.ID,
                DateCreated = DateTime.Now,
                Active = true
            };

            UserGroupRepository.Add(userGroupTwo);
        }

        private static void ShowUserDetails()
        {
            IUserRepository UserRepository = new UserRepository();

            //1. Show all Users 
            var Users = UserRepository.GetAll();
            // The query runs only when this loop starts. The nested loops then read UserGroups,
            // Group, GroupPermissions and Permission from each user, which needs those related
            // rows to load from the same context.
            foreach (User user in Users)
            {
                Console.WriteLine("User: "
                     + user.ID.ToString() + ','
                     + user.Firstname + ','
                     + user.Surname + ','
                     + user.Username + ','
                     + user.Password + ','
                     + user.Email);

                //Show all groups user is related to
                foreach (UserGroup ug in user.UserGroups)
                {
                    Console.WriteLine("\tGroup: " + ug.Group.Name);
                    foreach (GroupPermission gp in ug.Group.GroupPermissions)
                    {
                        Console.WriteLine("\t\tPermisson: " + gp.Permission.Name);
                    }
                }
                Console.WriteLine();
            }
            UserRepository = null;
        }

        private static void CreateGroup_Test()
        {
            // This instance is used later only to look up "View users". The new permission is
            // added through the second instance below, which has its own context.
            IPermissionRepository PermissionRepository = new PermissionRepository();

            IGroupRepository groupRepository = new GroupRepository();
            var group = new Group()
            {
                Name = "HelpDesk",
                Active = true,
                DateCreated = DateTime.Now
            };
            groupRepository.Add(group);

            IPermissionRepository permissionRepository = new PermissionRepository();
            var permission = new Permission()
            {
                Name = "Search users",
                Active = true,
                DateCreated = DateTime.Now
            };
            permissionRepository.Add(permission);

            IGroupPermissionRepository groupPermissionDAO = new GroupPermissionRepository();
            var groupPermission = new GroupPermission()
            {
                PermissionID = permission.ID,
                GroupID = group.ID,
                Active = true,
                DateCreated = DateTime.Now
            };
            // Both IDs read here come from the earlier Add calls, which have already saved and
            // filled them.
            groupPermissionDAO.Add(groupPermission);

            // "View users" must already be stored; a null result makes existingPermission.ID
            // throw.
            var existingPermission = PermissionRepository.GetByName("View users");
            var groupPermissionTwo = new GroupPermission()
            {
                PermissionID = existingPermission.ID,
                GroupID = group.ID,
                Active = true,
                DateCreated = DateTime.Now
            };
            groupPermissionDAO.Add(groupPermissionTwo);
        }

        private static void ShowGroupDetails()
        {
            IGroupRepository GroupRepository = new GroupRepository();

            //1. Show all Groups
            var Groups = GroupRepository.GetAll();
            foreach (Group group in Groups)
            {
                Console.WriteLine("Group: "
                     + group.ID.ToString() + ','
                     + group.Name + ','
                     + group.Active + ','
                     + group.DateCreated);

                // GroupPermissions and each Permission are read from the enumerated group, so this
                // lists only the permissions linked to it.
                foreach (GroupPermission existingGP in group.GroupPermissions)
                {
                    Console.WriteLine("\tPermission: " + existingGP.Permission.Name);
                }
                Console.WriteLine();
            }
        }

        private static void UpdateUser_Test()
        {
            IUserRepository UserRepository = new UserRepository();
            // GetUser returns null if there is no user with ID 8, and the next line would then
            // throw.
            var user = UserRepository.GetUser(8);
            user.Password = "iamchanged";
            // No Update call is needed: the user is tracked by this repository's context, so Save
            // writes the changed password.
            UserRepository.Save();
        }
    }
}
