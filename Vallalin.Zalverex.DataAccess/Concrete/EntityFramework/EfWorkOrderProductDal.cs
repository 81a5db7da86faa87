/*
 * Lists one semi product's work-order product rows for a calendar month, joined to their work
 * order, semi product, machine and shift, ordered by date, shift and row id; the method opens and
 * disposes its own context and materializes with ToList before leaving it.
 */
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfWorkOrderProductDal : EfEntityRepositoryBase<WorkOrderProduct, ZalverexContext>, IWorkOrderProductDal
    {
        public EfWorkOrderProductDal()
        {
        }

        public List<WorkOrderDetailDto> GetProductionStatusOfSmPrd(int year, int month, int smId)
        {
            // Month window is half-open, from the first day inclusive to the first of the next
            // month exclusive; for month 12 AddMonths rolls into January of the next year, and a
            // month outside 1 to 12 makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            var startDate = new DateTime(year, month, 1);
            var finishDate = startDate.AddMonths(1);
            using (var db = new ZalverexContext())
            {
                // Inner joins drop product rows whose work order falls outside the month or whose
                // semi product is missing; machine and shift are left joins, so their names may be
                // null.
                return (from wop in db.WorkOrderProducts.Where(x => x.SemiProductId == smId)
                        join wo in db.WorkOrders.Where(x => x.Date >= startDate && x.Date < finishDate) on wop.WorkOrderId equals wo.Id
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
    }
}
