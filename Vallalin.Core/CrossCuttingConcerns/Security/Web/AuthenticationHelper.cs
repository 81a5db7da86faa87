/*
 * Signs a user in by packing profile fields into an encrypted forms ticket and adding it to the
 * current response as the forms cookie; SecurityUtilities reads the fields back by position.
 */
using System;
using System.Web;
using System.Web.Security;

namespace Vallalin.Core.CrossCuttingConcerns.Security.Web
{
    public class AuthenticationHelper
    {
        public static void CreateAuthCookie(Guid id, string userName, string email, DateTime expiration, string[] roles, bool rememberMe, string firstName, string lastName, string companyName, int userId, string title)
        {
            var authTicket = new FormsAuthenticationTicket(1, userName, DateTime.Now, expiration, rememberMe, CreateAuthTags(id, email, roles, firstName, lastName, companyName, userId, title));
            var cookie = new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(authTicket));
            // Without rememberMe the cookie gets no Expires, so it ends with the browser session.
            if (rememberMe)
            {
                cookie.Expires = expiration;
            }
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        private static string CreateAuthTags(Guid id, string email, string[] roles, string firstName, string lastName, string companyName, int userId, string title)
        {
            // Yields id|email|roles|firstName|lastName|companyName|userId|title, with roles joined
            // by commas and null roles giving an empty field; no value may contain '|' and no role
            // may contain ',', or the fields split wrongly when read back.
            return string.Join("|", id, email, string.Join(",", roles ?? new string[0]), firstName, lastName, companyName, userId, title);
        }
    }
}
