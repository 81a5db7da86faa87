/*
 * Wraps the Shift entity that the shift update form edits.
 */
namespace Vallalin.Zalverex.MvcWebUI.Models.Shift
{
    public class ShiftUpdateViewModel
    {
        public Entities.Models.Shift Shift { get; set; }
    }
}
