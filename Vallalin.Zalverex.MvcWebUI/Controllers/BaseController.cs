/*
 * Queues alert messages in TempData under one key so they outlive a redirect, and renders them
 * through the _Alerts partial view.
 */
using Vallalin.Core.Utilities.Mvc;
using System.Collections.Generic;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    public class BaseController : Controller
    {
        public void AddAlert(string alertStyle, string message, bool dismissable = true)
        {
            // Reuses the queued list so repeated calls stack alerts instead of replacing them; the
            // cast assumes only a List<Alert> is ever stored under this key.
            var alerts = TempData.ContainsKey("TempDataAlerts")
                ? (List<Alert>)TempData["TempDataAlerts"]
                : new List<Alert>();

            alerts.Add(new Alert
            {
                AlertStyle = alertStyle,
                Message = message,
                Dismissable = dismissable
            });

            TempData["TempDataAlerts"] = alerts;
        }

        public ActionResult ShowAlert() => PartialView("_Alerts");
    }
}
