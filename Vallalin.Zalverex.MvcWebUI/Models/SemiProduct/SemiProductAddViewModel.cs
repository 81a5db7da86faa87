/*
 * Carries the semi-product add form: the SemiProduct entity and its detail, mixture and mold
 * choices, machine picks, and amounts kept as strings. Karisimlar, Kaliplar, AvailableMachines and
 * SelectedMachines start as empty lists, so reading them before they are filled yields no items
 * instead of null. AddSemiProductValidator checks SemiProduct.Code, which must be exactly nine
 * characters.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using Vallalin.Zalverex.Entities.Concrete.Enum;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.MvcWebUI.Models.SemiProduct
{
    public class SemiProductAddViewModel
    {

        public IList<Zalverex.Entities.Models.Mixture> Karisimlar { get; set; } = new List<Zalverex.Entities.Models.Mixture>();
        public IList<Zalverex.Entities.Models.Mold> Kaliplar { get; set; } = new List<Zalverex.Entities.Models.Mold>();
        public Zalverex.Entities.Models.SemiProduct SemiProduct { get; set; }
        public SemiProductDetail SemiProductDetail { get; set; }
        public SemiProductBirimCode SemiProductBirimCode { get; set; }
        public int SelectedMixId { get; set; }
        public IList<Entities.Models.Machine> MachineList { get; set; }
        public int SelectedMoldId { get; set; }
        public IEnumerable<SelectListModel> SelectListModel{ get; set; }
        public string MixAmount { get; set; }
        public string TotalRate { get; set; }
        public int[] SelectedMachineVal { get; set; }
        public IList<SelectListItem> AvailableMachines { get; set; } = new List<SelectListItem>();
        public IList<string> SelectedMachines { get; set; } = new List<string>();
        public bool a { get; set; }
        public bool CanWeight { get; set; }

    }
}
