/*
 * Turns an action's exception into a model-level error and marks it handled. It then re-renders
 * the action's default view with a copy of the controller's ViewData.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Filters
{
    public class ExceptionHandlerAttribute : FilterAttribute, IExceptionFilter
    {
        public void OnException(ExceptionContext filterContext)
        {
            string errorMsg = filterContext.Exception.Message;
            filterContext.Controller.ViewData.ModelState.AddModelError("", errorMsg);

            filterContext.ExceptionHandled = true;
            filterContext.Result = new ViewResult
            {
                ViewData = new ViewDataDictionary(filterContext.Controller.ViewData)
            };
        }
    }
}
