/*
 * Entity Framework context over Customers and Purchases, connecting through the configured
 * connection string named Rewards2ConnectionString. Model building applies CustomerMap's column
 * mapping, while Purchases keeps convention-based mapping.
 */
namespace Rewards2Model
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class Rewards2ModelContainer : DbContext
    {
        public Rewards2ModelContainer()
            : base("name=Rewards2ConnectionString")
        {
        }
    
        public System.Data.Entity.DbSet<Customers> Customers { get; set; }
        public System.Data.Entity.DbSet<Purchases> Purchases { get; set; }

        protected override void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new CustomerMap());       
        }
    }
}
