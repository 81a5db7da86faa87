/*
 * Checks the corporate customer add form: company name, city, tax number, phone and e-mail must be
 * filled in, with length or format limits on the name, tax number and e-mail.
 */
using FluentValidation;
using Vallalin.Zalverex.MvcWebUI.Models.Customer;

namespace Vallalin.Zalverex.MvcWebUI.Validators.Customer
{
    public class AddCorporateCustomerValidator : AbstractValidator<CorporateCustomerAddViewModel>
    {
        public AddCorporateCustomerValidator()
        {
            RuleFor(x => x.CompanyName).NotEmpty().WithMessage("Firma Adı Girmelisiniz.");
            // MinimumLength skips null, so a null name gets only the NotEmpty message, while "AB"
            // passes NotEmpty and fails only this 3-character minimum.
            RuleFor(x => x.CompanyName).MinimumLength(3).WithMessage("En Az 3 Karekterden Oluşan Firma Adını Giriniz.");

            // CityId is an int, so 0, the value of an unselected city, fails NotEmpty.
            RuleFor(x => x.CityId).NotEmpty().WithMessage("İl Seçiniz.");

            RuleFor(x => x.TaxNo).NotEmpty().WithMessage("Vergi Numarası Giriniz.");
            // Length(10) needs exactly 10 characters: "123456789" fails and "1234567890" passes.
            RuleFor(x => x.TaxNo).Length(10).WithMessage("Vergi Numarası 10 Karekterden Oluşmalıdır.");


            RuleFor(x => x.TelNo).NotEmpty().WithMessage("Telefon Numarası Giriniz.");

            RuleFor(x => x.EPosta).NotEmpty().WithMessage("E-Posta Adresi Girmelisiniz");
            RuleFor(x => x.EPosta).EmailAddress().WithMessage("E-Posta Adresi Geçersiz");
        }
    }
}
