/*
 * Wraps one Authority entity for the add form.
 */
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Authority
{
    public class AuthorityAddViewModel
    {
        public Entities.Models.Authority Authority { get; set; }
    }
}
