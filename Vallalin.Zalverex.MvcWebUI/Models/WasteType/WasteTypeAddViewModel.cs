/*
 * Wraps one WasteType entity for the add form.
 */
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.WasteType
{
    public class WasteTypeAddViewModel
    {
        public Entities.Models.WasteType WasteType { get; set; }
    }
}
