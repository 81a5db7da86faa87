/*
 * Renders three support pages, list, add and update, as plain views with no model, service or post
 * handling.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    public class SupportController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Add()
        {
            return View();
        }

        public ActionResult Update()
        {
            return View();
        }
    }
}
