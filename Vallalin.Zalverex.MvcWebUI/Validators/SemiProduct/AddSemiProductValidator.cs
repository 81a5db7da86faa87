/*
 * Validates the semi-product add form with a single rule: SemiProduct.Code must be exactly nine
 * characters, so an eight-character code is rejected.
 */
using FluentValidation;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.MvcWebUI.Models.SemiProduct;

namespace Vallalin.Zalverex.MvcWebUI.Validators.SemiProduct
{
    public class AddSemiProductValidator : AbstractValidator<SemiProductAddViewModel>
    {
        public AddSemiProductValidator()
        {
            RuleFor(x => x.SemiProduct.Code).Length(9).WithMessage("Yarımamul kodu 9 Karekterden Oluşmalıdır.");
        }
    }
}
