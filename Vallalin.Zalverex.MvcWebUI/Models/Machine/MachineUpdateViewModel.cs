/*
 * Wraps one Machine entity for updating.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Machine
{
    public class MachineUpdateViewModel
    {
        public Entities.Models.Machine Machine { get; set; }
    }
}
