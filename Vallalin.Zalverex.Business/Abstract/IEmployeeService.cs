/*
 * Declares Employee add, update, delete, id lookup and optionally filtered listing. Add here
 * returns nothing, unlike most sibling services.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IEmployeeService
    {
        void Add(Employee entity);
        void Update(Employee entity);
        void Delete(Employee entitiy);
        List<Employee> GetAll(Expression<Func<Employee, bool>> filter = null);
        Employee Get(int id);
    }
}
