using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class CityMap : IEntityTypeConfiguration<City>
    {
        /// <summary>
        /// CountryId is mapped only as a column. No relationship or foreign key constraint is
        /// declared in this map.
        /// </summary>
        public void Configure(EntityTypeBuilder<City> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("Cities", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CountryId).HasColumnName("CountryId");
            builder.Property(t => t.CityName).HasColumnName("CityName");
        }
    }
}
