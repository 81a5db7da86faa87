/*
 * Carries a list of StopType entities in DuraklamaListesi.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.StopType
{
    public class StopTypeListViewModel
    {
        public List<Entities.Models.StopType> DuraklamaListesi { get; set; }
    }
}
