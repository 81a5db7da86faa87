using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Vallalin.Zalverex.MvcWebUI.Controllers;
using Vallalin.Zalverex.DataAccess.Concrete.EntityFramework;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Controllers;
using Vallalin.Zalverex.MvcWebUI.Models.Plan;
using Xunit;

namespace Vallalin.Zalverex.Tests
{
    // J22–J24: Excel imports and plans, and the rows the Excel readers take.
    public class PlanJobTests
    {
        /// <summary>
        /// A DataController with no user whose request carries just this file.
        /// </summary>
        static DataController Data(Upload file) => Web.Get<DataController>("", null, file);

        /// <summary>
        /// A null cell is left out of the sheet, while "" writes an empty text cell.
        /// </summary>
        static object[] Row(params object[] cells) => cells;

        [Fact]
        public void J22_ExcelImports()
        {
            var u = Web.U();
            var machine = new EfMachineDal().Add(new Machine { Code = "E" + u.Substring(0, 5), Name = "Ekstrüder" });
            var data = Web.Get<DataController>();
            Web.Page(data.MoldAddData(), "Data/MoldAddData");
            Web.Page(data.MixtureAddData(), "Data/MixtureAddData");
            Web.Page(data.SemiPrdAddData(), "Data/SemiPrdAddData");
            Web.Page(data.SemiPrdDtlAddData(), "Data/SemiPrdDtlAddData");

            // The first row is a header. The data row gives code, name and description.
            Web.Page(Data(Upload.Xlsx("kaliplar.xlsx", Row("Kod", "Ad", "Açıklama"), Row("K" + u, "Kalıp", "4 gözlü"))).MoldAddFromExcel(), "Data/MoldAddFromExcel");
            var mold = new EfMoldDal().Get(x => x.Code == "K" + u);
            Assert.Equal("4 gözlü", mold.Description);

            // Under tr-TR "0,6" reads as 0.6 and is stored as a rate of 60.
            Web.Page(Data(Upload.Xlsx("karisimlar.xlsx", Row("Karışım", "Bileşen1", "Ad1", "Oran1"), Row("KR" + u, "B" + u, "Kauçuk", "0,6"))).MixtureAddFromExcel(), "Data/MixtureAddFromExcel");
            var mixture = new EfMixtureDal().Get(x => x.Code == "KR" + u);
            var component = new EfComponentDal().Get(x => x.Code == "B" + u);
            Assert.Equal("Kauçuk", component.Name);
            Assert.Equal(60, new EfMixtureFormationDal().Get(x => x.MixId == mixture.Id && x.ComponentId == component.Id).Rate);

            // Columns: code, name, four mixture codes, mold code, four rates, description. "100%"
            // is accepted as a rate.
            Web.Page(Data(Upload.Xlsx("yarimamul.xlsx", Row("Kod", "Ad", "Karışım1", "Karışım2", "Karışım3", "Karışım4", "Kalıp", "Oran1", "Oran2", "Oran3", "Oran4", "Açıklama"),
                Row("YM" + u, "Conta", "KR" + u, null, null, null, "K" + u, "100%", null, null, null, "Conta açıklama"))).SemiPrdAddFromExcel(), "Data/SemiPrdAddFromExcel");
            var product = new EfSemiProductDal().Get(x => x.Code == "YM" + u);
            Assert.Equal(new object[] { "Conta", "Conta açıklama", mold.Id }, new object[] { product.Name, product.Description, product.MoldId });
            Assert.Equal(mixture.Id, new EfSemiProductFormationDal().Get(x => x.SemiProductId == product.Id).MixtureId);

            // Columns: code, name, pieces, weight, three empty, mold cells, one empty, then
            // machine codes from J on.
            Web.Page(Data(Upload.Xlsx("ozellik.xlsx", Row("Kod", "Ad", "Adet", "Ağırlık", "", "", "", "Göz", "", "Makine1"),
                Row("YM" + u, "Conta", "800", "400", "", "", "", "4", "", machine.Code))).SemiPrdDtlAddFromExcel(), "Data/SemiPrdDtlAddFromExcel");
            var detail = new EfSemiProductDetailDal().Get(x => x.SemiProductId == product.Id);
            Assert.Equal(new object[] { 800m, 400m, 4 }, new object[] { detail.ShiftMaxPiece, detail.ShiftMaxWeight, detail.MoldCellAmount });
            Assert.Equal(machine.Id, new EfMachineSemiProductDal().Get(x => x.SemiProductId == product.Id).MachineId);

            // A file of the wrong type is refused and not kept.
            Assert.Throws<HttpException>(() => Data(new Upload("notlar.txt", new byte[] { 65 })).MoldAddFromExcel());
            // A refused file must not be left in Content, where uploads are saved.
            Assert.False(System.IO.File.Exists(System.IO.Path.Combine(Web.Root, "Content", "notlar.txt")));
        }

