/*
 * Declares the contract for mixture formation records; Add returns the entity instead of void.
 * Records can be looked up by id or optional filter. Methods keyed by a mixture id either delete
 * its records or project them into MixBySemiProductDto or ComponentByMixIdDto lists.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IMixtureFormationService
    {
        MixtureFormation Add(MixtureFormation entity);

        void Update(MixtureFormation entity);

        void Delete(MixtureFormation entitiy);
        List<MixtureFormation> GetAll(Expression<Func<MixtureFormation,bool>> filter = null);
        MixtureFormation Get(int id);
        void DeleteByMixture(int mixtureId);
        List<MixBySemiProductDto> GetListByMixId(int id);
        List<ComponentByMixIdDto> GetCompListByMixId(int mixId);
    }
}
