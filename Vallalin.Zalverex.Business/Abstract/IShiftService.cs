/*
 * Declares the shift contract, where Add returns nothing, alongside update, delete, lookup by id,
 * and optional filtered listing.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IShiftService
    {
        void Add(Shift entity);

        void Update(Shift entity);

        void Delete(Shift entitiy);
        List<Shift> GetAll(Expression<Func<Shift,bool>> filter = null);
        Shift Get(int id);
    }
}
