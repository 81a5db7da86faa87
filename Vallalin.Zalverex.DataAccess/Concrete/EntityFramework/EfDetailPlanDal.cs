/*
 * Loads one flattened plan detail row for a work order, chosen either by shift, machine and
 * calendar day or by work order id. Both public methods open their own context and pass a filtered
 * work-order query to the private builder, which left-joins the lookup tables and takes the first
 * row. The context is passed in because it must stay open until the builder materialises the
 * result.
 */
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;
using System;
using System.Linq;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
	public class EfDetailPlanDal : EfEntityRepositoryBase<DetailPlan, ZalverexContext>, IDetailPlanDal
	{
		public PlanDetailDto GetPlan(int shiftId, int machineId, DateTime woDate)
		{
			// The day window is half-open: a woDate of 5 March 14:30 gives start 5 March 00:00 and
			// finish 6 March 00:00, so any time on that day matches and midnight of the next day
			// does not.
			var startDate = woDate.Date;
			var finishDate = startDate.AddDays(1);
			using (var db = new ZalverexContext())
			{
				return GetPlanDetail(db, db.WorkOrders.Where(x => x.ShiftId == shiftId && x.MachineId == machineId && x.Date >= startDate && x.Date < finishDate));
			}
		}

		public PlanDetailDto GetPlanDetailByWo(int workOrderId)
		{
			using (var db = new ZalverexContext())
			{
				return GetPlanDetail(db, db.WorkOrders.Where(x => x.Id == workOrderId));
			}
		}

		private PlanDetailDto GetPlanDetail(ZalverexContext db, IQueryable<WorkOrder> workOrders)
		{
			// Every join is a left join, so a work order with no product lines or missing lookups
			// still yields a row with null fields. The orderby makes FirstOrDefault pick the
			// lowest work order id and then its lowest product line id. When no work order
			// matches, the default value comes back.
			return (from wo in workOrders
					join wop in db.WorkOrderProducts on wo.Id equals wop.WorkOrderId into wops
					from wop in wops.DefaultIfEmpty()
					join sp in db.SemiProducts on wop.SemiProductId equals sp.Id into sps
					from sp in sps.DefaultIfEmpty()
					join mld in db.Molds on sp.MoldId equals (int?)mld.Id into mlds
					from mld in mlds.DefaultIfEmpty()
					join mch in db.Machines on wo.MachineId equals (int?)mch.Id into mchs
					from mch in mchs.DefaultIfEmpty()
					join sh in db.Shifts on wo.ShiftId equals (int?)sh.Id into shs
					from sh in shs.DefaultIfEmpty()
					join usr in db.Users on wo.EmployeeId equals (int?)usr.Id into usrs
					from usr in usrs.DefaultIfEmpty()
					join mgp in db.MonthlyGeneralPlans on wo.ProductionPlanId equals (int?)mgp.Id into mgps
					from mgp in mgps.DefaultIfEmpty()
					orderby wo.Id, wop.Id
					select new PlanDetailDto
					{
						DpId = wo.Id,
						DpDate = wo.Date,
						DpMachineId = wo.MachineId,
						MachineName = mch.Name,
						MachineCode = mch.Code,
						MachinePower = mch.Power,
						DpShiftId = wo.ShiftId,
						ShiftName = sh.Name,
						ShiftStartTime = sh.StartTime,
						ShiftFinishTime = sh.FinishTime,
						DpSemiProductId = (int?)sp.Id,
						SemiProductCode = sp.Code,
						SemiProductName = sp.Name,
						SemiProductDescription = sp.Description,
						MGPAmount = mgp.Amount,
						MoldId = (int?)mld.Id ?? 0,
						MoldCode = mld.Code,
						MoldName = mld.Name,
						MoldDescription = mld.Description,
						EmployeeName = usr.FirstName,
						EmployeeSurName = usr.LastName
					}).FirstOrDefault();
		}
	}
   
}
