/*
 * Ninject module that binds the FluentValidation validators for User, Password and
 * CustomerFirstAddDTO. Each is registered as a singleton, so one validator instance serves every
 * resolution.
 */
using FluentValidation;
using Vallalin.Zalverex.Business.ValidationRules.FluentValidation;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Ninject.Modules;

namespace Vallalin.Zalverex.Business.DependencyResolvers.Ninject
{
    public class NinjectValidationModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IValidator<User>>().To<UserValidator>().InSingletonScope();
            Bind<IValidator<Password>>().To<PasswordValidator>().InSingletonScope();
            Bind<IValidator<CustomerFirstAddDTO>>().To<CustomerFirstAddValidator>().InSingletonScope();
        }
    }
}
