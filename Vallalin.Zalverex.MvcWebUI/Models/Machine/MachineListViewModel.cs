/*
 * Carries a list of Machine entities in MakineListesi.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Machine
{
    public class MachineListViewModel
    {
        public List<Entities.Models.Machine> MakineListesi { get; set; }
    }
}
