/*
 * Turns a decrypted forms ticket back into an Identity by splitting its user data on '|' and
 * reading the fields in the order AuthenticationHelper writes them. Empty role entries are
 * dropped, and a malformed id or user id, or fewer than eight fields, throws.
 */
using System;
using System.Web.Security;

namespace Vallalin.Core.CrossCuttingConcerns.Security.Web
{
    public class SecurityUtilities
    {
        public Identity FormsAuthTicketToIdentity(FormsAuthenticationTicket ticket)
        {
            var data = ticket.UserData.Split('|');
            return new Identity
            {
                Id = Guid.Parse(data[0]),
                Name = ticket.Name,
                AuthenticationType = "Forms",
                IsAuthenticated = true,
                Email = data[1],
                Roles = data[2].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries),
                FirstName = data[3],
                LastName = data[4],
                CompanyName = data[5],
                UserId = Convert.ToInt32(data[6]),
                Title = data[7]
            };
        }
    }
}
