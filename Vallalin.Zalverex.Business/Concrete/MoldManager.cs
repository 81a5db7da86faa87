/*
 * Hands mold create, read, update and delete calls to IMoldDal. Get is overloaded to look a mold
 * up either by Id or by Code. Add returns nothing, unlike the mixture and sticker managers.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class MoldManager : IMoldService
    {
        private readonly IMoldDal _MoldDal;

        public MoldManager(IMoldDal MoldDal)
        {
            _MoldDal = MoldDal;
        }

        public void Add(Mold entity)
        {
            _MoldDal.Add(entity);
        }

        public void Delete(Mold entitiy)
        {
            _MoldDal.Delete(entitiy);
        }

        public Mold Get(int id)
        {
            return _MoldDal.Get(p => p.Id == id);
        }

        /// <summary>
        /// Chosen by argument type: Get(5) searches Id, while Get("5") searches Code, so callers
        /// must pass the right type.
        /// </summary>
        public Mold Get(string code)
        {
            return _MoldDal.Get(p => p.Code == code);
        }

        /// <summary>
        /// The optional filter is forwarded unchanged, including null.
        /// </summary>
        public List<Mold> GetAll(Expression<Func<Mold, bool>> filter = null)
        {
            return _MoldDal.GetList(filter);
        }

        public void Update(Mold entity)
        {
            _MoldDal.Update(entity);
        }
    }
}
