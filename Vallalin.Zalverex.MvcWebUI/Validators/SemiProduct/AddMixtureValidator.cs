/*
 * Requires the mixture add form's Mixture.Code to be exactly nine characters, the same rule that
 * the mixture update form uses.
 */
using FluentValidation;

using Vallalin.Zalverex.MvcWebUI.Models.Mixture;

namespace Vallalin.Zalverex.MvcWebUI.Validators.SemiProduct
{
    public class AddMixtureValidator : AbstractValidator<MixtureAddViewModel>
    {
        public AddMixtureValidator()
        {
            RuleFor(x => x.Mixture.Code).Length(9).WithMessage("Karışım kodu 9 Karekterden Oluşmalıdır.");
        }
    }
}
