/*
 * Wraps one Machine entity for the add form.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Machine
{
    public class MachineAddViewModel
    {
        public Entities.Models.Machine Machine { get; set; }
    }
}
