/*
 * Holds the roles listed by AuthorityRoleController.Index.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.AuthorityRole
{
    public class AuthorityRoleListViewModel
    {
        public List<Entities.Models.Role> Roles { get; set; }
    }
}
