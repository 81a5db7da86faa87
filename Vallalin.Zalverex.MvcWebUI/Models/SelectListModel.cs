/*
 * Recipe row built by MixtureController: the item Id, the DisplayName text in SelectedId, and the
 * rate.
 */
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models
{
    public  class SelectListModel
    {
        public int Id { get; set; }
        public string SelectedId { get; set; }
        public decimal SelectedRate { get; set; }

    }

}
