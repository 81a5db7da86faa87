/*
 * Wraps one Employee entity for the add form.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Employee
{
    public class EmployeeAddViewModel
    {
        public Entities.Models.Employee Employee { get; set; }
    }
}
