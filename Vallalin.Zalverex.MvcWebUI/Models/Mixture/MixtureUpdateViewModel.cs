/*
 * Carries the mixture update form. SelectList starts as an empty list, while every other reference
 * property stays null until set. UpdateMixtureValidator checks Mixture.Code.
 */
using System.Collections.Generic;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.MvcWebUI.Models.Mixture
{
    public class MixtureUpdateViewModel
    {
        public IList<SelectListModel> SelectList { get; set; }=new List<SelectListModel>();
        public Entities.Models.Mixture Mixture { get; set; }
        public int SelectedComponentId { get; set; }
        public IList<Entities.Models.Component> Bilesenler { get; set; }
        public IEnumerable<SelectListModel> SelectListModel { get; set; }
        public string CompAmount { get; set; }
        public string TotalRate { get; set; }

    }
}
