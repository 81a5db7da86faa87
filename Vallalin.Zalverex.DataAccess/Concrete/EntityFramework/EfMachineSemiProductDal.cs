/*
 * Looks up the machines linked to a semi product through the machine–semi product link table, in a
 * short-lived context.
 */
using System.Collections.Generic;
using System.Linq;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
	public class EfMachineSemiProductDal : EfEntityRepositoryBase<MachineSemiProduct, ZalverexContext>, IMachineSemiProductDal
	{
		public List<Machine> GetAvaibleMachineBySmp(int smpId)
		{
			using (ZalverexContext db = new ZalverexContext())
			{
				// This is an inner join, so a link row whose machine id matches no machine is
				// dropped, and a machine linked twice is returned twice.
				return db.MachineSemiProducts.Where(x => x.SemiProductId == smpId)
					.Join(db.Machines, smch => smch.MachineId, mch => mch.Id, (smch, mch) => mch).ToList();
			}
			
		}
	}
}
