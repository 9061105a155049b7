/*
 * Contract for group storage, implemented by GroupRepository. Next to the ID lookup, listing and
 * write methods it offers the name lookup that Program uses to find existing groups.
 */
using Models.Models;
using System.Collections.Generic;

namespace Client
{
    /// <summary>
    /// GetByName matches the name whatever its case.
    /// </summary>
    public interface IGroupRepository
    {
        IEnumerable<Group> GetAll();
        Group GetByName(string Name);
        IEnumerable<Group> GetAll(int? cuurentPage, int pageSize);
        Group GetGroup(int ID);
        bool Add(Group group);
        bool Update(Group group);
        void Delete(int ID);
        void Save();
    }
}
