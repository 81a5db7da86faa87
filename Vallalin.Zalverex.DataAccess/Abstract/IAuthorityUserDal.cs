/*
 * Repository contract for AuthorityUser adding a bool check and a single-entity lookup, each keyed
 * by user id and authority id.
 */
using Vallalin.Zalverex.DataAccess.Concrete.EntityFramework;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface IAuthorityUserDal : IEntityiRepository<AuthorityUser>
    {
        bool AuthorityControl(int userId, int authorityId);
        AuthorityUser GetAuthority(int userId, int authorityId);
    }
}
