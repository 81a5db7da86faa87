/*
 * Sets up the MVC application once at start: areas, decimal model binding, routes, bundles,
 * Ninject dependency resolution and two FluentValidation validator factories. After
 * authentication, each request rebuilds its user from the forms-authentication cookie. The ticket
 * is decrypted, turned into an Identity carrying roles, and installed as the principal on both the
 * HTTP context and the current thread. At the end of a request, any 401 status is turned into a
 * redirect to the unauthorized error page.
 */
using Vallalin.Zalverex.Business.DependencyResolvers.Ninject;
using Vallalin.Zalverex.MvcWebUI.Filters;
using Vallalin.Zalverex.MvcWebUI.Validators;
using Vallalin.Core.CrossCuttingConcerns.Security.Web;
using Vallalin.Core.CrossCuttingConcerns.Validation.FluentValidation;
using Vallalin.Core.Utilities.Mvc.Infrastructure;
using System;
using System.Security.Principal;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using FluentValidation.Mvc;

namespace Vallalin.Zalverex.MvcWebUI
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            // Both decimal and nullable decimal go through the same DecimalModelBinder, so form
            // fields of either type are parsed alike.
            ModelBinders.Binders.Add(typeof(decimal), new DecimalModelBinder());
            ModelBinders.Binders.Add(typeof(Decimal?), new DecimalModelBinder());
            RouteConfig.RegisterRoutes(System.Web.Routing.RouteTable.Routes);
            App_Start.BundleConfig.RegisterBundles(System.Web.Optimization.BundleTable.Bundles);           
            DependencyResolver.SetResolver(new NinjectDependencyResolver(new NinjectBusinessModule()));

            // Müşteri validator
            FluentValidationModelValidatorProvider.Configure(provider => provider.ValidatorFactory = new NinjectFluentValidationFactory(new NinjectValidationModule()));

            //  Üretim-Kalıp validator
            FluentValidationModelValidatorProvider.Configure(provider => provider.ValidatorFactory = new NinjectFluentValidationFactory(new NinjectViewModelValidationModule()));

        }

        public override void Init()
        {
            // Init runs on every pooled HttpApplication instance, unlike Application_Start, which
            // runs once, so the handler is attached here to reach each instance's requests.
            PostAuthenticateRequest += MvcApplication_PostAuthenticateRequest;
            base.Init();
        }

        private void MvcApplication_PostAuthenticateRequest(object sender, EventArgs e)
        {
            HttpCookie authCookie = HttpContext.Current.Request.Cookies[System.Web.Security.FormsAuthentication.FormsCookieName];

            // With no cookie, or with an empty cookie value, the handler returns early and leaves
            // the request's existing user untouched.
            if (authCookie == null)
            {
                return;
            }

            var encTicket = authCookie.Value;

            if (String.IsNullOrEmpty(encTicket))
            {
                return;
            }

            var ticket = System.Web.Security.FormsAuthentication.Decrypt(encTicket);

            Vallalin.Core.CrossCuttingConcerns.Security.Identity identity = new SecurityUtilities().FormsAuthTicketToIdentity(ticket);

            GenericPrincipal principal = new GenericPrincipal(identity, identity.Roles);

            // Setting both keeps HttpContext.User and Thread.CurrentPrincipal in agreement, so
            // role checks made through either see the same identity.
            HttpContext.Current.User = principal;
            Thread.CurrentPrincipal = principal;
        }

        protected void Application_EndRequest()
        {
            var context = new HttpContextWrapper(Context);

            if (context.Response.StatusCode == 401)
            {
                context.Response.Redirect("~/Error/unauthorized");
            }
        }
    }
}
