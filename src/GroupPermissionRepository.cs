/*
 * Reads and writes the rows that link groups to permissions, all through one UsersContext that
 * each repository instance holds, so every query, tracked change and SaveChanges call on an
 * instance shares that context. Add, Update and Delete each call Save before returning. The two
 * GetAll overloads return queries that have not run yet; they run against this context when the
 * caller enumerates them.
 */
using Models.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Client
{
    public class GroupPermissionRepository : IGroupPermissionRepository
    {
        /// <summary>
        /// Entities returned by this context stay tracked by it, so Save also writes any edits
        /// callers have made to them.
        /// </summary>
        UsersContext dbContext = new UsersContext();

        public IEnumerable<GroupPermission> GetAll()
        {
            return dbContext.GroupPermissions.Select(g => g);
        }

        public IEnumerable<GroupPermission> GetAll(int? currentPage, int pageSize)
        {
            // Pages start at 1 and are ordered by ID so that Skip has a fixed order. A null page
            // counts as page 1; page 3 with pageSize 10 skips 20 rows and takes 10.
            var groupPermissions = dbContext.GroupPermissions.OrderBy(g => g.ID)
                                .Skip(((currentPage ?? 1) - 1) * pageSize)
                                .Take(pageSize);

            return groupPermissions;
        }

        public GroupPermission GetGroupPermission(int ID)
        {
            return dbContext.GroupPermissions.FirstOrDefault(f => f.ID == ID);
        }

        public bool Add(GroupPermission groupPermission)
        {
            dbContext.GroupPermissions.Add(groupPermission);
            Save();
            return true;
        }

        public bool Update(GroupPermission groupPermission)
        {
            // The row must already exist: for an unknown ID FirstOrDefault returns null and the
            // next line throws NullReferenceException.
            var gpItem = dbContext.GroupPermissions.FirstOrDefault(g => g.ID == groupPermission.ID);
            gpItem.GroupID = groupPermission.GroupID;
            gpItem.PermissionID = groupPermission.PermissionID;
            gpItem.Active = groupPermission.Active;
            // DateCreated is copied from the argument, so pass the stored value to keep it.
            gpItem.DateCreated = groupPermission.DateCreated;

            Save();

            return true;
        }

        public void Delete(int ID)
        {
            // Single throws InvalidOperationException when no row has this ID, so nothing is
            // removed or saved in that case.
            dbContext.GroupPermissions.Remove(dbContext.GroupPermissions.Single(g => g.ID == ID));
            Save();
        }

        public void Save()
        {
            dbContext.SaveChanges();
        }
    }
}
