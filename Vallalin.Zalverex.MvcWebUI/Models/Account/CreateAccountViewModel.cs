/*
 * Sign-up form for a new customer company and its first admin; CreateAccount maps Email to both
 * the company e-mail and the user name.
 */
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Account
{
    public class CreateAccountViewModel
    {
        public string CustomerName { get; set; }
        public string CompanyAdminName { get; set; }
        public string CompanyAdminSurname { get; set; }
        public string TcknVkn { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string RePassword { get; set; }
        public string CompanyTelephone { get; set; }
        public string CompanyWebUrl { get; set; }
    }
}
