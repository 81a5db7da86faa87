using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class CorporateCustomerMap : IEntityTypeConfiguration<CorporateCustomer>
    {
        /// <summary>
        /// Every column name is spelled out, so renaming a C# property keeps the existing column.
        /// Changing a string here renames the column instead. CustomerId is a plain column, and no
        /// relationship is set up to Customer in this map.
        /// </summary>
        public void Configure(EntityTypeBuilder<CorporateCustomer> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("CorporateCustomers", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CustomerId).HasColumnName("CustomerId");
            builder.Property(t => t.CompanyName).HasColumnName("CompanyName");
            builder.Property(t => t.TaxAdministration).HasColumnName("TaxAdministration");
            builder.Property(t => t.TaxNo).HasColumnName("TaxNo");
            builder.Property(t => t.TelNo).HasColumnName("TelNo");
            builder.Property(t => t.TelNo2).HasColumnName("TelNo2");
            builder.Property(t => t.EPosta).HasColumnName("EPosta");
            builder.Property(t => t.Fax).HasColumnName("Fax");
            builder.Property(t => t.WebSite).HasColumnName("WebSite");
            builder.Property(t => t.CompanyManagerName).HasColumnName("CompanyManagerName");
            builder.Property(t => t.CompanyManagerSurName).HasColumnName("CompanyManagerSurName");
            builder.Property(t => t.CompanyManagerEmail).HasColumnName("CompanyManagerEmail");
            builder.Property(t => t.CompanyManagerTelephone).HasColumnName("CompanyManagerTelephone");
        }
    }
}
