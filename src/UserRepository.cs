/*
 * Stores users through a UsersContext owned by each instance: listing, paging by first name,
 * lookup by ID, and add, update and delete that save at once. Save also writes edits made directly
 * to users this instance returned, which is how Program changes a password without calling Update.
 */
using Models.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Client
{
    public class UserRepository : IUserRepository
    {
        UsersContext dbContext = new UsersContext();

        public IEnumerable<User> GetAll()
        {
            // The identity Select keeps the result a query, so the users are fetched only when it
            // is enumerated.
            return dbContext.Users.Select(g => g);
        }

        public IEnumerable<User> GetAll(int? currentPage, int pageSize)
        {
            // Ordered by first name, then by ID, so users sharing a first name keep their place across
            // pages.
            var Users = dbContext.Users.OrderBy(u => u.Firstname).ThenBy(u => u.ID)
                                .Skip(((currentPage ?? 1) - 1) * pageSize)
                                .Take(pageSize);

            return Users;
        }

        public User GetUser(int ID)
        {
            return dbContext.Users.FirstOrDefault(f => f.ID == ID);
        }

        public bool Add(User User)
        {
            dbContext.Users.Add(User);
            Save();
            return true;
        }

        public bool Update(User user)
        {
            // Every stored field, DateCreated included, is replaced from the argument, so callers
            // must pass the values they want to keep. An unknown ID leaves ftItem null, and the
            // first assignment throws.
            var ftItem = dbContext.Users.FirstOrDefault(g => g.ID == user.ID);
            ftItem.Active = user.Active;
            ftItem.DateCreated = user.DateCreated;
            ftItem.Email = user.Email;
            ftItem.Firstname = user.Firstname;
            ftItem.Password = user.Password;
            ftItem.Surname = user.Surname;
            ftItem.Username = user.Username;
            Save();

            return true;
        }

        public void Delete(int ID)
        {
            // Single throws InvalidOperationException for an unknown ID, before anything is
            // removed.
            dbContext.Users.Remove(dbContext.Users.Single(g => g.ID == ID));
            Save();
        }

        public void Save()
        {
            dbContext.SaveChanges();
        }
    }
}
