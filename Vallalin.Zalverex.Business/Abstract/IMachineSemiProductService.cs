/*
 * Declares the contract for links between machines and semi-products. It covers add, update and
 * delete, lookup by id, and listing with an optional filter. Bulk reads and deletes are keyed by a
 * semi-product id, and GetAvaibleMachineBySmp returns Machine entities rather than link records.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IMachineSemiProductService
    {
        void Add(MachineSemiProduct entity);

        void Update(MachineSemiProduct entity);

        void Delete(MachineSemiProduct entitiy);
        List<MachineSemiProduct> GetAll(Expression<Func<MachineSemiProduct,bool>> filter = null);
        MachineSemiProduct Get(int id);
        List<MachineSemiProduct> GetAllBySemiProduct(int id);
        void DeleteAllBySemiProduct(int id);
        List<Machine> GetAvaibleMachineBySmp(int semiProductId);
    }
}
