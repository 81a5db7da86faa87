/*
 * Hands shift create, read, update and delete calls to IShiftDal unchanged, with no checks of its
 * own. Add returns nothing to the caller.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class ShiftManager : IShiftService
    {
        private readonly IShiftDal _ShiftDal;

        public ShiftManager(IShiftDal ShiftDal)
        {
            _ShiftDal = ShiftDal;
        }

        public void Add(Shift entity)
        {
            _ShiftDal.Add(entity);
        }

        public void Delete(Shift entitiy)
        {
            _ShiftDal.Delete(entitiy);
        }

        /// <summary>
        /// Looks up by Id; the result on no match is whatever IShiftDal.Get returns.
        /// </summary>
        public Shift Get(int id)
        {
            return _ShiftDal.Get(p => p.Id == id);
        }

        /// <summary>
        /// A null filter is passed through; the data layer defines the unfiltered list.
        /// </summary>
        public List<Shift> GetAll(Expression<Func<Shift, bool>> filter = null)
        {
            return _ShiftDal.GetList(filter);
        }

        public void Update(Shift entity)
        {
            _ShiftDal.Update(entity);
        }
    }
}
