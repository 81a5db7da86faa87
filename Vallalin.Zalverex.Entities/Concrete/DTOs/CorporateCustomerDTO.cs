/*
 * Groups a corporate customer, its address and its base customer record. Each starts
 * pre-instantiated, so callers can set nested fields without null checks.
 */
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class CorporateCustomerDTO
    {
        public CorporateCustomer CorporateCustomer { get; set; }=new CorporateCustomer();

        public CustomerAddress CustomerAddress { get; set; }=new CustomerAddress();
        
        public Customer Customer { get; set; }=new Customer();
    }
}
