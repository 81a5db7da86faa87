/*
 * Rejects a login whose Pass or UserName is null, giving each field its own message.
 */
using FluentValidation;
using Vallalin.Zalverex.MvcWebUI.Models.Account;

namespace Vallalin.Zalverex.MvcWebUI.Validators.Account
{
    public class LoginValidator : AbstractValidator<LoginViewModel>
    {
        public LoginValidator()
        {

            // NotNull fails only on null, so an empty string would pass this rule.
            RuleFor(x => x.Pass).NotNull().WithMessage("Şifre Boş Geçilemez");
            RuleFor(x => x.UserName).NotNull().WithMessage("Kullanıcı Adı Boş Geçilemez");

        }
    }
}