        [Fact]
        public void ExcelReaders_SkipHeaderAndEmptyCodes_ReuseKnownCodes_ImportADetailOnce()
        {
            var u = Web.U();
            // The first row is always skipped as a header, even when it holds a code. Rows with an
            // empty code or "0" are skipped too.
            Data(Upload.Xlsx("kaliplar.xlsx", Row("K" + u, "Başlık"), Row("K" + u + "1", "A"), Row("", "Boş"), Row("0", "Sıfır"), Row("K" + u + "2", "B"))).MoldAddFromExcel();
            Assert.Equal(new[] { "K" + u + "1", "K" + u + "2" }, new EfMoldDal().GetList(x => x.Code.StartsWith("K" + u)).Select(x => x.Code).OrderBy(x => x));

            var known = new EfComponentDal().Add(new Component { Code = "B" + u, Name = "Var olan" });
            // Components come in groups of three cells from B: code, name, rate. The empty second
            // group is skipped. An unknown code makes a new component, and a rate of "" gives 0.
            Data(Upload.Xlsx("karisimlar.xlsx", Row("Karışım"),
                Row("KR" + u, "B" + u, "Başka ad", "0,5", "", "", "", "C" + u, "Yeni", ""),
                Row("KR" + u, "B" + u, "", "0,25"))).MixtureAddFromExcel();
            // Rows that repeat a mixture code add to that one mixture.
            var mixture = Assert.Single(new EfMixtureDal().GetList(x => x.Code == "KR" + u));
            // A known component code is reused, and the other name in the sheet does not create a
            // second component.
            Assert.Single(new EfComponentDal().GetList(x => x.Code == "B" + u));
            var rates = new EfMixtureFormationDal().GetList(x => x.MixId == mixture.Id).OrderBy(x => x.Id).Select(x => new { x.ComponentId, x.Rate }).ToList();
            Assert.Equal(new[] { known.Id, new EfComponentDal().Get(x => x.Code == "C" + u).Id, known.Id }, rates.Select(x => x.ComponentId.Value));
            // The rates in formation order: "0,5" becomes 50, "" becomes 0 and "0,25" becomes 25.
            // A component repeated in a mixture gets a row of its own.
            Assert.Equal(new decimal?[] { 50, 0, 25 }, rates.Select(x => x.Rate));

            // Unknown mixture and mold codes still create the product, with no mold and no
            // mixture.
            Data(Upload.Xlsx("yarimamul.xlsx", Row("Kod"), Row("YM" + u, "Conta", "YOK" + u, null, null, null, "YOK" + u))).SemiPrdAddFromExcel();
            var product = new EfSemiProductDal().Get(x => x.Code == "YM" + u);
            Assert.Null(product.MoldId);
            Assert.Empty(new EfSemiProductFormationDal().GetList(x => x.SemiProductId == product.Id));

            var machine = new EfMachineDal().Add(new Machine { Code = "E" + u.Substring(0, 5) });
            // An unknown code creates the product with its name. Empty numbers become 0. Of the
            // machine cells only the exact code links.
            var details = Upload.Xlsx("ozellik.xlsx", Row("Kod"), Row("YD" + u, "Yeni ürün", "", "50", "", "", "", "", "", machine.Code, "KISA", "Z" + u.Substring(0, 5), machine.Code + "X"));
            Data(details).SemiPrdDtlAddFromExcel();
            // Importing the same file again adds no second detail and no second machine link.
            Data(details).SemiPrdDtlAddFromExcel();
            var created = new EfSemiProductDal().Get(x => x.Code == "YD" + u);
            Assert.Equal("Yeni ürün", created.Name);
            var createdDetail = Assert.Single(new EfSemiProductDetailDal().GetList(x => x.SemiProductId == created.Id));
            Assert.Equal(new object[] { 0m, 50m, 0 }, new object[] { createdDetail.ShiftMaxPiece, createdDetail.ShiftMaxWeight, createdDetail.MoldCellAmount });
            Assert.Equal(machine.Id, Assert.Single(new EfMachineSemiProductDal().GetList(x => x.SemiProductId == created.Id)).MachineId);
        }

