/*
 * Role id and name with a boolean selection flag.
 */
namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class RoleDTO
    {
        public int Id { get; set; }

        public string RoleName { get; set; }

        public bool IsChecked { get; set; }
    }
}
