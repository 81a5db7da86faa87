/*
 * Declares the contract for role-to-authority links. It covers add, update, delete, list-all and
 * id lookup, plus a boolean check and a fetch, both keyed by a role id and authority id pair.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IAuthorityRoleService
    {
        AuthorityRole Add(AuthorityRole entity);
        void Update(AuthorityRole entity);
        void Delete(AuthorityRole entitiy);
        List<AuthorityRole> GetAll();
        AuthorityRole Get(int id);

        bool AuthorityControl(int roleId,int authorityId);
        AuthorityRole GetAuthority(int roleId, int authorityId);
    }
}
