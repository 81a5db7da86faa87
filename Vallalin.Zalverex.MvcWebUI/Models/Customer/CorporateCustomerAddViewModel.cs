/*
 * Holds the corporate customer add form: company, tax, contact and manager details, the chosen
 * country, city and district ids, and the Country and City lists that fill the form's choices.
 * AddCorporateCustomerValidator checks this model before it is used.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;

namespace Vallalin.Zalverex.MvcWebUI.Models.Customer
{
    public class CorporateCustomerAddViewModel
    {
        
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
        public IList<Country> Countries { get; set; } 
        public IList<City> Cities { get; set; }
        public int CountryId { get; set; }
        /// <summary>
        /// CityId is an int, so a city left unselected binds as 0, which the validator's NotEmpty
        /// rule rejects.
        /// </summary>
        public int CityId { get; set; }
        public int DiId { get; set; }
        public int DistrictId { get; set; }
        /// <summary>
        /// The validator requires TaxNo to be exactly 10 characters long.
        /// </summary>
        public string TaxNo { get; set; }
        public string TaxAdministration { get; set; }
        public string CustomerNo { get; set; }
        public string TelNo { get; set; }
        public string TelNo2 { get; set; }
        public string Fax { get; set; }
        public string EPosta { get; set; }
        public string WebSite { get; set; }
        public string CompanyManagerName { get; set; }
        public string CompanyManagerSurName { get; set; }
        public string CompanyManagerEmail { get; set; }
        public string CompanyManagerTelephone { get; set; }


    }
}
