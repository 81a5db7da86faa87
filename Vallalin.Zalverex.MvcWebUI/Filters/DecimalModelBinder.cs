/*
 * Binds decimal values from request text using the current culture, recording parse failures as
 * model errors instead of throwing.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Filters
{
    public class DecimalModelBinder : IModelBinder
    {
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            ValueProviderResult valueProviderResult = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
            // A missing or empty value yields null and adds no ModelState entry.
            if (valueProviderResult == null || valueProviderResult.AttemptedValue == "") return null;
            ModelState modelState = new ModelState { Value = valueProviderResult };
            object actualValue = null;
            try
            {
                // Uses the thread's current culture, so under a culture with a comma decimal
                // separator "1,5" becomes 1.5.
                actualValue = Convert.ToDecimal(valueProviderResult.AttemptedValue, CultureInfo.CurrentCulture);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                modelState.Errors.Add(e);
            }

            bindingContext.ModelState.Add(bindingContext.ModelName, modelState);
            return actualValue;
        }
    }
}
