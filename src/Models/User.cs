/*
 * User account row with names, username, email, password and an Active flag; UserGroups leads
 * through membership rows to groups, and from there to permissions.
 */
using System;
using System.Collections.Generic;

namespace Models.Models
{
    public class User
    {
        public int ID { get; set; }
        public string Firstname { get; set; }
        public string Surname { get; set; }
        public string Username { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public DateTime DateCreated { get; set; }
        public bool Active { get; set; }

        public virtual ICollection<UserGroup> UserGroups { get; set; }
    }
}
