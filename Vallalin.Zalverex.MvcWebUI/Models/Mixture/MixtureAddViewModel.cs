/*
 * Carries the mixture add form: the Mixture entity, the picked component id, component choices and
 * amounts kept as strings. AddMixtureValidator checks Mixture.Code.
 */
using System.Collections.Generic;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.MvcWebUI.Models.Mixture
{
    public class MixtureAddViewModel
    {
     
        public Zalverex.Entities.Models.Mixture Mixture { get; set; }
        public int SelectedComponentId { get; set; }
        public IEnumerable<SelectListModel> SelectListModel { get; set; }
        public IList<Entities.Models.Component> Bilesenler { get; set; }
        public string CompAmount { get; set; }
        public string TotalRate { get; set; }


    }
}
