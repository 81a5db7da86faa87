/*
 * Carries a list of WasteType entities in FireListesi.
 */
using System.Collections.Generic;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.WasteType
{
    public class WasteTypeListViewModel
    {
        public List<Entities.Models.WasteType> FireListesi { get; set; }
    }
}
