/*
 * Carries the mold add form. AddMoldValidator checks MoldName and MoldCode here, not the nested
 * Mold entity.
 */
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.MvcWebUI.Models.Mold
{
    public class MoldAddViewModel
    {
        public Entities.Models.Mold Mold { get; set; }
        public string MoldName { get; set; }
        public string MoldCode { get; set; }
        public string MoldDescription { get; set; }   
    }
}
