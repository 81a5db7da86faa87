/*
 * Registers routing: .axd handler requests are skipped, and all other URLs map to
 * controller/action/id. A bare "/" therefore reaches Account's Login action. The namespace
 * restriction limits controller lookup to the Controllers namespace.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace Vallalin.Zalverex.MvcWebUI
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                "Default",                                      // Route name
                "{controller}/{action}/{id}",                   // URL with parameters
                new { controller = "Account", action = "Login", id = UrlParameter.Optional },  // Parameter defaults
            namespaces: new[] { "Vallalin.Zalverex.MvcWebUI.Controllers" }
            );
        }
    }
}
