/*
 * Serves create, read, update and delete operations on authority-role links, plus two lookups by a
 * (roleId, authorityId) pair. Every call is handed unchanged to the injected IAuthorityRoleDal.
 * The class adds no validation, caching or transactions of its own.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class AuthorityRoleManager : IAuthorityRoleService
    {
        /// <summary>
        /// Set once by the constructor and read by every method, so a null passed in only fails at
        /// the first call.
        /// </summary>
        private IAuthorityRoleDal _authorityRoleDal;

        public AuthorityRoleManager(IAuthorityRoleDal AuthorityRoleDal)
        {
            _authorityRoleDal = AuthorityRoleDal;
        }
        public AuthorityRole Add(AuthorityRole entity)
        {
            return _authorityRoleDal.Add(entity);
        }

        public void Delete(AuthorityRole entitiy)
        {
            _authorityRoleDal.Delete(entitiy);
        }

        public AuthorityRole Get(int id)
        {
            return _authorityRoleDal.Get(p => p.Id == id);
        }

        public List<AuthorityRole> GetAll()
        {
            return _authorityRoleDal.GetList();
        }

        public void Update(AuthorityRole entity)
        {
            _authorityRoleDal.Update(entity);
        }

        /// <summary>
        /// The yes/no answer for the pair is worked out in the data-access layer;
        /// AuthorizationManager instead queries link rows itself with Get.
        /// </summary>
        public bool AuthorityControl(int roleId, int authorityId)
        {
            return _authorityRoleDal.AuthorityControl(roleId, authorityId);
        }

        /// <summary>
        /// Returns the link entity for the same pair, for callers that need the row rather than a
        /// boolean.
        /// </summary>
        public AuthorityRole GetAuthority(int roleId, int authorityId)
        {
            return _authorityRoleDal.GetAuthority(roleId, authorityId);
        }
    }
}
