/*
 * Entity Framework context mapping five entity sets to the database named by the LogInEntities
 * connection-string entry in configuration.
 */
namespace ProjectPhase1.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class LogInEntities : DbContext
    {
        public LogInEntities()
            : base("name=LogInEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // GalId matches neither the Id nor GaleryId key convention, so without this line model
            // building finds no Galery key and fails.
            modelBuilder.Entity<Galery>().HasKey(g => g.GalId);
        }
    
        public DbSet<LogIn> LogIns { get; set; }
        public DbSet<Galery> Galeries { get; set; }
        public DbSet<Cart> Carts { get; set; }
        public DbSet<About> Abouts { get; set; }
        public DbSet<Item> Items { get; set; }
    }
}
