/*
 * Stores groups through a UsersContext owned by the repository, with lookup by ID or by name,
 * paging ordered by name, and add, update and delete that each save at once. Queries are returned
 * unexecuted and run against this context when enumerated.
 */
using Models.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Client
{
    public class GroupRepository : IGroupRepository
    {
        UsersContext dbContext = new UsersContext();

        public IEnumerable<Group> GetAll()
        {
            return dbContext.Groups.Select(g => g);
        }

        public Group GetByName(string Name)
        {
            // Both sides are upper-cased inside the query, which is how the match ignores case.
            // With no ordering, which of several matching groups FirstOrDefault returns is not
            // fixed.
            return dbContext.Groups.Where(p => p.Name.ToUpper() == Name.ToUpper()).FirstOrDefault();
        }

        public IEnumerable<Group> GetAll(int? currentPage, int pageSize)
        {
            // Ordered by name before skipping. A null page means page 1, and page 2 with pageSize
            // 5 skips 5 rows.
            var Groups = dbContext.Groups.OrderBy(f => f.Name)
                                .Skip(((currentPage ?? 1) - 1) * pageSize)
                                .Take(pageSize);

            return Groups;
        }

        public Group GetGroup(int ID)
        {
            return dbContext.Groups.FirstOrDefault(f => f.ID == ID);
        }

        public bool Add(Group group)
        {
            dbContext.Groups.Add(group);
            Save();
            return true;
        }

        public bool Update(Group group)
        {
            // The ID must match a stored group; otherwise ftItem is null and the next assignment
            // throws.
            var ftItem = dbContext.Groups.FirstOrDefault(g => g.ID == group.ID);
            ftItem.Name = group.Name;
            ftItem.Active = group.Active;
            // DateCreated is copied from the argument, so pass the stored value to keep it.
            ftItem.DateCreated = group.DateCreated;

            Save();

            return true;
        }

        public void Delete(int ID)
        {
            // Single throws when no group has this ID, before anything is removed.
            dbContext.Groups.Remove(dbContext.Groups.Single(g => g.ID == ID));
            Save();
        }

        public void Save()
        {
            dbContext.SaveChanges();
        }
    }
}
