/*
 * Form fields for the account settings page; ChangePassword reads CurrentPassword, NewPassword and
 * ReNewPassword.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Account
{
    public class AccountSettingsViewModel
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string CurrentPassword { get; set; }
        public string NewPassword { get; set; }
        public string ReNewPassword { get; set; }
    }
}
