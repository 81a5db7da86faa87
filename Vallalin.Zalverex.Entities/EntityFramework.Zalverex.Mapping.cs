namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    
    public class WorkOrderProductMap : IEntityTypeConfiguration<WorkOrderProduct>
    {
        public void Configure(EntityTypeBuilder<WorkOrderProduct> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);
            builder.Property(t => t.Id)
                .ValueGeneratedNever();

            // Table & Column Mappings
            builder.ToTable("WorkOrderProducts", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.ActualAmount).HasColumnName("ActualAmount");
            builder.Property(t => t.CreateDate).HasColumnName("CreateDate");
            builder.Property(t => t.CreateUserId).HasColumnName("CreateUserId");
            builder.Property(t => t.PlannedAmount).HasColumnName("PlannedAmount");
            builder.Property(t => t.SemiProductId).HasColumnName("SemiProductId");
            builder.Property(t => t.WorkOrderId).HasColumnName("WorkOrderId");
        }
    }

    public class EmployeeMap : IEntityTypeConfiguration<Employee>
    {
        public void Configure(EntityTypeBuilder<Employee> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);
            builder.Property(t => t.Id)
                .ValueGeneratedOnAdd();
            // Table & Column Mappings
            builder.ToTable("Employees", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.Surname).HasColumnName("Surname");
            builder.Property(t => t.Name).HasColumnName("Name");
            builder.Property(t => t.Status).HasColumnName("Status");
        }
    }

    public class ComponentMap : IEntityTypeConfiguration<Component>
    {
        public void Configure(EntityTypeBuilder<Component> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);
            builder.Property(t => t.Id)
                .ValueGeneratedOnAdd();
            // Table & Column Mappings
            builder.ToTable("Components", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.Code).HasColumnName("Code");
            builder.Property(t => t.Name).HasColumnName("Name");
        }
    }

    public class MachineSemiProductMap : IEntityTypeConfiguration<MachineSemiProduct>
    {
        public void Configure(EntityTypeBuilder<MachineSemiProduct> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);
            builder.Property(t => t.Id)
                .ValueGeneratedOnAdd();

            // Table & Column Mappings
            builder.ToTable("MachineSemiProducts", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.MachineId).HasColumnName("MachineId");
            builder.Property(t => t.SemiProductId).HasColumnName("SemiProductId");
        }
    }

    public class SemiProductFormationMap : IEntityTypeConfiguration<SemiProductFormation>
    {
        public void Configure(EntityTypeBuilder<SemiProductFormation> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);
            builder.Property(t => t.Id)
                .ValueGeneratedOnAdd();
            // Table & Column Mappings
            builder.ToTable("SemiProductFormations", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.SemiProductId).HasColumnName("SemiProductId");
            builder.Property(t => t.MixtureId).HasColumnName("MixtureId");
            builder.Property(t => t.Rate).HasColumnName("Rate");
        }
    }

    public class SemiProductDetailMap : IEntityTypeConfiguration<SemiProductDetail>
    {
        public void Configure(EntityTypeBuilder<SemiProductDetail> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);
            builder.Property(t => t.Id)
                .ValueGeneratedOnAdd();

            // Table & Column Mappings
            builder.ToTable("SemiProductDetails", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.PieceWeightCode).HasColumnName("PieceWeightCode");
            builder.Property(t => t.SemiProductId).HasColumnName("SemiProductId");
            builder.Property(t => t.ShiftMaxPiece).HasColumnName("ShiftMaxPiece");
            builder.Property(t => t.ShiftMaxWeight).HasColumnName("ShiftMaxWeight");
        }
    }
}
