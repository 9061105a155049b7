/*
 * Group row with a name, an Active flag and a creation date; GroupPermissions leads to its
 * permission grants.
 */
using System;
using System.Collections.Generic;

namespace Models.Models
{
    public class Group
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public DateTime DateCreated { get; set; }

        public virtual ICollection<GroupPermission> GroupPermissions { get; set; }
    }
}
