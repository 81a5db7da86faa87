/*
 * Wraps a Role entity so the role add form binds its fields directly.
 */
namespace Vallalin.Zalverex.MvcWebUI.Models.Role
{
    public class RoleAddViewModel
    {
        public Entities.Models.Role Role { get; set; }
    }
}
