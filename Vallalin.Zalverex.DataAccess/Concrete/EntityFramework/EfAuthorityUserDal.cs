/*
 * Checks and fetches user-to-authority links in the AuthorityUsers set, opening a new
 * ZalverexContext for each call and disposing it before returning.
 */
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;
using System.Linq;


namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfAuthorityUserDal : EfEntityRepositoryBase<AuthorityUser, ZalverexContext>, IAuthorityUserDal
    {
        /// <summary>
        /// Returns true when a row pairs this userId with this authorityId; duplicate rows still
        /// give the same true.
        /// </summary>
        public bool AuthorityControl(int userId, int authorityId)
        {
            using (ZalverexContext context = new ZalverexContext())
            {
                var result = context.AuthorityUsers.FirstOrDefault(s => s.UserId == userId && s.AuthorityId == authorityId);
                if (result != null)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Returns the first row matching both ids, or null if none; the entity outlives its
        /// disposed context.
        /// </summary>
        public AuthorityUser GetAuthority(int userId, int authorityId)
        {
            using (ZalverexContext context = new ZalverexContext())
            {
                return context.AuthorityUsers.FirstOrDefault(s => s.UserId == userId && s.AuthorityId == authorityId);
            }
        }
    }
}
