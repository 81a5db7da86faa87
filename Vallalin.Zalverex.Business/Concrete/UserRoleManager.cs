/*
 * Forwards UserRole create, read, update and delete calls to IUserRoleDal and adds two role
 * queries: Control hands a user and role pair to the data layer for a yes-or-no answer, and
 * UserRolesInArray turns a user's role descriptions into a string array.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class UserRoleManager : IUserRoleService
    {
        private readonly IUserRoleDal _userRoleDal;

        public UserRoleManager(IUserRoleDal userRoleDal)
        {
            _userRoleDal = userRoleDal;
        }

        public UserRole Add(UserRole entity)
        {
            return _userRoleDal.Add(entity);
        }

        public void Delete(UserRole entitiy)
        {
            _userRoleDal.Delete(entitiy);
        }

        public UserRole Get(int id)
        {
            return _userRoleDal.Get(p => p.Id == id);
        }

        public bool Control(int userId, int roleId)
        {
            return _userRoleDal.Control(userId, roleId);
        }

        public List<UserRole> GetAll(Expression<Func<UserRole, bool>> filter = null)
        {
            return _userRoleDal.GetList(filter);
        }

        public void Update(UserRole entity)
        { 
           _userRoleDal.Update(entity);
        }

        public string[] UserRolesInArray(int userId)
        {
            var userRoles = _userRoleDal.UserRoleDescription(userId);
            // Sized from Count and filled in enumeration order, so three roles give three strings;
            // i ends equal to the items visited and Resize trims the array to that.
            var result = new string[userRoles.Count];
            var i = 0;
            foreach (var role in userRoles)
            {
                // ToString turns each description into text; a null description would throw here.
                result[i] = role.UserRoleDescription.ToString();
                i++;
            }
            Array.Resize(ref result, i);
            return result;
        }
    }
}
