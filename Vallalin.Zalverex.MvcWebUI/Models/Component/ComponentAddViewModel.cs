/*
 * Wraps one Component entity for the add form.
 */
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Component
{
    public class ComponentAddViewModel
    {
        public Entities.Models.Component Component { get; set; }
    }
}
