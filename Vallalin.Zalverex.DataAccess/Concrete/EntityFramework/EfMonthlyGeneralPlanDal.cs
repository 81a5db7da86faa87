/*
 * Reads the monthly general plans for a year and month, each paired with its semi product, in four
 * variants. One returns all such plans, one only those whose semi product code or name contains a
 * text, and one only plans scheduled on one machine, expanded per work order product line. The
 * last returns a single plan for one semi product with a detail row. Every method opens its own
 * context and materialises the result before the context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfMonthlyGeneralPlanDal : EfEntityRepositoryBase<MonthlyGeneralPlan, ZalverexContext>,
        IMonthlyGeneralPlanDal
    {
        public List<MonthlyGeneralPlanDto> GetMonthlyGeneralPlan(int year, int month)
        {
            try
            {
                using (ZalverexContext db = new ZalverexContext())
                {
                    // Inner join, so a plan whose semi product id matches no semi product is left
                    // out. The catch block rethrows the exception unchanged.
                    return db.MonthlyGeneralPlans.Where(x => x.Month==month && x.Year == year).
                        Join(db.SemiProducts, mgp => mgp.SemiProductId, sp => sp.Id,
                            (mgp, sp) => new MonthlyGeneralPlanDto() { MonthlyGeneralPlan = mgp, SemiProduct = sp }).ToList();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
           
        }

		public List<MonthlyGeneralPlanDto> GetMonthlyGeneralPlan(int year, int month, string text)
		{
			using (ZalverexContext db = new ZalverexContext())
			{
				// The text filter is applied before the join, and a match on either code or name
				// keeps the semi product. Only plans joined to a matching semi product are
				// returned.
				return db.MonthlyGeneralPlans.Where(x => x.Month == month && x.Year == year).
					Join(db.SemiProducts.Where(x=>x.Code.Contains(text) || x.Name.Contains(text)), mgp => mgp.SemiProductId, sp => sp.Id,
						(mgp, sp) => new MonthlyGeneralPlanDto() { MonthlyGeneralPlan = mgp, SemiProduct = sp }).ToList();
			}
		}

		public List<MonthlyGeneralPlanDto> GetMonthlyGeneralPlan(int year, int month, int machineId)
		{
			using (ZalverexContext db = new ZalverexContext())
			{
				// Yields one DTO per work order product line, so a plan repeats once per line it
				// has on this machine. Plans with no work order on the machine, and work orders
				// with no product lines, are excluded. Rows are ordered by date, shift, then line
				// id.
				var plans = from mgp in db.MonthlyGeneralPlans.Where(x => x.Month == month && x.Year == year)
							join sp in db.SemiProducts on mgp.SemiProductId equals sp.Id
							join wo in db.WorkOrders.Where(x => x.MachineId == machineId) on (int?)mgp.Id equals wo.ProductionPlanId
							join wop in db.WorkOrderProducts on wo.Id equals wop.WorkOrderId
							orderby wo.Date, wo.ShiftId, wop.Id
							select new MonthlyGeneralPlanDto() { MonthlyGeneralPlan = mgp, SemiProduct = sp, WorkOrder = wo, WorkOrderProduct = wop };
				return plans.ToList();
			}
		}

		public MonthlyGeneralPlanDto GetMonthlyGeneralPlanBySpId(int year, int month, int semiPrdId)
        {
            using (var db = new ZalverexContext())
            {
                // The left join to semi product details keeps a plan that has no detail row, with
                // a null SemiProductDetail. When there are several detail rows, FirstOrDefault
                // keeps one of them, and no ordering decides which.
                var plans = db.MonthlyGeneralPlans.Where(x => x.Month == month && x.Year == year && x.SemiProductId==semiPrdId).
                    Join(db.SemiProducts, mgp => mgp.SemiProductId, sp => sp.Id,
                        (mgp, sp) => new { mgp, sp }).SelectMany(payload =>
                            db.SemiProductDetails.Where(x => x.SemiProductId == semiPrdId).DefaultIfEmpty(),
                        (payload, spd) => new MonthlyGeneralPlanDto() { MonthlyGeneralPlan = payload.mgp, SemiProduct = payload.sp, SemiProductDetail = spd });
                return plans.FirstOrDefault();
            }
           
        }
    }
}
