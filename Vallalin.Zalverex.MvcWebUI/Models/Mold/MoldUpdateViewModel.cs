/*
 * Wraps one Mold entity for updating.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Mold
{
    public class MoldUpdateViewModel
    {
        public Entities.Models.Mold Mold { get; set; }
    }
}
