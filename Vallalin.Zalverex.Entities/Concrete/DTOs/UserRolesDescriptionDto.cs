/*
 * Wraps a single text description of a user's roles.
 */
namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class UserRolesDescriptionDto
    {
        public string UserRoleDescription { get; set; }
    }
}
