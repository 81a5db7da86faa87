/*
 * Serves the unauthorized page by returning its default view with no model.
 */
using System.Web;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    public class ErrorController : Controller
    {
        public ActionResult unauthorized()
        {
            return View();
        }
    }
}