        [Fact]
        public void J23_MonthlyGeneralPlan()
        {
            var p = new Plant();
            var other = new EfSemiProductDal().Add(new SemiProduct { Code = "YM" + Web.U(), Name = "Diğer" });
            var plan = Web.Get<PlanController>("", Web.Admin);
            var form = Web.Page<AcceptMontlyPlanViewModel>(plan.AcceptMonthlyPlan(), "Plan/AcceptMonthlyPlan");
            Assert.Equal("Ocak", form.MonthList[0].Name);
            Assert.Contains(form.SemiProducts, x => x.Id == p.Product.Id);

            // The cast picks the file overload. A missing file sets an error in ViewBag.
            plan.AcceptMonthlyPlan((HttpPostedFileBase)null);
            Assert.Equal("Lütfen dosya seçimi yapınız.", plan.ViewBag.Error);
            plan.AcceptMonthlyPlan(new Upload("plan.csv", new byte[] { 65 }));
            Assert.StartsWith("Dosya tipiniz yanlış", (string)plan.ViewBag.Error);
            var missing = "YOK" + Web.U();
            // An unknown code is left out of the list, and an empty amount becomes 0.
            var read = Web.Page<AcceptMontlyPlanViewModel>(plan.AcceptMonthlyPlan(Upload.Xlsx("plan.xlsx", Row("Kod", "Miktar"), Row(p.Product.Code, "1500"), Row(missing, "3"), Row(other.Code, null))), "Plan/AcceptMonthlyPlan");
            Assert.Equal(new object[] { p.Product.Id, 1500, other.Id, 0 }, read.SProductList.SelectMany(x => new object[] { x.SemiProductId, x.Amount }));

            // UploadExcel reads month and year from the query string and saves what it knows.
            var upload = Web.Json(Web.Get<PlanController>("monthId=5&yearId=2031", Web.Admin, Upload.Xlsx("plan.xlsx", Row("Kod", "Miktar"), Row(p.Product.Code, "1500"), Row(missing, "3"))).UploadExcel());
            Assert.Equal(0, (int)upload["ReturnCode"]);
            // Unknown codes still give ReturnCode 0 and are listed at the end of the message, each
            // followed by ";".
            Assert.EndsWith("Tanımsız kodlar bulunmaktadir: " + missing + ";", (string)upload["ReturnMessage"]);
            Assert.Equal(1, (int)Web.Json(Web.Get<PlanController>("monthId=5&yearId=2031", Web.Admin, new Upload("plan.txt", new byte[] { 65 })).UploadExcel())["ReturnCode"]);
            Assert.False(System.IO.File.Exists(System.IO.Path.Combine(Web.Root, "Content", "plan.txt")));
            Assert.Equal(1500, (int)Web.Json(plan.GetMonthlyPlan(2031, 5))["ResultValue"].Single(x => (int)x["SemiProduct"]["Id"] == p.Product.Id)["MonthlyGeneralPlan"]["Amount"]);

            var manual = Web.Json(plan.ManuelSemiProductAdd(other.Id, 20, 2031, 5));
            Assert.Equal(0, (int)manual["ReturnCode"]);
            // A second manual add for the same product and month gives 671.
            Assert.Equal(671, (int)Web.Json(plan.ManuelSemiProductAdd(other.Id, 30, 2031, 5))["ReturnCode"]);
            Assert.Single(Web.Json(Web.Get<SemiProductController>().SemiProductListAutoComplate(other.Code, "5", "2031")));
            // The new plan row's id sits under ResultValue.MonthlyGeneralPlan.Id.
            plan.RemoveSemiProduct((int)manual["ResultValue"]["MonthlyGeneralPlan"]["Id"]);
            Assert.Null(new EfMonthlyGeneralPlanDal().Get(x => x.SemiProductId == other.Id));
        }

