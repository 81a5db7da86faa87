/*
 * Wraps one StopType entity for the add form.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.StopType
{
    public class StopTypeAddViewModel
    {
        public Entities.Models.StopType StopType { get; set; }
    }
}
