/*
 * Hands machine create, read, update and delete calls to IMachineDal, and adds a lookup by machine
 * code. Add returns nothing, so callers do not get the stored entity back from this class.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class MachineManager : IMachineService
    {
        private readonly IMachineDal _machineDal;

        public MachineManager(IMachineDal machineDal)
        {
            _machineDal = machineDal;
        }

        public void Add(Machine entity)
        {
            _machineDal.Add(entity);
        }

        public void Delete(Machine entitiy)
        {
            _machineDal.Delete(entitiy);
        }

        public Machine Get(int id)
        {
            return _machineDal.Get(p => p.Id == id);
        }

        /// <summary>
        /// A null filter is passed straight through; the data layer decides what an unfiltered list
        /// contains.
        /// </summary>
        public List<Machine> GetAll(Expression<Func<Machine, bool>> filter = null)
        {
            return _machineDal.GetList(filter);
        }

        /// <summary>
        /// Matches Code by exact equality; which machine comes back when codes repeat is decided by
        /// IMachineDal.Get.
        /// </summary>
        public Machine GetByMachineCode(string mCode)
        {
            return _machineDal.Get(p => p.Code == mCode);
        }

        public void Update(Machine entity)
        {
            _machineDal.Update(entity);
        }
    }
}
