/*
 * Carries the login form's user name, password and remember-me choice, which LoginValidator checks
 * for null.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;

namespace Vallalin.Zalverex.MvcWebUI.Models.Account
{
    public class LoginViewModel
    {
        public UserInfoDTO LoginUserInfoDto { get; set; }
        public bool RememberMe { get; set; }
        public string UserName { get; set; }
        public string Pass { get; set; }
    }
}
