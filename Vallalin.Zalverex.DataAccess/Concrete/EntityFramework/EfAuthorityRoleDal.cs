/*
 * Checks and fetches role-to-authority links in the AuthorityRoles set, opening a new
 * ZalverexContext for each call and disposing it before returning.
 */
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;
using System.Linq;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfAuthorityRoleDal : EfEntityRepositoryBase<AuthorityRole, ZalverexContext>, IAuthorityRoleDal
    {
        /// <summary>
        /// Returns true when at least one row pairs this roleId with this authorityId, and false
        /// when no row pairs them.
        /// </summary>
        public bool AuthorityControl(int roleId, int authorityId)
        {
            using (ZalverexContext context = new ZalverexContext())
            {
                var result = context.AuthorityRoles.FirstOrDefault(s => s.RoleId == roleId && s.AuthorityId == authorityId);
                if (result != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the first row matching both ids, or null when none exists; the context is
        /// disposed before the caller gets the entity.
        /// </summary>
        public AuthorityRole GetAuthority(int roleId, int authorityId)
        {
            using (ZalverexContext context = new ZalverexContext())
            {
                return context.AuthorityRoles.FirstOrDefault(s => s.RoleId == roleId && s.AuthorityId == authorityId);
            }
        }
    }
}
