//Model classes for Zalverex.Entities

namespace Vallalin.Zalverex.Entities.Models
{
    using System;

    public class User : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public int TitleId { get; set; }
        public string DisplayName { get { return this.FirstName + " " + this.LastName; } }
    }

    public class UserRole : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public int UserId { get; set; }
        public int RoleId { get; set; }
    }

    public class Employee : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Status { get; set; }
    }

    public class Component : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class Mixture : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class Mold : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public class SemiProduct : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Nullable<int> MoldId { get; set; }
        public string DisplayName { get { return this.Code + " - " + this.Name; } }
    }

    public class CustomerAddress : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public Nullable<int> CountryId { get; set; }
        public Nullable<int> CityId { get; set; }
        public Nullable<int> DistrictId { get; set; }
        public string Address { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }

    public class ViewCustomerSubscriptionDemand : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string CustomerCode { get; set; }
        public string CompanyName { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string SubscriptionType { get; set; }
    }

    public class Customer_
    {
        //PROPERTIES
        public string CompanyName { get; set; }
        public string CompanyEmail { get; set; }
        public string PhoneNumber { get; set; }
        public string VknTckn { get; set; }
        public string WebsiteUrl { get; set; }
    }
}
