using System.Data.Entity;

namespace Models.Models
{
    /// <summary>
    /// The parameterless constructor takes the connection string named UsersContext from the
    /// program's config file.
    /// </summary>
    public class UsersContext : DbContext
    {
        public DbSet<User> Users { get; set; }
        public DbSet<Group> Groups { get; set; }
        public DbSet<Permission> Permissions { get; set; }
        public DbSet<UserGroup> UserGroups { get; set; }
        public DbSet<GroupPermission> GroupPermissions { get; set; }
    }
}
