/*
 * Declares the role contract: Add returns the Role, alongside update, delete, lookup by integer
 * id, and optionally filtered listing.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IRoleService
    {
        Role Add(Role entity);

        void Update(Role entity);

        void Delete(Role entitiy);
        List<Role> GetAll(Expression<Func<Role,bool>> filter = null);
        Role Get(int id);
    }
}
