// Stand-in for FluentValidation.MVC5 (not served here): an MVC model validator provider that runs the factory's validator on a bound model.
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace FluentValidation.Mvc
{
    public class FluentValidationModelValidatorProvider : ModelValidatorProvider
    {
        public IValidatorFactory ValidatorFactory { get; set; }

        public static void Configure(Action<FluentValidationModelValidatorProvider> configurationExpression = null)
        {
            var provider = new FluentValidationModelValidatorProvider();
            if (configurationExpression != null)
            {
                configurationExpression(provider);
            }
            ModelValidatorProviders.Providers.Add(provider);
        }

        public override IEnumerable<ModelValidator> GetValidators(ModelMetadata metadata, ControllerContext context)
        {
            var validator = ValidatorFactory == null ? null : ValidatorFactory.GetValidator(metadata.ModelType);
            if (validator != null)
            {
                yield return new FluentValidationModelValidator(metadata, context, validator);
            }
        }
    }

    public class FluentValidationModelValidator : ModelValidator
    {
        private readonly IValidator _validator;

        public FluentValidationModelValidator(ModelMetadata metadata, ControllerContext controllerContext, IValidator validator)
            : base(metadata, controllerContext)
        {
            _validator = validator;
        }

        public override IEnumerable<ModelValidationResult> Validate(object container)
        {
            if (Metadata.Model == null)
            {
                yield break;
            }
            var result = _validator.Validate(new ValidationContext<object>(Metadata.Model));
            foreach (var failure in result.Errors)
            {
                yield return new ModelValidationResult { MemberName = failure.PropertyName, Message = failure.ErrorMessage };
            }
        }
    }
}
