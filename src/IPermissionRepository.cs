/*
 * Contract for permission storage, implemented by PermissionRepository. Like IGroupRepository it
 * has a name lookup, which Program uses to find an existing permission before linking it to a
 * group.
 */
using Models.Models;
using System.Collections.Generic;

namespace Client
{
    /// <summary>
    /// GetByName matches the name whatever its case.
    /// </summary>
    public interface IPermissionRepository
    {
        IEnumerable<Permission> GetAll();
        Permission GetByName(string Name);
        IEnumerable<Permission> GetAll(int? cuurentPage, int pageSize);
        Permission GetPermission(int ID);
        bool Add(Permission Permission);
        bool Update(Permission Permission);
        void Delete(int ID);
        void Save();
    }
}
