/*
 * Rejects a mold add form whose MoldName or MoldCode is null, empty or whitespace, each with its
 * own Turkish message.
 */
using FluentValidation;
using Vallalin.Zalverex.MvcWebUI.Models.Mold;

namespace Vallalin.Zalverex.MvcWebUI.Validators.Mold
{
    public class AddMoldValidator : AbstractValidator<MoldAddViewModel>
    {
        public AddMoldValidator()
        { 
            RuleFor(x => x.MoldName).NotEmpty().WithMessage("Kalıp Adı Goş Geçilemez.");                        
            RuleFor(x => x.MoldCode).NotEmpty().WithMessage("Kalıp Kodu Goş Geçilemez.");            
        }
    }
}
