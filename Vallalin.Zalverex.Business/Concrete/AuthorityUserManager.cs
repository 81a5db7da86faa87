/*
 * Serves create, read, update and delete operations on user-authority links, which grant an
 * authority straight to one user rather than through a role. Each call, including the two lookups
 * by a (userId, authorityId) pair, is passed unchanged to the injected IAuthorityUserDal.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class AuthorityUserManager : IAuthorityUserService
    {
        /// <summary>
        /// Assigned only in the constructor; a null passed in surfaces as an exception on the first
        /// method call.
        /// </summary>
        private IAuthorityUserDal _authorityUserDal;

        public AuthorityUserManager(IAuthorityUserDal AuthorityUserDal)
        {
            _authorityUserDal = AuthorityUserDal;
        }
        public AuthorityUser Add(AuthorityUser entity)
        {
            return _authorityUserDal.Add(entity);
        }

        public void Delete(AuthorityUser entitiy)
        {
            _authorityUserDal.Delete(entitiy);
        }

        public AuthorityUser Get(int id)
        {
            return _authorityUserDal.Get(p => p.Id == id);
        }

        public List<AuthorityUser> GetAll()
        {
            return _authorityUserDal.GetList();
        }

        public void Update(AuthorityUser entity)
        {
            _authorityUserDal.Update(entity);
        }

        /// <summary>
        /// Reports whether the user holds the authority directly; role-based grants are not
        /// considered by this call.
        /// </summary>
        public bool AuthorityControl(int userId, int authorityId)
        {
            return _authorityUserDal.AuthorityControl(userId, authorityId);
        }

        /// <summary>
        /// Fetches the direct link row for the pair, leaving what happens on no match to the data
        /// layer.
        /// </summary>
        public AuthorityUser GetAuthority(int userId, int authorityId)
        {
            return _authorityUserDal.GetAuthority(userId, authorityId);
        }
    }
}
