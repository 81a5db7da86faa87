/*
 * Declares basic add, update, delete, list-all and id lookup operations over Authority records,
 * with no filter on the list call.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IAuthorityService
    {
        Authority Add(Authority entity);
        void Update(Authority entity);
        void Delete(Authority entitiy);
        List<Authority> GetAll();
        Authority Get(int id);
    }
}
