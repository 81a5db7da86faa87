/*
 * Defines FluentValidation rules for a User model that require email, first name, last name and
 * user name, and add format and minimum-length checks on email and user name.
 */
using FluentValidation;
using Vallalin.Zalverex.Entities.Models;
using System;

namespace Vallalin.Zalverex.Business.ValidationRules.FluentValidation
{
    public class UserValidator : AbstractValidator<User>
    {
        public UserValidator()
        {
            RuleFor(c => c.Email).NotEmpty().WithMessage("E-Posta Adresi Boş Geçilemez.");
            // Presence and format are separate rules on the same property, and each reports its
            // own message when it fails.
            RuleFor(c => c.Email).EmailAddress().WithMessage("Geçerli Bir E-Posta Adresi Giriniz.");
            RuleFor(c => c.FirstName).NotEmpty().WithMessage("Adı Alanı Boş Geçielemez ");
            RuleFor(c => c.LastName).NotEmpty().WithMessage("Soy Adı Boş Geçilemez.");
            RuleFor(c => c.UserName).NotEmpty().WithMessage("Kullanıcı Adı Boş Geçilemez.");
            // A two-character name such as "ab" passes the NotEmpty rule above but fails this one.
            RuleFor(c => c.UserName).MinimumLength(3).WithMessage("Kullanıcı Adı En Az 3 Karekterde Oluşmalıdır.");
        }

        private bool StartsWithA(string arg)
        {
            return arg.StartsWith("A");

        }

    }
}
