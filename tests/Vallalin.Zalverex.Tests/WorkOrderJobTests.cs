/*
 * Drives WorkOrderController, ProductController and SupportController through Web.Get, usually
 * starting from fresh Plant rows. Each fact checks that the view file exists, then checks the
 * models, JSON payloads and rows saved through the EF data-access classes. PDF actions are judged
 * by their first four bytes and by the print-page paths recorded in Pages.Asked. The database and
 * Pages.Asked are shared across tests, so assertions filter by ids created in the same test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using Vallalin.Zalverex.MvcWebUI.Controllers;
using Vallalin.Zalverex.DataAccess.Concrete.EntityFramework;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Controllers;
using Vallalin.Zalverex.MvcWebUI.Models.WorkOrder;
using Xunit;

namespace Vallalin.Zalverex.Tests
{
    // J25–J32: work orders, their prints, stickers and QR codes; the products and support pages.
    public class WorkOrderJobTests
    {
        /// <summary>
        /// A new controller signed in as Admin; a test that keeps one instance keeps its context
        /// for all calls.
        /// </summary>
        static WorkOrderController Orders() => Web.Get<WorkOrderController>("", Web.Admin);

        /// <summary>
        /// Throws ArgumentException when fewer than four bytes are given.
        /// </summary>
        static string Head(byte[] bytes) => Encoding.ASCII.GetString(bytes, 0, 4);

        /// <summary>
        /// Disposes the result's stream, so the result cannot be read again; a short read leaves
        /// zero bytes in the head.
        /// </summary>
        static string Head(FileStreamResult result)
        {
            using (var stream = result.FileStream)
            {
                var bytes = new byte[4];
                stream.Read(bytes, 0, 4);
                return Head(bytes);
            }
        }

        [Fact]
        public void J25_WorkOrderListsAndDailyResults()
        {
            var p = new Plant();
            var waste = new EfWasteTypeDal().Add(new WasteType { Description = "Çapak" });
            var stop = new EfStopTypeDal().Add(new StopType { Description = "Arıza" });
            var c = Orders();
            // The full list must include this Plant's order among rows left by earlier tests.
            Assert.Contains(Web.Page<WorkOrderIndexViewModel>(c.Index(), "WorkOrder/Index").WorkOrderListDtos, x => x.WorkOrderProductId == p.Item.Id);

            // The shift is unique to this Plant, so the day and shift filter yields exactly one
            // row.
            var daily = Web.Page<WorkOrderIndexViewModel>(c.DailyWorkOrder("14.03.2031", p.Shift.Id), "WorkOrder/DailyWorkOrder");
            // The first waste type is a placeholder entry added in front of the stored ones.
            Assert.Equal("Seçiniz", daily.WasteTypes[0].Description);
            var row = Assert.Single(daily.WorkOrderListDtos);
            row.EmployeeId = 1;
            row.DailyCompletedAmount = 95;
            row.WasteAmount = 3;
            row.StopTime = 10;
            row.WasteTypeId = waste.Id;
            row.StopTypeId = stop.Id;
            // Posting the edited model back saves it onto the work order product and then
            // redirects.
            Assert.IsType<RedirectToRouteResult>(c.DailyWorkOrder(daily));

            var item = new EfWorkOrderProductDal().Get(x => x.Id == p.Item.Id);
            // DailyCompletedAmount overwrites ActualAmount, which goes from 80 to 95.
            Assert.Equal(new[] { 95, 3, 10, waste.Id, stop.Id }, new[] { item.ActualAmount, item.WasteAmount, item.StopTime, item.WasteTypeId, item.StopTypeId });
            var listed = Assert.Single(Web.Page<WorkOrderListViewModel>(c.WorkOrderList("14.03.2031", p.Shift.Id, p.Machine.Id), "WorkOrder/WorkOrderList").WorkOrderListDtos);
            // Employee 1 is expected to be listed under the first name that Admin also carries.
            Assert.Equal(new object[] { 95, "Sistem" }, new object[] { listed.DailyCompletedAmount, listed.EmployeeName });
            Assert.Equal(95, (int)Assert.Single(Web.Json(c.GetWorkOrder(Plant.Day, p.Shift.Id)))["DailyCompletedAmount"]);
            Assert.Equal(95, (int)Assert.Single(Web.Json(c.GetProductionStatus(2031, 3, p.Product.Id))["data"])["ActualAmount"]);
        }

        [Fact]
        public void J26_AWorkOrdersDetailWasteAndStops()
        {
            var p = new Plant().Mix();
            var waste = new EfWasteTypeDal().Add(new WasteType { Description = "Çapak" + Web.U() });
            var stop = new EfStopTypeDal().Add(new StopType { Description = "Arıza" });
            var c = Orders();
            var detail = Web.Page<ViewWorkOrderDetailViewModel>(c.ViewWorkOrderDetail(p.Item.Id), "WorkOrder/ViewWorkOrderDetail");
            Assert.Equal(new object[] { p.Machine.DisplayName, p.Mold.Code, 50m, 40m }, new object[] { detail.MachineName, detail.MoldCode, detail.SemiProductByWorkOrderDto.PlanedWeight, detail.SemiProductByWorkOrderDto.CompletedWeight });
            Assert.Equal(p.Component.Code, Assert.Single(Assert.Single(detail.SemiProductByWorkOrderDto.mixBySemiProductDtos).componentByMixIdDtos).ComponentCode);

            // Two waste entries of 4 and 2 give the total of 6 checked below; the first entry's Id
            // is kept so it can be removed.
            var first = (int)Assert.Single(Web.Json(c.AddWasteAmount(p.Item.Id, 4, waste.Id))["data"])["Id"];
            c.AddWasteAmount(p.Item.Id, 2, waste.Id);
            Assert.Equal(15, (int)Assert.Single(Web.Json(c.AddStoppedTimeAmount(p.Item.Id, 15, stop.Id))["data"])["Value"]);
            detail = Web.Page<ViewWorkOrderDetailViewModel>(c.ViewWorkOrderDetail(p.Item.Id), "WorkOrder/ViewWorkOrderDetail");
            Assert.Equal(new[] { 6, 15 }, new[] { detail.TotalWasteAmount, detail.TotalStoppedTime });
            Assert.Equal(waste.Description, (string)Web.Json(c.WasteList(p.Item.Id))["data"][0]["TypeName"]);
            Assert.Single(Web.Json(c.RemoveWaste(first))["data"]);
            // Removing the same id a second time yields an empty string as data, not a list.
            Assert.Equal("", (string)Web.Json(c.RemoveWaste(first))["data"]);
            Assert.Empty(Web.Json(c.RemoveStop((int)Web.Json(c.StopList(p.Item.Id))["data"][0]["Id"]))["data"]);

            var edit = Web.Page<ViewWorkOrderDetailViewModel>(c.UpdateWorkOrderDetail(p.Item.Id), "WorkOrder/UpdateWorkOrderDetail");
            Assert.Equal("Seçiniz", edit.Employees[0].FirstName);
            // CompletedAmound replaces the 95-style actual amount: 80 becomes 90.
            edit.SemiProductByWorkOrderDto.CompletedAmound = 90;
            edit.SemiProductByWorkOrderDto.WasteAmount = 5;
            edit.EmployeeId = 1;
            Assert.Equal(p.Item.Id, ((RedirectToRouteResult)c.UpdateWorkOrderDetail(edit)).RouteValues["workOrderProductId"]);
            Assert.Equal(new[] { 90, 5 }, new[] { new EfWorkOrderProductDal().Get(x => x.Id == p.Item.Id).ActualAmount, new EfWorkOrderProductDal().Get(x => x.Id == p.Item.Id).WasteAmount });
            Assert.Equal(1, new EfWorkOrderDal().Get(x => x.Id == p.Order.Id).EmployeeId);

            var operatorUser = Web.NewUser("gorev1");
            // ReturnCode 0 marks success; operator id 0 is answered with a message instead of a
            // save.
            Assert.Equal(0, (int)Web.Json(c.AssignTask(operatorUser.Id, p.Order.Id))["ReturnCode"]);
            Assert.Equal(operatorUser.Id, new EfWorkOrderDal().Get(x => x.Id == p.Order.Id).EmployeeId);
            Assert.StartsWith("Operatör", (string)Web.Json(c.AssignTask(0, p.Order.Id))["ReturnMessage"]);
            Assert.Equal(p.Product.Code, Web.Page<WorkOrderDetailViewModel>(c.WrkOrdResult(p.Order.Id), "WorkOrder/WrkOrdResult").PlanDetailDto.SemiProductCode);
            // StoppedTime arrives as hours and minutes text, 01:30, and is stored as 90 minutes,
            // while the date and machine stay as they were.
            Assert.Equal(0, (int)Web.Json(c.AddProducedResult(new WorkOrderDetailViewModel { WorkOrderId = p.Order.Id, StoppedTime = "01:30" }))["ReturnCode"]);
            var order = new EfWorkOrderDal().Get(x => x.Id == p.Order.Id);
            Assert.Equal(new object[] { TimeSpan.FromMinutes(90), Plant.Day, p.Machine.Id }, new object[] { order.StopTime, order.Date, order.MachineId });
        }

        [Fact]
        public void J27_WorkOrderFromThePlanOfADayShiftAndMachine()
        {
            var p = new Plant().Mix();
            var c = Orders();
            var form = Web.Page<AddWorkOrderViewModel>(c.Add(), "WorkOrder/Add");
            Assert.Contains(form.MachineList, x => x.Id == p.Machine.Id);
            Assert.Contains(form.UserList, x => x.Id == 1);

            var plan = Web.Json(c.GetPlanDetailForWo(new AddWorkOrderViewModel { WorkOrderDate = Plant.Day, SelectedShiftId = p.Shift.Id, SelectedMachineId = p.Machine.Id }));
            // DpId carries the work order id for that day, shift and machine; the next day has no
            // plan, so PlanDetailDto is null.
            Assert.Equal(p.Order.Id, (int)plan["PlanDetailDto"]["DpId"]);
            Assert.Equal(p.Mixture.Id, (int)Assert.Single(plan["mixBySemiProductDto"])["MixtureId"]);
            Assert.Equal(Newtonsoft.Json.Linq.JTokenType.Null, Web.Json(c.GetPlanDetailForWo(new AddWorkOrderViewModel { WorkOrderDate = Plant.Day.AddDays(1), SelectedShiftId = p.Shift.Id, SelectedMachineId = p.Machine.Id }))["PlanDetailDto"].Type);

            Web.Page(c.WrkOrdDetail(p.Order.Id), "WorkOrder/WrkOrdDetail");
            Assert.Equal(p.Product.Code, (string)Web.Json(c.GetWrkOrdDtl(p.Order.Id))["PlanDetailDto"]["SemiProductCode"]);
            Assert.Equal(p.Component.Code, (string)Assert.Single(Web.Json(c.GetWrkOrdDtl2(p.Order.Id))["componentByMixIdDtos"])["ComponentCode"]);
            Assert.Equal(60, (decimal)Assert.Single(Web.Json(c.GetComponentForMix(p.Mixture.Id)))["ComponentRate"]);
            var print = Web.Page<PrintWrkOrdDtlModel>(c.WrkOrdDetailPrint(p.Order.Id), "WorkOrder/WrkOrdDetailPrint");
            // Print codes are W followed by the work order id.
            Assert.Equal("W" + p.Order.Id, print.WorkOrderCode);
            Assert.Equal(p.Mold.Name, print.PlanDetailDto.MoldName);
            Assert.Single(print.componentByMixIdDtos);
        }

        [Fact]
        public void J28_PrintingToPdf()
        {
            var p = new Plant().Mix();
            var c = Orders();
            var page = "/WorkOrder/ViewWorkOrderDetailPrint?workOrderProductId=" + p.Item.Id;
            var print = Web.Page<ViewWorkOrderDetailViewModel>(c.ViewWorkOrderDetailPrint(p.Item.Id), "WorkOrder/ViewWorkOrderDetailPrint");
            // With 4 mold cells the print page reports a cycle time of 144.
            Assert.Equal(new object[] { "W" + p.Item.Id, 144, 4, p.Shift.Name }, new object[] { print.WorkOrderProductCode, print.CevrimZamani, print.MoldCellAmount, print.ShiftName });

            var pdf = (FileStreamResult)c.Print(p.Item.Id);
            Assert.Equal(new[] { "application/pdf", "%PDF" }, new[] { pdf.ContentType, Head(pdf) });
            var name = (string)Web.Json(c.PrintWorkOrder("14.03.2031", p.Shift.Id, p.Machine.Id))["serviceResult"]["ResultValue"];
            Assert.Equal("%PDF", Head(((FileContentResult)c.GeneratePDF(name)).FileContents));
            Assert.Equal("%PDF", Head((FileStreamResult)c.PrintFromUrl(page)));
            // The page path contains this test's item id, so only the PDF calls above can have
            // fetched it, three times in all.
            Assert.Equal(3, Pages.Asked.Count(x => x == page));

            // A detail saved without its mold cell amount still prints, with no cycle time.
            var noCells = new Plant();
            var detail = new EfSemiProductDetailDal().Get(x => x.SemiProductId == noCells.Product.Id);
            detail.MoldCellAmount = null;
            new EfSemiProductDetailDal().Update(detail);
            // With MoldCellAmount null the page still renders and reports a cycle time of 0.
            Assert.Equal(0, Web.Page<ViewWorkOrderDetailViewModel>(c.ViewWorkOrderDetailPrint(noCells.Item.Id), "WorkOrder/ViewWorkOrderDetailPrint").CevrimZamani);

            Web.Page(c.View1(), "WorkOrder/View1");
            Web.Page(c.RenderPDF(), "WorkOrder/RenderPDF");
        }

        [Fact]
        public void J29_Stickers()
        {
            var p = new Plant();
            var c = Orders();
            var form = Web.Page<CreateStickerViewModel>(c.CreateSticker(p.Item.Id), "WorkOrder/CreateSticker");
            // 80 is the actual amount; the rate 2 is 800 pieces over 400 weight, and the weight is
            // 80 divided by 2.
            Assert.Equal(new object[] { 80, 2m, 40m, p.Product.DisplayName }, new object[] { form.Amount, form.AmountWeightRate, form.Weight, form.SemiProductName });

            // Two stickers of 15 pieces, numbered 1 and 2; the returned url is a file name under
            // App_Data.
            var pdf = (string)Web.Json(c.CreateStickerManuel(p.Item.Id, 2, 15))["url"];
            Assert.Equal("%PDF", Head(File.ReadAllBytes(Path.Combine(Web.Root, "App_Data", pdf))));
            var stickers = new EfStickerDal().GetList(x => x.WorkOrderProductId == p.Item.Id).OrderBy(x => x.No).ToList();
            Assert.Equal(new[] { "1:15", "2:15" }, stickers.Select(x => x.No + ":" + x.Amount));
            Assert.Equal(2, Web.Page<CreateStickerViewModel>(c.CreateSticker(p.Item.Id), "WorkOrder/CreateSticker").Stickers.Count);

            var label = Web.Page<StickerPrintViewModel>(c.WrkOrdStickerPrint(stickers[1].Id), "WorkOrder/WrkOrdStickerPrint");
            // The second sticker's code is S2, and its weight is 15 divided by 2.
            Assert.Equal(new object[] { "S2", 7.5m, p.Machine.Name, p.Shift.Name, Plant.Day }, new object[] { label.StickerCode, label.SemiProducWeight, label.MachineName, label.ShiftName, label.Date });
        }

        [Fact]
        public void CreateStickerOto_SplitsIntoFullStickersAndTheRest_NumberingOn()
        {
            var p = new Plant();
            var c = Orders();
            // Stickers of at most 10: 25 splits into 10, 10, 5 as numbers 1 to 3, 20 into 10, 10
            // as numbers 4 and 5, and 4 into a single sticker, number 6, so numbering carries on
            // across calls.
            c.CreateStickerOto(p.Item.Id, 25, 10);
            c.CreateStickerOto(p.Item.Id, 20, 10);
            var url = (string)Web.Json(c.CreateStickerOto(p.Item.Id, 4, 10))["url"];

            var stickers = new EfStickerDal().GetList(x => x.WorkOrderProductId == p.Item.Id).OrderBy(x => x.No).ToList();
            Assert.Equal(new[] { "1:10", "2:10", "3:5", "4:10", "5:10", "6:4" }, stickers.Select(x => x.No + ":" + x.Amount));
            // The PDF renderer fetched the print page of every sticker from the listener.
            Assert.All(stickers, x => Assert.Contains("/WorkOrder/WrkOrdStickerPrint?stickerId=" + x.Id, Pages.Asked));
            Assert.True(File.Exists(Path.Combine(Web.Root, "App_Data", url)));
        }

        [Fact]
        public void J30_QrCodeOfAWorkOrder()
        {
            var png = (FileStreamResult)Orders().CreateBarcode("W123");
            Assert.Equal(new[] { "image/png", "W123.png" }, new[] { png.ContentType, png.FileDownloadName });
            using (var image = Image.FromStream(png.FileStream))
                Assert.Equal(new Size(116, 116), image.Size);
        }

        [Fact]
        public void J31_ProductsPage()
        {
            var c = Web.Get<ProductController>();
            Web.Page(c.Index(), "Product/Index");
            var list = Web.Json(c.GetProductList());
            // Five products, the first at 15.50.
            Assert.Equal(5, list.Count());
            Assert.Equal(new object[] { "Elma", 15.50m }, new object[] { (string)list[0]["ProductName"], (decimal)list[0]["Price"] });
            // The prices do not hang on the server's culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            Assert.Equal(15.50m, (decimal)Web.Json(c.GetProductList())[0]["Price"]);
        }

        [Fact]
        public void J32_SupportPages()
        {
            // Built without a user, so these pages are checked signed out, and only their view
            // files.
            var c = Web.Get<SupportController>();
            Web.Page(c.Index(), "Support/Index");
            Web.Page(c.Add(), "Support/Add");
            Web.Page(c.Update(), "Support/Update");
        }
    }
}
