/*
 * Entity Framework context that connects through the connection string entry named
 * Database1Entities and exposes one set per table. Every handler creates a short-lived instance of
 * it for each call.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace MvcApplication2.Models
{
    public class Database1Entities : DbContext
    {
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Entity Framework from building the model from these classes, so
            // the mapping must come from the named connection.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<accesory> accesories { get; set; }
        public DbSet<admin> admins { get; set; }
        public DbSet<booking> bookings { get; set; }
        public DbSet<tour> tours { get; set; }
        public DbSet<tourist> tourists { get; set; }
    }
}
