/*
 * Decides whether a user may run a named operation, and reads the signed-in user's identity from
 * the forms-authentication cookie. CheckAuthorization maps the operation name to an authority row.
 * It then grants access through a direct user-authority link or through any role the user holds.
 * AuthUserData reads HttpContext.Current, so it only works while an ASP.NET request is being
 * handled.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.CrossCuttingConcerns.Security;
using Vallalin.Core.CrossCuttingConcerns.Security.Web;
using System.Linq;
using System.Web;
using System.Web.Security;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class AuthorizationManager : IAuthorizationService
    {
        private readonly IAuthorityDal _authorityDal;
        private readonly IAuthorityRoleDal _authorityRoleDal;
        private readonly IAuthorityUserDal _authorityUserDal;
        private readonly IUserRoleDal _userRoleDal;

        public AuthorizationManager(IAuthorityRoleDal authorityRoleDal, IAuthorityUserDal authorityUserDal,
            IAuthorityDal authorityDal, IUserRoleDal userRoleDal)
        {
            _authorityRoleDal = authorityRoleDal;
            _authorityUserDal = authorityUserDal;
            _authorityDal = authorityDal;
            _userRoleDal = userRoleDal;
        }

        /// <summary>
        /// Worked case: user 7 with roles 2 and 5 asks for an operation whose authority Id is 9.
        /// The result is true if user link (7, 9) exists, otherwise true if role link (2, 9) or (5,
        /// 9) exists, otherwise false.
        /// </summary>
        public bool CheckAuthorization(string operationName, int userId)
        {
            var authority = _authorityDal.Get(p => p.AuthorityName == operationName);
            // An operation name with no matching authority row is denied rather than treated as
            // open.
            if (authority == null)
            {
                return false;
            }
            // ToList materializes the roles, so the loop below runs over an in-memory list.
            var userRoles = _userRoleDal.GetList(u => u.UserId == userId).ToList();
            if (
                _authorityUserDal.Get(p => p.UserId == userId && p.AuthorityId == authority.Id) !=
                null)
            {
                return true;
            }

            // Stops at the first role that carries the authority; a user with no roles falls
            // through to false.
            foreach (var role in userRoles)
            {
                if (_authorityRoleDal.Get(p => p.RoleId == role.RoleId && p.AuthorityId == authority.Id) !=
                    null)
                {
                    return true;
                }
            }
            return false;
        }

        public Identity AuthUserData()
        {
            // Reads the cookie under the name FormsAuthentication is configured to use.
            HttpCookie authCookie = HttpContext.Current.Request.Cookies[FormsAuthentication.FormsCookieName];

            if (authCookie != null)
            {
                var decryptedAuthTicket = FormsAuthentication.Decrypt(authCookie.Value);
                return new SecurityUtilities().FormsAuthTicketToIdentity(decryptedAuthTicket);
            }
            // No cookie yields null, so callers must handle a missing Identity.
            return null;
        }
    }
}
