/*
 * Stores the user-to-group link rows through a UsersContext owned by the repository. Queries
 * return unexecuted, lookups by ID return null for unknown IDs, and Add, Update and Delete save at
 * once. Update copies every field onto the stored row, so it can also move a link to another user
 * or group.
 */
using Models.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Client
{
    public class UserGroupRepository : IUserGroupRepository
    {
        UsersContext dbContext = new UsersContext();

        public IEnumerable<UserGroup> GetAll()
        {
            return dbContext.UserGroups.Select(g => g);
        }

        public IEnumerable<UserGroup> GetAll(int? currentPage, int pageSize)
        {
            // Sorted by ID so that paging is stable. A null page means page 1; page 2 with
            // pageSize 50 skips 50 rows.
            var UserGroups = dbContext.UserGroups.OrderBy(g => g.ID)
                                .Skip(((currentPage ?? 1) - 1) * pageSize)
                                .Take(pageSize);

            return UserGroups;
        }

        public UserGroup GetUserGroup(int ID)
        {
            return dbContext.UserGroups.FirstOrDefault(f => f.ID == ID);
        }

        public bool Add(UserGroup UserGroup)
        {
            dbContext.UserGroups.Add(UserGroup);
            Save();
            return true;
        }

        public bool Update(UserGroup userGroup)
        {
            // The link must exist; for an unknown ID ftItem is null and the assignments throw.
            var ftItem = dbContext.UserGroups.FirstOrDefault(g => g.ID == userGroup.ID);
            ftItem.Active = userGroup.Active;
            // As in the other repositories, the caller's DateCreated is kept.
            ftItem.DateCreated = userGroup.DateCreated;
            ftItem.GroupID = userGroup.GroupID;
            ftItem.UserID = userGroup.UserID;
            Save();

            return true;
        }

        public void Delete(int ID)
        {
            // Single throws if no link row has this ID, so a missing ID removes nothing.
            dbContext.UserGroups.Remove(dbContext.UserGroups.Single(g => g.ID == ID));
            Save();
        }

        public void Save()
        {
            dbContext.SaveChanges();
        }
    }
}
