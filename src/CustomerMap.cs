/*
 * Maps the Customers entity onto the Customers table through the Entity Framework fluent API,
 * giving columns a Cust_ prefix; Rewards2ModelContainer registers this map while the model is
 * built.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rewards2Model
{
    public class CustomerMap : EntityTypeConfiguration<Customers>
    {
        public CustomerMap()
        {

            this.ToTable("Customers");
            this.HasKey(key => key.Id);
            // With Identity, the database assigns Id when a row is inserted.
            this.Property(prop => prop.Id).HasColumnName("Id").HasColumnType("int").IsRequired().HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            this.Property(prop => prop.CustomerName).HasColumnName("Cust_Name").HasColumnType("nvarchar").IsRequired();
            this.Property(prop => prop.CustomerType).HasColumnName("Cust_Type").HasColumnType("int").IsOptional();
            // Location's properties flatten into Customers columns: Telephone up to 13 characters,
            // ZIP up to 10.
            this.Property(prop => prop.CustomerLocation.Telephone).HasColumnName("Cust_Telephone").HasMaxLength(13).HasColumnType("nvarchar").IsOptional();
            this.Property(prop => prop.CustomerLocation.ZIPCode).HasColumnName("Cust_ZIP").HasMaxLength(10).HasColumnType("nvarchar").IsOptional();
        }
    }
}
