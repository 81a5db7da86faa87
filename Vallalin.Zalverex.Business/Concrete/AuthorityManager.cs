/*
 * Forwards Authority create, read, update and delete calls to the injected IAuthorityDal without
 * validation or error handling, so any exception from the data layer reaches the caller unchanged.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Linq.Expressions;


namespace Vallalin.Zalverex.Business.Concrete
{
    public class AuthorityManager : IAuthorityService
    {
        private IAuthorityDal _AuthorityDal;

        public AuthorityManager(IAuthorityDal AuthorityDal)
        {
            _AuthorityDal = AuthorityDal;
        }

        public Authority Add(Authority entity)
        {
            return _AuthorityDal.Add(entity);
        }

        public void Delete(Authority entitiy)
        {
            _AuthorityDal.Delete(entitiy);
        }

        public Authority Get(int id)
        {
            
            return _AuthorityDal.Get(p=> p.Id == id);
        }
        

        public List<Authority> GetAll()
        {
            // Passes null as the filter, so what the list holds depends on how the data layer's
            // GetList treats a missing filter.
            return _AuthorityDal.GetList(null);
        }

        public void Update(Authority entity)
        {
            _AuthorityDal.Update(entity);
        }
    }
}
