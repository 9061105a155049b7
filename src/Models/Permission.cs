/*
 * Permission row with a name, an Active flag and a creation date.
 */
using System;

namespace Models.Models
{
    public class Permission
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
