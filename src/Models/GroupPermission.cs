/*
 * Grant that joins a group to a permission by their IDs; the virtual Permission property reaches
 * the granted permission row.
 */
using System;

namespace Models.Models
{
    public class GroupPermission
    {
        public int ID { get; set; }
        public int GroupID { get; set; }
        public int PermissionID { get; set; }
        public bool Active { get; set; }
        public DateTime DateCreated { get; set; }

        public virtual Permission Permission { get; set; }
    }
}
