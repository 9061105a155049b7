/*
 * Contract for the group-permission store, implemented by GroupPermissionRepository: listing with
 * or without paging, lookup by ID, add, update, delete and save.
 */
using Models.Models;
using System.Collections.Generic;

namespace Client
{
    public interface IGroupPermissionRepository
    {
        IEnumerable<GroupPermission> GetAll();
        IEnumerable<GroupPermission> GetAll(int? currentPage, int pageSize);
        GroupPermission GetGroupPermission(int ID);
        bool Add(GroupPermission group);
        bool Update(GroupPermission group);
        void Delete(int ID);
        void Save();
    }
}
