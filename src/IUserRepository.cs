/*
 * Contract for user storage; Program uses it to add users, fetch one by ID, list them all and save
 * edits.
 */
using Models.Models;
using System.Collections.Generic;

namespace Client
{
    public interface IUserRepository
    {
        IEnumerable<User> GetAll();
        IEnumerable<User> GetAll(int? cuurentPage, int pageSize);
        User GetUser(int ID);
        bool Add(User user);
        bool Update(User user);
        void Delete(int ID);
        void Save();
    }
}
