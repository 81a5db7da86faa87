using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class DistrictMap : IEntityTypeConfiguration<District>
    {
        /// <summary>
        /// CityId is mapped only as a column. No relationship or foreign key constraint is declared
        /// in this map.
        /// </summary>
        public void Configure(EntityTypeBuilder<District> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("Districts", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CityId).HasColumnName("CityId");
            builder.Property(t => t.DistrictName).HasColumnName("DistrictName");
        }
    }
}
