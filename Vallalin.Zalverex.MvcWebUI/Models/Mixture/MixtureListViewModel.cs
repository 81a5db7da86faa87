/*
 * Carries a list of Mixture entities in KarisimListesi.
 */
using System.Collections.Generic;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Mixture
{
    public class MixtureListViewModel
    {
        public List<Entities.Models.Mixture> KarisimListesi { get; set; }
    }
}
