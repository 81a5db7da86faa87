/*
 * Customer form data: name, address, a list of cities, and the chosen city and district ids.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Customer
{
    public class CustomerAddViewModel
    {
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public IList<City> Cities { get; set; }
        public int CityId { get; set; }
        public int DistrictId { get; set; }
    }
}
