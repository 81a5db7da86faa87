/*
 * Declares the mold contract with add, update, delete and filtered listing; Get is overloaded so
 * that a mold is found by either an integer id or a string code.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IMoldService
    {
        void Add(Mold entity);

        void Update(Mold entity);

        void Delete(Mold entitiy);
        List<Mold> GetAll(Expression<Func<Mold,bool>> filter = null);
        Mold Get(int id);
        Mold Get(string code);
    }
}
