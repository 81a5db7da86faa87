using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class CustomerListViewMap : IEntityTypeConfiguration<CustomerListView>
    {
        /// <summary>
        /// Mapped with ToTable, so EF Core treats "CustomerListView" like a table. Id must be
        /// unique per row, because tracked queries merge rows with equal Id into one instance.
        /// </summary>
        public void Configure(EntityTypeBuilder<CustomerListView> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Id values come from the rows themselves. EF never expects the database to generate
            // them.
            builder.Property(t => t.Id)
               .ValueGeneratedNever();

            // Table & Column Mappings
            builder.ToTable("CustomerListView", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CreateDate).HasColumnName("CreateDate");
            builder.Property(t => t.CustomerType).HasColumnName("CustomerType");
            builder.Property(t => t.CustomerTitle).HasColumnName("CustomerTitle");
            builder.Property(t => t.IdentityNo).HasColumnName("IdentityNo");
        }
    }
}
