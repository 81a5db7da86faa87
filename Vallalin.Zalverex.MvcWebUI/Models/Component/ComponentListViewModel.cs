/*
 * Carries a list of Component entities in ElementListesi.
 */
using System.Collections.Generic;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Component
{
    public class ComponentListViewModel
    {
        public List<Entities.Models.Component> ElementListesi { get; set; }
    }
}
