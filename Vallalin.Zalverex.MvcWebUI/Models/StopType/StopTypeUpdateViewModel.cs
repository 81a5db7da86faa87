/*
 * Wraps one StopType entity for updating.
 */
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.StopType
{
    public class StopTypeUpdateViewModel
    {
        public Entities.Models.StopType StopType { get; set; }
    }
}
