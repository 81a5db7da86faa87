/*
 * Exercises the Entity Framework data-access classes directly, without a web layer. Each test
 * makes its own rows through the Ef*Dal classes or a new Plant, then reads them back through the
 * specialised queries. The checks cover filtering, joins, ordering, paging and counts. No row is
 * deleted here, so assertions are scoped to ids or code prefixes made in the same test. The one
 * count over a whole table is checked only as a lower bound.
 */
using System.Linq;
using Vallalin.Zalverex.DataAccess.Concrete.EntityFramework;
using Vallalin.Zalverex.Entities.Models;
using Xunit;

namespace Vallalin.Zalverex.Tests
{
    public class DataAccessTests
    {
        [Fact]
        public void RepositoryBase_PagesOrderedFilteredRowsAndCountsThem()
        {
            // Molds serve here only as an entity that the shared counting and paging methods can
            // be run on.
            var dal = new EfMoldDal();
            var u = Web.U();
            // The codes are inserted as 1, 3, 2, so the ordered page below can only match if
            // sorting is really applied and not insertion order.
            foreach (var n in new[] { "1", "3", "2" })
                dal.Add(new Mold { Code = u + n, Name = n });

            // The filter on codes starting with u is expected to match exactly the three rows just
            // added.
            Assert.Equal(3, dal.RowCount(x => x.Code.StartsWith(u)));
            // Without a filter the count spans the whole table, which other tests also fill, so
            // only a lower bound holds.
            Assert.True(dal.RowCount() >= 3);
            // Sorted descending, the codes run u3, u2, u1. The expected result u2, u1 shows the
            // second argument acts as a number of rows to skip (1, dropping u3) and the third as a
            // number to take (2).
            Assert.Equal(new[] { u + "2", u + "1" }, dal.GetListForPaging("Code desc", 1, 2, x => x.Code.StartsWith(u)).Select(x => x.Code));
            // A null ordering still returns rows: skipping 0 and taking up to 10 gives all three
            // filtered rows.
            Assert.Equal(3, dal.GetListForPaging(null, 0, 10, x => x.Code.StartsWith(u)).Count);
        }

        [Fact]
        public void StopsAndWastesOfAWorkOrderProduct_CarryItsId()
        {
            // The new Plant supplies the work order product whose Id the stops and wastes below
            // point at.
            var p = new Plant();
            var stop = new EfStopTypeDal().Add(new StopType { Description = "Arıza" });
            var waste = new EfWasteTypeDal().Add(new WasteType { Description = "Çapak" });
            // Two stops and two wastes are made for the same product, so the queries have to
            // return every matching row and not just the first.
            for (var i = 1; i <= 2; i++)
            {
                new EfProductStopDal().Add(new ProductStop { WorkOrderProductId = p.Item.Id, StopTypeId = stop.Id, StopTime = i });
                new EfProductWasteDal().Add(new ProductWaste { WorkOrderProductId = p.Item.Id, WasteTypeId = waste.Id, WasteAmount = i });
            }

            // The lists must hold exactly the two rows for this product id, so GetListById filters
            // on WorkOrderProductId and takes no other product's rows.
            Assert.Equal(new[] { p.Item.Id, p.Item.Id }, new EfProductStopDal().GetListById(p.Item.Id).Select(x => x.WorkOrderProductId));
            Assert.Equal(new[] { p.Item.Id, p.Item.Id }, new EfProductWasteDal().GetListById(p.Item.Id).Select(x => x.WorkOrderProductId));
        }

        [Fact]
        public void WorkOrdersByDayShiftAndMachine_KeepToTheDayAndTreatZeroAsAny()
        {
            // Each extra order below differs from the Plant's own order in one criterion only. The
            // third AddOrder argument reappears below as PlannedAmount.
            var p = new Plant();
            var other = new EfShiftDal().Add(new Shift { Name = "B" + Web.U(), Status = "0" });
            // Same day at 20:00 but on another shift, so it may appear only when the shift filter
            // is 0.
            p.AddOrder(Plant.Day.AddHours(20), other.Id, 50, 0);
            // The Plant's shift on the next day must stay out of every day query below.
            p.AddOrder(Plant.Day.AddDays(1), p.Shift.Id, 60, 0);
            var otherMachine = new EfMachineDal().Add(new Machine { Code = "X" + Web.U().Substring(0, 5) });
            // Same day and shift but another machine, so it may appear only when the machine
            // filter is 0.
            p.AddOrder(Plant.Day, p.Shift.Id, 70, 0, otherMachine.Id);
            var dal = new EfWorkOrderDal();

            // The query time is nine hours after Plant.Day, yet the Plant's order is expected to
            // match, so only the calendar day takes part in the comparison.
            var row = Assert.Single(dal.GetListDetail(Plant.Day.AddHours(9), p.Shift.Id, p.Machine.Id));
            Assert.Equal(p.Item.Id, row.WorkOrderProductId);
            Assert.Equal(p.Machine.Code, row.MachineCode);
            Assert.Equal(p.Mold.Name, row.MoldName);
            Assert.Equal(p.Shift.Name, row.ShiftName);
            Assert.Equal(p.Product.Code, row.SemiProductCode);
            // The amounts come from the order, the monthly plan and the semi-product detail.
            // Together they show the row joins all of these: 100 planned, 80 done, 1000 for the
            // month, 800 per shift.
            Assert.Equal(100, row.PlannedAmount);
            Assert.Equal(80, row.DailyCompletedAmount);
            Assert.Equal(1000, row.MontlyPlannedAmount);
            Assert.Equal(800, row.ShiftMaxPiece);
            // Shift 0 means any shift. The Plant's order (100) and the other shift's 20:00 order
            // (50) come back in that order, while the next-day order (60) stays out.
            Assert.Equal(new[] { 100, 50 }, dal.GetListDetail(Plant.Day, 0, p.Machine.Id).Select(x => x.PlannedAmount));
            // Machine 0 means any machine. The order of these rows is not relied on, so the
            // amounts are sorted before comparing.
            Assert.Equal(new[] { 100, 70 }, dal.GetListDetail(Plant.Day, p.Shift.Id, 0).Select(x => x.PlannedAmount).OrderByDescending(x => x));
            // GetWorkOrderList covers all work orders, so only membership is checked.
            Assert.Contains(dal.GetWorkOrderList(), x => x.WorkOrderProductId == p.Item.Id && x.SemiProductName == p.Product.Name);
        }

