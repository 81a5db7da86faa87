/*
 * Declares the machine contract: add, update and delete a Machine, list machines with an optional
 * filter expression, and fetch one by integer id or by string machine code.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IMachineService
    {
        void Add(Machine entity);

        void Update(Machine entity);

        void Delete(Machine entitiy);
        List<Machine> GetAll(Expression<Func<Machine,bool>> filter = null);
        Machine Get(int id);
        Machine GetByMachineCode(string mCode);
    }
}
