/*
 * Forwards Role create, read, update and delete calls to the injected IRoleDal without validation
 * or error handling.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class RoleManager : IRoleService
    {
        private IRoleDal _RoleDal;

        public RoleManager(IRoleDal RoleDal)
        {
            _RoleDal = RoleDal;
        }

        public Role Add(Role entity)
        {
            return _RoleDal.Add(entity);
        }
        public void Delete(Role entitiy)
        {
            _RoleDal.Delete(entitiy);
        }


        public Role Get(int id)
        {
            return _RoleDal.Get(p => p.Id == id);
        }


        /// <summary>
        /// The filter defaults to null and is passed on as is, so GetAll() with no argument leaves
        /// row selection to the data layer.
        /// </summary>
        public List<Role> GetAll(Expression<Func<Role, bool>> filter = null)
        {
            return _RoleDal.GetList(filter);
        }

        public void Update(Role entity)
        {
            _RoleDal.Update(entity);
        }
    }
}
