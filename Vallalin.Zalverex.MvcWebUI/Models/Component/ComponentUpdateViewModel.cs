/*
 * Wraps one Component entity for updating.
 */
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Component
{
    public class ComponentUpdateViewModel
    {
        public Entities.Models.Component Component { get; set; }
    }
}
