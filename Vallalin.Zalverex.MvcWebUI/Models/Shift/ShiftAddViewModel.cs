/*
 * Wraps a Shift entity so the shift add form binds its fields directly.
 */
namespace Vallalin.Zalverex.MvcWebUI.Models.Shift
{
    public class ShiftAddViewModel
    {
        public Entities.Models.Shift Shift { get; set; }
    }
}
