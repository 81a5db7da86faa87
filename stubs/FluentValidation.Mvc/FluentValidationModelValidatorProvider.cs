// Stand-in for FluentValidation.MVC5 (not served here): an MVC model validator provider that runs the factory's validator on a bound model and gives the views its rules as unobtrusive client rules.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using FluentValidation.Internal;
using FluentValidation.Validators;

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
            DataAnnotationsModelValidatorProvider.AddImplicitRequiredAttributeForValueTypes = false;
            ModelValidatorProviders.Providers.Add(provider);
        }

        public override IEnumerable<ModelValidator> GetValidators(ModelMetadata metadata, ControllerContext context)
        {
            // Unless Configure sets a factory, this stub yields no validators, while the library
            // falls back to an attribute-based validator factory.
            var validator = ValidatorFactory == null ? null : ValidatorFactory.GetValidator(metadata.ModelType);
            if (validator != null)
            {
                yield return new FluentValidationModelValidator(metadata, context, validator);
            }
            var viewContext = context as ViewContext;
            if (ValidatorFactory != null && viewContext != null && metadata.ContainerType != null)
            {
                // rules of the field's own class, and nested rules (x => x.SemiProduct.Code) of the view's model
                var rules = new[] { metadata.ContainerType, viewContext.ViewData.ModelMetadata == null ? null : viewContext.ViewData.ModelMetadata.ModelType }
                    .Where(t => t != null).Distinct()
                    .SelectMany(t => ValidatorFactory.GetValidator(t) as IEnumerable<IValidationRule> ?? new IValidationRule[0])
                    .OfType<PropertyRule>()
                    .Where(r => r.Member != null && r.Member.Name == metadata.PropertyName && r.Member.DeclaringType.IsAssignableFrom(metadata.ContainerType));
                yield return new FluentValidationClientModelValidator(metadata, context, rules.ToList());
            }
        }
    }

    public class FluentValidationClientModelValidator : ModelValidator
    {
        private readonly List<PropertyRule> _rules;

        public FluentValidationClientModelValidator(ModelMetadata metadata, ControllerContext controllerContext, List<PropertyRule> rules)
            : base(metadata, controllerContext)
        {
            _rules = rules;
        }

        public override IEnumerable<ModelValidationResult> Validate(object container)
        {
            return Enumerable.Empty<ModelValidationResult>();
        }

        public override IEnumerable<ModelClientValidationRule> GetClientValidationRules()
        {
            return _rules.SelectMany(r => r.Validators).Select(ToClientRule).Where(r => r != null)
                .GroupBy(r => r.ValidationType).Select(g => g.First());
        }

        /// <summary>
        /// Only required, length and email rules reach the client here; the library also maps
        /// regular expression, comparison and range validators.
        /// </summary>
        private static ModelClientValidationRule ToClientRule(IPropertyValidator validator)
        {
            var message = validator.Options.GetErrorMessageTemplate(null);
            if (validator is INotNullValidator || validator is INotEmptyValidator)
            {
                return new ModelClientValidationRequiredRule(message);
            }
            var length = validator as ILengthValidator;
            if (length != null)
            {
                return new ModelClientValidationStringLengthRule(message, length.Min, length.Max < 0 ? int.MaxValue : length.Max);
            }
            if (validator is IEmailValidator)
            {
                return new ModelClientValidationRule { ValidationType = "email", ErrorMessage = message };
            }
            return null;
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
