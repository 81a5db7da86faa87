/*
 * Carries a list of Employee entities in PersonelListesi.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Employee
{
    public class EmployeeListViewModel
    {
        public List<Entities.Models.Employee> PersonelListesi { get; set; }
    }
}
