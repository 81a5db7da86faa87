/*
 * Declares Currency add, update, delete and id lookup, plus a list call taking an optional
 * expression filter that is null by default.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ICurrencyService
    {
        Currency Add(Currency entity);
        void Update(Currency entity);
        void Delete(Currency entitiy);
        List<Currency> GetAll(Expression<Func<Currency, bool>> filter = null);
        Currency Get(int id);
    }
}
