/*
 * Entity Framework Core context for a PostgreSQL database through the Npgsql provider. It takes no
 * options from outside: OnConfiguring reads the connection string named ZalverexContext from the
 * application configuration each time an instance is configured, which lets repositories such as
 * EfWorkOrderDal create one with new and dispose it per call. The DbSet properties expose the
 * tables that LINQ queries start from, and OnModelCreating applies the mapping classes that shape
 * the model before first use.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Configuration;
using Microsoft.EntityFrameworkCore;
using Vallalin.Zalverex.Entities.Models.Mapping;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public partial class ZalverexContext : DbContext
    {
        /// <summary>
        /// Parameterless so callers can create it directly with new; because no DbContextOptions
        /// are passed in, all provider setup comes from OnConfiguring.
        /// </summary>
        public ZalverexContext()
        {
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // A missing configuration entry makes the ConnectionStrings indexer return null, so
            // reading ConnectionString throws NullReferenceException when the context is first
            // configured.
            optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["ZalverexContext"].ConnectionString);
        }

        /// <summary>
        /// Virtual DbSet properties can be overridden, for example by test doubles; EF Core assigns
        /// each one when the context is constructed, so none needs setting by hand.
        /// </summary>
        public virtual DbSet<Authority> Authorities { get; set; }
        public virtual DbSet<AuthorityRole> AuthorityRoles { get; set; }
        public virtual DbSet<AuthorityUser> AuthorityUsers { get; set; }
        public virtual DbSet<City> Cities { get; set; }
        public virtual DbSet<CorporateCustomer> CorporateCustomers { get; set; }
        public virtual DbSet<Country> Countries { get; set; }
        public virtual DbSet<Currency> Currencies { get; set; }
        public virtual DbSet<CustomerAddress> CustomerAddresses { get; set; }
        public virtual DbSet<CustomerDemandComment> CustomerDemandComments { get; set; }
        public virtual DbSet<CustomerDemandFile> CustomerDemandFiles { get; set; }
        public virtual DbSet<CustomerDemand> CustomerDemands { get; set; }
        public virtual DbSet<Customer> Customers { get; set; }
        public virtual DbSet<CustomerSubscription> CustomerSubscriptions { get; set; }
        public virtual DbSet<CustomerTelephone> CustomerTelephones { get; set; }
        public virtual DbSet<District> Districts { get; set; }
        public virtual DbSet<InduvidualCustomer> InduvidualCustomers { get; set; }
        public virtual DbSet<OperationClaim> OperationClaims { get; set; }
        public virtual DbSet<Password> Passwords { get; set; }
        public virtual DbSet<ProductDetail> ProductDetails { get; set; }
        public virtual DbSet<ProductPrice> ProductPrices { get; set; }
        public virtual DbSet<Product> Products { get; set; }
        public virtual DbSet<ProductUnit> ProductUnits { get; set; }
        public virtual DbSet<Role> Roles { get; set; }
        public virtual DbSet<SubscriptionDemand> SubscriptionDemands { get; set; }
        public virtual DbSet<SubscriptionType> SubscriptionTypes { get; set; }
        public virtual DbSet<SupportType> SupportTypes { get; set; }
        public virtual DbSet<Title> Titles { get; set; }
        public virtual DbSet<UserRole> UserRoles { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<Component> Components { get; set; }
        public virtual DbSet<DetailPlan> DetailPlans { get; set; }
        public virtual DbSet<Employee> Employees { get; set; }
        public virtual DbSet<Machine> Machines { get; set; }
        public virtual DbSet<MachineSemiProduct> MachineSemiProducts { get; set; }
        public virtual DbSet<MixtureFormation> MixtureFormations { get; set; }
        public virtual DbSet<Mixture> Mixtures { get; set; }
        public virtual DbSet<Mold> Molds { get; set; }
        public virtual DbSet<MonthlyGeneralPlan> MonthlyGeneralPlans { get; set; }
        public virtual DbSet<ProductionPlan> ProductionPlans { get; set; }
        public virtual DbSet<SemiProductDetail> SemiProductDetails { get; set; }
        public virtual DbSet<SemiProductFormation> SemiProductFormations { get; set; }
        public virtual DbSet<SemiProduct> SemiProducts { get; set; }
        public virtual DbSet<Shift> Shifts { get; set; }
        public virtual DbSet<Sticker> Stickers { get; set; }
        public virtual DbSet<StockComponent> StockComponents { get; set; }
        public virtual DbSet<StockMixture> StockMixtures { get; set; }
        public virtual DbSet<StockSemiProduct> StockSemiProducts { get; set; }
        /// <summary>
        /// WorkOrders and WorkOrderProducts are the sets the work-order repositories query; with a
        /// new context per call, each query gets its own change tracker and nothing tracked carries
        /// over between calls.
        /// </summary>
        public virtual DbSet<WorkOrder> WorkOrders { get; set; }
        public virtual DbSet<WorkOrderProduct> WorkOrderProducts { get; set; }
        public virtual DbSet<SemiProductImage> SemiProductImages { get; set; }
        public virtual DbSet<WasteType> WasteTypes { get; set; }
        public virtual DbSet<StopType> StopTypes { get; set; }
        public virtual DbSet<ProductWaste> ProductWastes { get; set; }
        public virtual DbSet<ProductStop> ProductStops { get; set; }

        /// <summary>
        /// Applies IEntityTypeConfiguration classes, one per entity; each call also adds its
        /// configured type to the model even if no DbSet above names it. EF Core builds this model
        /// once per context type and caches it, so this method does not run for every new instance.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfiguration(new CityMap());
            modelBuilder.ApplyConfiguration(new CustomerAdressMap());
            modelBuilder.ApplyConfiguration(new CustomerDemandCommentMap());
            modelBuilder.ApplyConfiguration(new CustomerDemandFileMap());
            modelBuilder.ApplyConfiguration(new CustomerDemandMap());
            modelBuilder.ApplyConfiguration(new CustomerMap());
            modelBuilder.ApplyConfiguration(new CorporateCustomerMap());
            modelBuilder.ApplyConfiguration(new CustomerSubscriptionMap());
            modelBuilder.ApplyConfiguration(new DistrictMap());
            modelBuilder.ApplyConfiguration(new OperationClaimMap());
            modelBuilder.ApplyConfiguration(new PasswordMap());
            modelBuilder.ApplyConfiguration(new RoleMap());
            modelBuilder.ApplyConfiguration(new SubscriptionDemandMap());
            modelBuilder.ApplyConfiguration(new SubscriptionTypeMap());
            modelBuilder.ApplyConfiguration(new SupportTypeMap());
            modelBuilder.ApplyConfiguration(new UserRoleMap());
            modelBuilder.ApplyConfiguration(new UserMap());
            modelBuilder.ApplyConfiguration(new AuthorityMap());
            modelBuilder.ApplyConfiguration(new AuthorityUserMap());
            modelBuilder.ApplyConfiguration(new AuthorityRoleMap());
            modelBuilder.ApplyConfiguration(new ViewCustomerSubscriptionDemandMap());
            modelBuilder.ApplyConfiguration(new CustomerDemandsViewMap());
            modelBuilder.ApplyConfiguration(new CustomerListViewMap());
            // Entities that have a DbSet above but no configuration class in this list, such as
            // WorkOrder, WorkOrderProduct and ProductionPlan, are shaped by EF Core conventions,
            // any attributes on their classes and relationships configured from other maps.
            modelBuilder.ApplyConfiguration(new MachineMap());
            modelBuilder.ApplyConfiguration(new ShiftMap());
            modelBuilder.ApplyConfiguration(new EmployeeMap());
            modelBuilder.ApplyConfiguration(new MoldMap());
            modelBuilder.ApplyConfiguration(new ComponentMap());
            modelBuilder.ApplyConfiguration(new MixtureMap());
            modelBuilder.ApplyConfiguration(new MixtureFormationMap());
            modelBuilder.ApplyConfiguration(new SemiProductMap());
            modelBuilder.ApplyConfiguration(new SemiProductDetailMap());
            modelBuilder.ApplyConfiguration(new SemiProductFormationMap());
            modelBuilder.ApplyConfiguration(new MachineSemiProductMap());
            modelBuilder.ApplyConfiguration(new StickerMap());
        }
    }
}
