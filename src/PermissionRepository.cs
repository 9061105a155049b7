/*
 * Stores permissions the same way GroupRepository stores groups: one UsersContext per instance,
 * lookup by ID or by name ignoring case, paging by name, and writes that save at once. Update
 * copies fields onto the tracked row with the same ID, so the argument can come from any context.
 */
using Models.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Client
{
    public class PermissionRepository : IPermissionRepository
    {
        UsersContext dbContext = new UsersContext();

        public IEnumerable<Permission> GetAll()
        {
            return dbContext.Permissions.Select(p => p);
        }

        public Permission GetByName(string Name)
        {
            // Upper-casing both sides makes the match ignore case. Callers get null when nothing
            // matches, and Program then reads .ID from the result, so the permission must already
            // exist.
            return dbContext.Permissions.Where(p => p.Name.ToUpper() == Name.ToUpper()).FirstOrDefault();
        }

        public IEnumerable<Permission> GetAll(int? currentPage, int pageSize)
        {
            // Pages start at 1 and are sorted by name. A null page gives page 1, and page 4 with
            // pageSize 25 skips 75 rows.
            var Permissions = dbContext.Permissions.OrderBy(f => f.Name)
                                .Skip(((currentPage ?? 1) - 1) * pageSize)
                                .Take(pageSize);

            return Permissions;
        }

        public Permission GetPermission(int ID)
        {
            return dbContext.Permissions.FirstOrDefault(p => p.ID == ID);
        }

        public bool Add(Permission Permission)
        {
            dbContext.Permissions.Add(Permission);
            Save();
            return true;
        }

        public bool Update(Permission Permission)
        {
            // For an ID with no row, ftItem is null and the next line throws.
            var ftItem = dbContext.Permissions.FirstOrDefault(p => p.ID == Permission.ID);
            ftItem.Name = Permission.Name;
            ftItem.Active = Permission.Active;
            // DateCreated is copied from the argument, so pass the stored value to keep it.
            ftItem.DateCreated = Permission.DateCreated;

            Save();

            return true;
        }

        public void Delete(int ID)
        {
            // Single throws InvalidOperationException if the ID is unknown, so nothing is removed.
            dbContext.Permissions.Remove(dbContext.Permissions.Single(p => p.ID == ID));
            Save();
        }

        public void Save()
        {
            dbContext.SaveChanges();
        }
    }
}
