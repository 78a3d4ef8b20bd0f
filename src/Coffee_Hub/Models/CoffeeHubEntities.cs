/*
 * Entity Framework database-first context that uses the CoffeeHubEntities connection string and
 * exposes one set per table. OnModelCreating throws UnintentionalCodeFirstException, so the model
 * must come from the mapping rather than code-first conventions.
 */
namespace Coffee_Hub.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class CoffeeHubEntities : DbContext
    {
        public CoffeeHubEntities()
            : base("name=CoffeeHubEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Admin> Admins { get; set; }
        public DbSet<menu> menus { get; set; }
        public DbSet<order> orders { get; set; }
        public DbSet<OrderMenu> OrderMenus { get; set; }
        public DbSet<FeedBack> FeedBacks { get; set; }
    }
}
