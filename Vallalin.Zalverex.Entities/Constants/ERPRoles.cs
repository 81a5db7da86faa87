/*
 * Role names kept as string constants for role-membership checks such as IsInRole.
 */
namespace Vallalin.Zalverex.Entities.Constants
{
    public static class ERPRoles
    {
        public const string Admin = "Admin";
        public const string Moderator = "Moderator";
    }
}
