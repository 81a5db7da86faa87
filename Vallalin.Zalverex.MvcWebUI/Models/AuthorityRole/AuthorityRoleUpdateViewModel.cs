/*
 * Wraps a single AuthorityRole link entity.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.AuthorityRole
{
    public class AuthorityRoleUpdateViewModel
    {
        public Entities.Models.AuthorityRole AuthorityRole { get; set; }
    }
}
