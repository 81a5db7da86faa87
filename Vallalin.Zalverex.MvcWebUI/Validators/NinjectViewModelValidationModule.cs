/*
 * Binds each view model's IValidator<T> to its FluentValidation validator, in eight pairs:
 * customer add and update, semi-product add and update, mixture add and update, mold add, and
 * login. Global.asax hands this module to NinjectFluentValidationFactory when configuring
 * FluentValidation. InSingletonScope means one validator instance per type is created and then
 * reused for every request. The validators shown define all their rules in their constructors.
 */
using FluentValidation;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models.Account;
using Vallalin.Zalverex.MvcWebUI.Models.Customer;
using Vallalin.Zalverex.MvcWebUI.Models.Mixture;
using Vallalin.Zalverex.MvcWebUI.Models.Mold;
using Vallalin.Zalverex.MvcWebUI.Models.SemiProduct;
using Vallalin.Zalverex.MvcWebUI.Validators.Account;
using Vallalin.Zalverex.MvcWebUI.Validators.Customer;
using Vallalin.Zalverex.MvcWebUI.Validators.Mixture;
using Vallalin.Zalverex.MvcWebUI.Validators.Mold;
using Vallalin.Zalverex.MvcWebUI.Validators.SemiProduct;

using Ninject.Modules;

namespace Vallalin.Zalverex.MvcWebUI.Validators
{
    public class NinjectViewModelValidationModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IValidator<CorporateCustomerAddViewModel>>().To<AddCorporateCustomerValidator>().InSingletonScope();
            Bind<IValidator<CorporateCustomerUpdateViewModel>>().To<UpdateCorporateCustomerValidator>().InSingletonScope();
            Bind<IValidator<SemiProductAddViewModel>>().To<AddSemiProductValidator>().InSingletonScope();
            Bind<IValidator<SemiProductUpdateViewModel>>().To<UpdateSemiProductValidator>().InSingletonScope();
            Bind<IValidator<MixtureAddViewModel>>().To<AddMixtureValidator>().InSingletonScope();
            Bind<IValidator<MixtureUpdateViewModel>>().To<UpdateMixtureValidator>().InSingletonScope();
            Bind<IValidator<MoldAddViewModel>>().To<AddMoldValidator>().InSingletonScope();
            Bind<IValidator<LoginViewModel>>().To<LoginValidator>().InSingletonScope();
        }
    }
}
