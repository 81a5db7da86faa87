/*
 * Links a component to a mixture by id, with a decimal rate.
 */
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Mixture
{
    public class AddCompToMixModel
    {
        public int componentId { get; set; }
        public int mixId { get; set; }
        public decimal rate { get; set; }
    }
}
