/*
 * Reads work orders into DTO lists with LINQ over Entity Framework. GetWorkOrderList and
 * GetListDetail differ only in the IQueryable of work orders they build; both hand it with their
 * context to GetWorkOrderListDtos, which left-joins the related tables, runs the query and then
 * computes weights in memory. GetWorkOrderDetailBySmPrdId is a separate inner-join query for one
 * semi product within one production plan. Each public method opens and disposes its own
 * ZalverexContext, so every query is materialized with ToList before the method returns.
 */
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfWorkOrderDal : EfEntityRepositoryBase<WorkOrder, ZalverexContext>, IWorkOrderDal
    {
        public EfWorkOrderDal()
        {
        }

        public List<WorkOrderListDto> GetWorkOrderList()
        {
            using (var db = new ZalverexContext())
            {
                return GetWorkOrderListDtos(db, db.WorkOrders);
            }
        }

        public List<WorkOrderListDto> GetListDetail(DateTime date, int shift, int machineId)
        {
            // Half-open window from midnight of the given day to the next midnight: any
            // time-of-day part in date is dropped, and orders stamped exactly at the next midnight
            // fall outside.
            var startDate = date.Date;
            var finishDate = startDate.AddDays(1);
            using (var db = new ZalverexContext())
            {
                var workOrders = db.WorkOrders.Where(x => x.Date >= startDate && x.Date < finishDate);
                // Zero in shift or machineId skips that filter; the added Where clauses stay on
                // the IQueryable, so they end up in the one SQL query.
                if (shift != 0)
                    workOrders = workOrders.Where(x => x.ShiftId == shift);
                if (machineId != 0)
                    workOrders = workOrders.Where(x => x.MachineId == machineId);
                return GetWorkOrderListDtos(db, workOrders);
            }
        }

        public List<WorkOrderDetailDto> GetWorkOrderDetailBySmPrdId(int smPrdId, int productionPlanId)
        {
            using (var db = new ZalverexContext())
            {
                // Work order, product row and semi product are inner-joined, so only orders of
                // this plan that have a product row for smPrdId appear, one result per such row;
                // machine and shift are left joins, leaving MachineName or ShiftName null when no
                // match exists.
                return (from wo in db.WorkOrders.Where(x => x.ProductionPlanId == productionPlanId)
                        join wop in db.WorkOrderProducts.Where(x => x.SemiProductId == smPrdId) on wo.Id equals wop.WorkOrderId
                        join sp in db.SemiProducts on wop.SemiProductId equals sp.Id
                        join mch in db.Machines on wo.MachineId equals (int?)mch.Id into mchs
                        from mch in mchs.DefaultIfEmpty()
                        join sh in db.Shifts on wo.ShiftId equals (int?)sh.Id into shs
                        from sh in shs.DefaultIfEmpty()
                        orderby wo.Date, wo.ShiftId, wop.Id
                        select new WorkOrderDetailDto
                        {
                            WorkOrderId = wo.Id,
                            WorkOrderProductId = wop.Id,
                            SemiProductId = wop.SemiProductId,
                            PlannedAmount = wop.PlannedAmount,
                            ActualAmount = wop.ActualAmount,
                            WasteAmount = wop.WasteAmount,
                            MachineId = wo.MachineId,
                            MachineName = mch.Name,
                            SemiProductName = sp.Name,
                            ShiftId = wo.ShiftId,
                            ShiftName = sh.Name,
                            WoDate = wo.Date,
                            StopTime = wop.StopTime
                        }).ToList();
            }
        }

        /// <summary>
        /// Every join is a left join from the work orders, so an order with no product rows still
        /// yields one row with zeroed product fields, while an order with several product rows
        /// yields one row each. The join to SemiProductDetails likewise gives one row per matching
        /// detail.
        /// </summary>
        private List<WorkOrderListDto> GetWorkOrderListDtos(ZalverexContext db, IQueryable<WorkOrder> workOrders)
        {
            var list = (from wo in workOrders
                        join wop in db.WorkOrderProducts on wo.Id equals wop.WorkOrderId into wops
                        from wop in wops.DefaultIfEmpty()
                        join sp in db.SemiProducts on wop.SemiProductId equals sp.Id into sps
                        from sp in sps.DefaultIfEmpty()
                        join spd in db.SemiProductDetails on (int?)sp.Id equals spd.SemiProductId into spds
                        from spd in spds.DefaultIfEmpty()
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
                        orderby wo.Date, wo.ShiftId, wo.MachineId, wo.Id, wop.Id
                        select new WorkOrderListDto
                        {
                            // Left-joined rows may be null, so value-type columns are cast to int?
                            // and defaulted with ?? 0; reference columns such as names simply come
                            // back null.
                            WorkOrderId = wo.Id,
                            EmployeeId = wo.EmployeeId ?? 0,
                            EmployeeName = usr.FirstName,
                            EmployeeSurName = usr.LastName,
                            MachineCode = mch.Code,
                            MachineName = mch.Name,
                            MoldName = mld.Name,
                            ShiftName = sh.Name,
                            PlannedDate = wo.Date,
                            WorkOrderProductId = (int?)wop.Id ?? 0,
                            SemiProductId = (int?)sp.Id ?? 0,
                            SemiProductCode = sp.Code,
                            SemiProductName = sp.Name,
                            PlannedAmount = (int?)wop.PlannedAmount ?? 0,
                            DailyCompletedAmount = (int?)wop.ActualAmount ?? 0,
                            ShiftMaxPiece = spd.ShiftMaxPiece ?? 0,
                            ShiftMaxWeight = spd.ShiftMaxWeight ?? 0,
                            MontlyPlannedAmount = mgp.Amount ?? 0,
                            WasteAmount = (int?)wop.WasteAmount ?? 0,
                            StopTime = (int?)wop.StopTime ?? 0,
                            WasteTypeId = (int?)wop.WasteTypeId ?? 0,
                            StopTypeId = (int?)wop.StopTypeId ?? 0
                        }).ToList();

            // Runs in memory after ToList. Rows whose AmoundWeightRate is zero or less are
            // skipped, which avoids dividing by zero and leaves DailyCompletedWeight as the DTO
            // holds it; otherwise the quotient is truncated by the int cast, e.g. 250 pieces at a
            // rate of 4 give 62.
            foreach (var item in list)
            {
                if (item.AmoundWeightRate > 0)
                    item.DailyCompletedWeight = (int)(item.DailyCompletedAmount / item.AmoundWeightRate);
            }

            return list;
        }
    }
}
