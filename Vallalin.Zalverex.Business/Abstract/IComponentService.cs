/*
 * Declares Component add, update, delete and id lookup, a list call whose optional expression
 * filter defaults to null, and a lookup by string code.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IComponentService
    {
        Component Add(Component entity);
        void Update(Component entity);
        void Delete(Component entitiy);
        List<Component> GetAll(Expression<Func<Component, bool>> filter = null);
        Component Get(int id);


        Component GetByCode(string code);
    }
}
