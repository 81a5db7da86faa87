/*
 * Carries a list of Mold entities in KalipListesi.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Mold
{
    public class MoldListViewModel
    {
        public List<Entities.Models.Mold> KalipListesi { get; set; }
    }
}
