/*
 * Declares the user-role contract: the usual add, update, delete and lookups, plus the roles of a
 * user as a string array and a bool Control for a given user and role id pair.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IUserRoleService
    {
        string[] UserRolesInArray(int userId);
        UserRole Add(UserRole entity);

        void Update(UserRole entity);

        void Delete(UserRole entitiy);
        List<UserRole> GetAll(Expression<Func<UserRole,bool>> filter = null);
        UserRole Get(int id);
        bool Control(int userId,int roleId);
    }
}
