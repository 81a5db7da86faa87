/*
 * FluentValidation rules for a first customer registration. They check the customer's company
 * name, tax or identity number and e-mail, and they run the user and password validators on the
 * nested account data.
 */
using FluentValidation;
using Vallalin.Zalverex.Entities.Concrete.DTOs;

namespace Vallalin.Zalverex.Business.ValidationRules.FluentValidation
{
    public class CustomerFirstAddValidator : AbstractValidator<CustomerFirstAddDTO>
    {
        public CustomerFirstAddValidator()
        {
            RuleFor(x => x.Customer.CompanyName).NotEmpty().WithMessage("Firma Adı Boş Geçilemez.");
            // The anchored pattern requires the whole value to be 10 or 11 digits: 1234567890
            // passes, while 123456789 and 12345-67890 fail.
            RuleFor(x => x.Customer.VknTckn).NotEmpty().WithMessage("Vergi / TC Kimlik Numarası Boş Geçilemez.")
                .Matches("^[0-9]{10,11}$").WithMessage("Vergi / TC Kimlik Numarası 10 ya da 11 Haneli Bir Sayı Olmalıdır.");
            RuleFor(x => x.Customer.CompanyEmail).NotEmpty().WithMessage("E-Posta Adresi Boş Geçilemez.")
                .EmailAddress().WithMessage("Geçerli Bir E-Posta Adresi Giriniz.");
            // These rules create their own UserValidator and PasswordValidator instances instead
            // of using the bound singletons.
            RuleFor(x => x.UserInfoDto.User).SetValidator(new UserValidator());
            RuleFor(x => x.UserInfoDto.Password).SetValidator(new PasswordValidator());
            // RePassword must equal the PasswordHash field of the same Password object.
            RuleFor(x => x.UserInfoDto.Password.RePassword).Equal(x => x.UserInfoDto.Password.PasswordHash).WithMessage("Girilen Şifreler Aynı Değil.");
        }
    }
}
