using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class MoldMap : IEntityTypeConfiguration<Mold>
    {
        public void Configure(EntityTypeBuilder<Mold> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("Molds", "Zalverex");
            // Column names repeat the property names, which EF would choose anyway; keeping them
            // explicit means a renamed property still reaches the old column.
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.Code).HasColumnName("Code");
            builder.Property(t => t.Name).HasColumnName("Name");
            builder.Property(t => t.Description).HasColumnName("Description");
        }
    }
}
