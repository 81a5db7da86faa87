/*
 * Applies the same nine-character rule to SemiProduct.Code on the update form that
 * AddSemiProductValidator applies on the add form.
 */
using FluentValidation;
using Vallalin.Zalverex.MvcWebUI.Models.SemiProduct;

namespace Vallalin.Zalverex.MvcWebUI.Validators.SemiProduct
{
    public class UpdateSemiProductValidator : AbstractValidator<SemiProductUpdateViewModel>
    {
        public UpdateSemiProductValidator()
        {
          
            
                RuleFor(x => x.SemiProduct.Code).Length(9).WithMessage("Yarımamul kodu 9 Karekterden Oluşmalıdır.");
            
        }
    }
}
