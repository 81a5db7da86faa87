/*
 * Hands mixture create, read, update and delete calls to IMixtureDal, and adds a lookup by mixture
 * code. Add returns the entity the data layer gives back, so callers can read values filled in on
 * save.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class MixtureManager : IMixtureService
    {
        private readonly IMixtureDal _MixtureDal;

        public MixtureManager(IMixtureDal MixtureDal)
        {
            _MixtureDal = MixtureDal;
        }

        public Mixture Add(Mixture entity)
        {
            return _MixtureDal.Add(entity);
        }

        public void Delete(Mixture entitiy)
        {
            _MixtureDal.Delete(entitiy);
        }

        public Mixture Get(int id)
        {
            return _MixtureDal.Get(p => p.Id == id);
        }

        /// <summary>
        /// A null filter is forwarded as is; what an unfiltered list contains is left to the data
        /// layer.
        /// </summary>
        public List<Mixture> GetAll(Expression<Func<Mixture, bool>> filter = null)
        {
            return _MixtureDal.GetList(filter);
        }

        /// <summary>
        /// Exact match on Code; with duplicate codes, which row is returned depends on
        /// IMixtureDal.Get.
        /// </summary>
        public Mixture GetByCode(string code)
        {
            return _MixtureDal.Get(p => p.Code == code);
        }

        public void Update(Mixture entity)
        {
            _MixtureDal.Update(entity);
        }
    }
}
