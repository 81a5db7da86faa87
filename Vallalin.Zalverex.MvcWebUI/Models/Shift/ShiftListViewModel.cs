/*
 * Carries the Shift entities that the shift list shows.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;

namespace Vallalin.Zalverex.MvcWebUI.Models.Shift
{
    public class ShiftListViewModel
    {
        public List<Entities.Models.Shift> VardiyaListesi { get; set; }
    }
}
