/*
 * Entity Framework context that exposes the users, admins, cars and wishlist tables.
 */
namespace ralriTor.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class Database1Entities1 : DbContext
    {
        /// <summary>
        /// The connection string must exist in configuration under this name.
        /// </summary>
        public Database1Entities1()
            : base("name=Database1Entities1")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here makes the model come from the mapping named in the connection string
            // instead of from Code First conventions.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<User> Users { get; set; }
        public DbSet<Admin> Admins { get; set; }
        public DbSet<Car> Cars { get; set; }
        public DbSet<wlist> wlists { get; set; }
    }
}
