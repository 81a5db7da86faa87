/*
 * Razor helpers that print the signed-in user's name, e-mail or title from the custom Identity on
 * the current request. Each value is HTML-encoded before being wrapped as MvcHtmlString, which
 * Razor does not encode again.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Core.CrossCuttingConcerns.Security;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace Vallalin.Zalverex.MvcWebUI.Helpers
{
    public static class UserInfo
    {
        public static MvcHtmlString NameSurname(this HtmlHelper helper)
        {
            var Ident = HttpContext.Current.User.Identity as Identity;
            // An identity of any other type gives an empty string instead of an error.
            if (Ident == null)
            {
                return new MvcHtmlString("");
            }

            // The names are joined with a single space, so a null first name still yields a
            // leading space.
            return new MvcHtmlString(HttpUtility.HtmlEncode(Ident.FirstName + " " + Ident.LastName));
        }
        public static MvcHtmlString Email(this HtmlHelper helper)
        {
            var Ident = HttpContext.Current.User.Identity as Identity;
            if (Ident == null)
            {
                return new MvcHtmlString("");
            }

            return new MvcHtmlString(HttpUtility.HtmlEncode(Ident.Email));
        }
        public static MvcHtmlString UserTitle(this HtmlHelper helper)
        {
            var Ident = HttpContext.Current.User.Identity as Identity;
            if (Ident == null)
            {
                return new MvcHtmlString("");
            }

            return new MvcHtmlString(HttpUtility.HtmlEncode(Ident.Title));
        }
    }
}