        [Fact]
        public void PlanWorkOrders_AndProductionStatus_KeepToThePlanAndTheMonth()
        {
            var p = new Plant();
            // Same plan three days on, with 40 planned and 30 done; the test expects it to fall in
            // March 2031 with the Plant's order.
            p.AddOrder(Plant.Day.AddDays(3), p.Shift.Id, 40, 30);
            // April order on the same plan: it belongs in the plan's list but not in the March
            // status.
            p.AddOrder(new System.DateTime(2031, 4, 1), p.Shift.Id, 20, 20);
            // A second plan for the same product, with an order on the same day, machine and
            // shift; it must not leak into the first plan's list.
            var otherPlan = new EfMonthlyGeneralPlanDal().Add(new MonthlyGeneralPlan { Year = 2031, Month = 4, SemiProductId = p.Product.Id, Amount = 5 });
            new EfWorkOrderDal().Add(new WorkOrder { Date = Plant.Day, MachineId = p.Machine.Id, ShiftId = p.Shift.Id, ProductionPlanId = otherPlan.Id });

            var planOrders = new EfWorkOrderDal().GetWorkOrderDetailBySmPrdId(p.Product.Id, p.Plan.Id);
            // Only the first plan's three orders are expected, in date order: 100 on Plant.Day, 40
            // three days later, 20 in April.
            Assert.Equal(new int?[] { 100, 40, 20 }, planOrders.Select(x => x.PlannedAmount));
            Assert.All(planOrders, x => Assert.Equal(p.Machine.Name, x.MachineName));

            var march = new EfWorkOrderProductDal().GetProductionStatusOfSmPrd(2031, 3, p.Product.Id);
            // March keeps the actual amounts 80 and 30; the April order's 20 is left out by the
            // month.
            Assert.Equal(new int?[] { 80, 30 }, march.Select(x => x.ActualAmount));
            Assert.Equal(p.Shift.Name, march[0].ShiftName);
        }

        [Fact]
        public void DetailPlan_FindsTheOrderOfDayShiftMachine_OrNone()
        {
            var p = new Plant();
            var dal = new EfDetailPlanDal();

            // Looked up at 10:00 on the plan day, the result is expected to be the Plant's order
            // together with its product, mold and monthly amount.
            var plan = dal.GetPlan(p.Shift.Id, p.Machine.Id, Plant.Day.AddHours(10));
            Assert.Equal(p.Order.Id, plan.DpId);
            Assert.Equal(p.Product.Id, plan.DpSemiProductId);
            Assert.Equal(p.Mold.Code, plan.MoldCode);
            Assert.Equal(1000, plan.MGPAmount);
            Assert.Equal(p.Machine.Code, dal.GetPlanDetailByWo(p.Order.Id).MachineCode);
            // No order exists the next day for this shift and machine, and GetPlan answers with
            // null.
            Assert.Null(dal.GetPlan(p.Shift.Id, p.Machine.Id, Plant.Day.AddDays(1)));
        }

        [Fact]
        public void MonthlyPlanOfAMachine_JoinsItsWorkOrdersOnly()
        {
            var p = new Plant();
            // A second Plant adds another plan in the same month, and the filters below are
            // expected to keep its rows out.
            var other = new Plant();
            var dal = new EfMonthlyGeneralPlanDal();

            var row = Assert.Single(dal.GetMonthlyGeneralPlan(2031, 3, p.Machine.Id));
            Assert.Equal(p.Item.Id, row.WorkOrderProduct.Id);
            Assert.Equal(p.Product.Code, row.SemiProduct.Code);
            // The machine has no plan in April, so the list comes back empty rather than null.
            Assert.Empty(dal.GetMonthlyGeneralPlan(2031, 4, p.Machine.Id));
            // This overload filters by product code instead of machine id.
            Assert.Single(dal.GetMonthlyGeneralPlan(2031, 3, p.Product.Code));
            // By product id, the plan comes with its semi-product detail, whose per-shift maximum
            // is expected to be 800.
            Assert.Equal(800, dal.GetMonthlyGeneralPlanBySpId(2031, 3, p.Product.Id).SemiProductDetail.ShiftMaxPiece);
        }
    }
}
