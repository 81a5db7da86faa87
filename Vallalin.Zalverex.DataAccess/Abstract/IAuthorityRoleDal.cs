/*
 * Repository contract for AuthorityRole adding a bool check and a single-entity lookup, each keyed
 * by role id and authority id.
 */
using Vallalin.Zalverex.DataAccess.Concrete.EntityFramework;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface IAuthorityRoleDal : IEntityiRepository<AuthorityRole>
    {
        bool AuthorityControl(int roleId, int authorityId);
        AuthorityRole GetAuthority(int roleId, int authorityId);
    }
}
