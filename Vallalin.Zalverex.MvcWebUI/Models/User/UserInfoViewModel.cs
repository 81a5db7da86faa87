/*
 * Carries only a user name, for display.
 */
namespace Vallalin.Zalverex.MvcWebUI.Models.User
{
    public class UserInfoViewModel
    {
        public string UserName { get; set; }
    }
}
