/*
 * Wraps one WasteType entity for updating.
 */
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.WasteType
{
    public class WasteTypeUpdateViewModel
    {
        public Entities.Models.WasteType WasteType { get; set; }
    }
}
