/*
 * Membership that joins a user to a group by their IDs; the virtual Group property reaches the
 * group row.
 */
using System;

namespace Models.Models
{
    public class UserGroup
    {
        public int ID { get; set; }
        public int UserID { get; set; }
        public int GroupID { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Active { get; set; }

        public virtual Group Group { get; set; }
    }
}