        [Fact]
        public void J24_AMachinesMonthlyPlanMadeIntoWorkOrders()
        {
            var p = new Plant();
            var plan = Web.Get<PlanController>("", Web.Admin);
            Web.Page(plan.Index(), "Plan/Index");
            Web.Page(plan.DetailPlanByMachine(), "Plan/DetailPlanByMachine");
            // Without a form, the page opens on the current month.
            Assert.Equal(DateTime.Today.Month, Web.Page<MontlyPlanViewModel>(plan.MonthlyPlan(), "Plan/MonthlyPlan").SelectedMonthId);
            var march = Web.Page<MontlyPlanViewModel>(plan.MonthlyPlan(new MontlyPlanViewModel { SelectedYearId = 2031, SelectedMonthId = 3 }), "Plan/MonthlyPlan");
            // The Plant's work order on 14 March 2031 marks its machine as planned that month.
            Assert.True(march.MachineList.Single(x => x.MachineInfo.Id == p.Machine.Id).HasPlanCurrentMonth);
            // March has 31 days. Each day and shift gets a cell, with the shift shown as
            // start-finish.
            Assert.Contains(march.montlyTables, x => x.NumberOfDay == 31 && x.ShiftNo == p.Shift.Id && x.ShiftDetailInfo == "08:00:00-16:00:00");

            // Three items on 15, 16 and 17 March with amounts 300, 200 and 0.
            var items = new[] { 300, 200, 0 }.Select((amount, i) => new MontlyPlanBulkAdd { SemiProductId = p.Product.Id, Amount = amount, Date = Plant.Day.AddDays(i + 1), MachineId = p.Machine.Id, ShiftId = p.Shift.Id, ProductionPlanId = p.Plan.Id }).ToList();
            Assert.Equal("İşlem Başarıyla Tamamlandı", (string)Web.Json(plan.MonthlyPlanCreate(items, p.Machine.Id, 2031, 3)));
            // Creating the month's plan removes the work order Plant had made for that machine.
            Assert.Null(new EfWorkOrderDal().Get(x => x.Id == p.Order.Id));

            var detail = Web.Json(plan.GetMonthlyPlanDetail(p.Machine.Id, 3, 2031));
            // The item with amount 0 gives no row.
            Assert.Equal(new[] { 300, 200 }, detail["monthlyGeneralPlanList"].Select(x => (int)x["WorkOrderProduct"]["PlannedAmount"]));
            var total = detail["prdtotalist"].Single();
            // The planned total is 300 + 200 = 500.
            Assert.Equal(new[] { 500, 1000 }, new[] { (int)total["TotalPlannedProductAmount"], (int)total["Remainder"] });
            var list = Web.Json(plan.GetMonthlyPlanDetailList(p.Product.Id, p.Plan.Id));
            Assert.Equal(p.Product.Name, (string)list["semiproductName"]);
            Assert.Equal(2, list["workOrderDetailDto"].Count());
            var byProduct = Web.Json(plan.GetMonthlyPlanByPrd(new MonthlyPlanModel { SelectedYear = 2031, SelectedMonth = 3, SemiPrdId = p.Product.Id }));
            Assert.Equal(new[] { 500, p.Plan.Id, 1000 }, new[] { (int)byProduct["totalPlanId"], (int)byProduct["selectedPlanId"], (int)byProduct["remainder"] });

            plan.DeleteBeforePlan(2031, 3, p.Machine.Id);
            // DeleteBeforePlan removes the machine's plan for that month.
            Assert.Empty(Web.Json(plan.GetMonthlyPlanDetail(p.Machine.Id, 3, 2031))["monthlyGeneralPlanList"]);
        }
    }
}
