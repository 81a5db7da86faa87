/*
 * Declares FluentValidation rules for a Password model, checking that the hash field is present,
 * within a length limit and limited to certain characters, and that the repeat field is filled.
 */
using Vallalin.Zalverex.Entities.Models;
using FluentValidation;

namespace Vallalin.Zalverex.Business.ValidationRules.FluentValidation
{
    public class PasswordValidator : AbstractValidator<Password>
    {
        public PasswordValidator()
        {
            // The pattern allows only ASCII letters, digits, hyphen and apostrophe, so "abc-1"
            // passes while "şifre" fails on ş, and a 21-character value fails the length rule.
            RuleFor(x => x.PasswordHash).NotEmpty().WithMessage("Şifre Boş Geçielemez")
                .Length(min: 1, max: 20).WithMessage("Şifre Uzunluğu 1 ile 20 Karekter Uzunluğunda Olmalıdır.")
                .Matches("^[a-zA-Z0-9-']*$").WithMessage("Şifre İçerisinde Harf ve Sayılardan Oluşmalıdır.");

            RuleFor(x => x.RePassword).NotEmpty().WithMessage("Şifre (Tekrar) Alanı Boş Geçilemez");


        }
    }
}
