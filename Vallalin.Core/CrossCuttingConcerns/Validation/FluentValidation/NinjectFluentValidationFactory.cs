/*
 * Lets FluentValidation take validators from a Ninject kernel built from the given module;
 * CreateInstance gives null when the type can't be resolved or isn't an IValidator.
 */
using System;
using FluentValidation;
using Ninject;
using Ninject.Modules;

namespace Vallalin.Core.CrossCuttingConcerns.Validation.FluentValidation
{
    public class NinjectFluentValidationFactory : ValidatorFactoryBase
    {
        private readonly StandardKernel _kernel;

        public NinjectFluentValidationFactory(NinjectModule module)
        {
            _kernel = new StandardKernel(module);
        }

        public override IValidator CreateInstance(Type validatorType)
        {
            return _kernel.TryGet(validatorType) as IValidator;
        }
    }
}
