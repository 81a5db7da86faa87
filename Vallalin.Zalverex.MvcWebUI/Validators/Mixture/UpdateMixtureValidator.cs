/*
 * Checks the mixture update form: Mixture.Code must be exactly nine characters, so "MX1234567"
 * passes while "MX12" fails.
 */
using FluentValidation;
using Vallalin.Zalverex.MvcWebUI.Models.Mixture;

namespace Vallalin.Zalverex.MvcWebUI.Validators.Mixture
{
    public class UpdateMixtureValidator : AbstractValidator<MixtureUpdateViewModel>
    {
        public UpdateMixtureValidator()
        {
         
           RuleFor(x => x.Mixture.Code).Length(9).WithMessage("Karışım kodu 9 Karekterden Oluşmalıdır.");
         
            
        }
    }
}
