/*
 * Carries the Role entities that the role list shows.
 */
using System.Collections.Generic;

namespace Vallalin.Zalverex.MvcWebUI.Models.Role
{
    public class RoleListViewModel
    {
        public List<Vallalin.Zalverex.Entities.Models.Role> Roles { get; set; }
    }
}
