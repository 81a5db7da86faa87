/*
 * Validates the woven method's arguments before it runs. OnEntry creates a new instance of the
 * configured validator type through its parameterless constructor and checks each non-null
 * argument whose runtime type the validator accepts. It throws ValidationException with the
 * failures of the first invalid argument, so the method body never runs.
 */
using System;
using System.Linq;
using FluentValidation;
using PostSharp.Aspects;

namespace Vallalin.Core.Aspect.Validation
{
    public class FluentValidationAspect : OnMethodBoundaryAspect
    {
        private readonly Type _validatorType;

        public FluentValidationAspect(Type validatorType)
        {
            _validatorType = validatorType;
        }

        public override void OnEntry(MethodExecutionArgs args)
        {
            var validator = (IValidator)Activator.CreateInstance(_validatorType);
            foreach (var entity in args.Arguments.Where(t => t != null && validator.CanValidateInstancesOfType(t.GetType())))
            {
                var result = validator.Validate(new ValidationContext<object>(entity));
                if (!result.IsValid)
                {
                    throw new ValidationException(result.Errors);
                }
            }
        }
    }
}
