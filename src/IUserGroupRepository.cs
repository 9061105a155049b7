/*
 * Contract for the rows that link users to groups; Program adds one such row for each group a user
 * joins.
 */
using Models.Models;
using System.Collections.Generic;

namespace Client
{
    public interface IUserGroupRepository
    {
        IEnumerable<UserGroup> GetAll();
        IEnumerable<UserGroup> GetAll(int? cuurentPage, int pageSize);
        UserGroup GetUserGroup(int ID);
        bool Add(UserGroup group);
        bool Update(UserGroup group);
        void Delete(int ID);
        void Save();
    }
}
