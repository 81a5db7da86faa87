/*
 * Declares the contract for user-to-authority links. It covers add, update, delete, list-all and
 * id lookup, plus a boolean check and a fetch, both keyed by a user id and authority id pair.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IAuthorityUserService
    {
        AuthorityUser Add(AuthorityUser entity);
        void Update(AuthorityUser entity);
        void Delete(AuthorityUser entitiy);
        List<AuthorityUser> GetAll();
        AuthorityUser Get(int id);

        bool AuthorityControl(int userId, int authorityId);
        AuthorityUser GetAuthority(int userId, int authorityId);
    }
}
