/*
 * Declares the mixture contract: Add hands back the Mixture, and a single mixture can be fetched
 * by integer id or by string code, alongside update, delete and filtered listing.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IMixtureService
    {
        Mixture Add(Mixture entity);

        void Update(Mixture entity);

        void Delete(Mixture entitiy);
        List<Mixture> GetAll(Expression<Func<Mixture,bool>> filter = null);
        Mixture Get(int id);
        Mixture GetByCode(string code);
    }
}
