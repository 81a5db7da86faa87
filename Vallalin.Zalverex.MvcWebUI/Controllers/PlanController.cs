/*
 * Serves the monthly production planning pages and their JSON endpoints. It builds a day-by-shift
 * grid with month and year pickers and per-machine plan flags. It imports semi-product codes and
 * amounts from uploaded Excel sheets into monthly general plans, and rewrites a machine's work
 * orders and work-order products for a month. It also sums planned and actual amounts against each
 * plan. MonthlyPlanCreate calls DeleteBeforePlan first, so a resubmitted month replaces the
 * machine's earlier work orders. UploadExcel, GetMonthlyPlan and GetMonthlyPlanByPrd share one
 * ServiceResult field that each clears before use.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models;
using Vallalin.Zalverex.MvcWebUI.Models.Plan;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    /// <summary>
    /// Plan Bilgileriyle ilgili tüm operasyonlar burada yapılacaktır.
    /// </summary>
    [Authorize]
    public class PlanController : Controller
    {
        /// <summary>
        /// Service dependencies, each assigned once in the constructor; every data read and write
        /// in the actions goes through one of them.
        /// </summary>
        private ISemiProductService _semiProductService;
        private IMonthlyGeneralPlanService _monthlyGeneralPlanService;
        private IShiftService _shiftService;
        private IMachineService _machineService;
        private IDetailPlanService _detailPlanService;
        private IWorkOrderService _workOrderService;
        private IWorkOrderProductService _workOrderProductService;

        /// <summary>
        /// One result object per controller instance. UploadExcel, GetMonthlyPlan and
        /// GetMonthlyPlanByPrd call Clear on it first, so values from an earlier call on the same
        /// instance are reset before new ones are set.
        /// </summary>
        private readonly ServiceResult _serviceResult = new ServiceResult();

        /// <summary>
        /// Dependency Injection
        /// </summary>
        /// <param name="semiProductService"></param>
        /// <param name="monthlyGeneralPlanService"></param>
        /// <param name="machineService"></param>
        /// <param name="shiftService"></param>
        /// <param name="detailPlanService"></param>
        /// <param name="workOrderService"></param>
        /// <param name="workOrderProductService"></param>
        public PlanController(
            ISemiProductService semiProductService,
            IMonthlyGeneralPlanService monthlyGeneralPlanService,
            IMachineService machineService,
            IShiftService shiftService,
            IDetailPlanService detailPlanService,
            IWorkOrderService workOrderService,
            IWorkOrderProductService workOrderProductService)
        {
            _semiProductService = semiProductService;
            _monthlyGeneralPlanService = monthlyGeneralPlanService;
            _machineService = machineService;
            _shiftService = shiftService;
            _detailPlanService = detailPlanService;

            _workOrderService = workOrderService;
            _workOrderProductService = workOrderProductService;
        }
        /// <summary>
        /// Anasayfa sadece idare için gerekli bilgileri sunmaktadır.
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Montly Plan Bilgileri 
        /// </summary>
        /// <returns></returns>
        public ActionResult MonthlyPlan()
        {
            // DateTime.DaysInMonth accounts for leap years, so February gives 29 in a leap year
            // and 28 otherwise; this count decides how many day blocks the grid gets.
            int dayCount = DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month);
            MontlyPlanViewModel model = new MontlyPlanViewModel();

            model.montlyTables = new List<MontlyTable>();
            // Only shifts whose Status string equals "1" take part. The grid gets one row per day
            // per such shift, ordered day first, so 30 days with 3 active shifts give 90 rows.
            model.ShiftInfo = _shiftService.GetAll(x => x.Status == "1");

            // MachineList2 holds the bare machine entities, while MachineList further down wraps
            // each machine with its plan flag; GetAll is called separately for each.
            model.MachineList2 = _machineService.GetAll();
            for (int i = 1; i <= dayCount; i++)
            {
                foreach (var shift in model.ShiftInfo)
                {
                    // ShiftDetailInfo joins start and finish time with a hyphen, each formatted by
                    // its own ToString.
                    model.montlyTables.Add(new MontlyTable()
                    {
                        NumberOfDay = i,
                        ShiftNo = shift.Id,
                        ShiftName = shift.Name,
                        ShiftDetailInfo = shift.StartTime+"-"+ shift.FinishTime

                    });
                }
            }

            // Month names come from the tr-TR culture. MonthNames has 13 entries, the last one
            // empty, so the loop stops after 12; Id is one-based, so Id 1 is the first month.
            var cultureInfo = CultureInfo.GetCultureInfo("tr-TR");
            var dateTimeFormat = cultureInfo.DateTimeFormat;

            model.MonthList = new List<Month>();
            model.YearList = new List<int>();
            for (var i = 0; i < 12; i++)
            {
                model.MonthList.Add(new Month
                {
                    Id = i + 1,
                    Name = dateTimeFormat.MonthNames[i]
                });
            }
            int currentYear = DateTime.Today.Year;

            // The year picker always offers three years centred on today's year, for example Y-1,
            // Y and Y+1.
            model.YearList.Add(currentYear - 1);
            model.YearList.Add(currentYear);
            model.YearList.Add(currentYear + 1);
            // The page opens on today's month and year, and the plan flags below are computed for
            // that same selection.
            model.SelectedYearId = currentYear;
            model.SelectedMonthId = DateTime.Today.Month;

            var machineList = _machineService.GetAll();
            model.MachineList = new List<MachineListInfo>();
            foreach (var machine in machineList)
            {
                MachineListInfo machineListInfo = new MachineListInfo();
                machineListInfo.MachineInfo = machine;
                // One detail-plan check per machine, telling the view whether that machine already
                // has a detail plan in the selected month and year.
                machineListInfo.HasPlanCurrentMonth = _detailPlanService.CheckDtPlanByMachineId(model.SelectedMonthId, model.SelectedYearId, machine.Id);
                model.MachineList.Add(machineListInfo);
            }

            return View(model);
        }

        /// <summary>
        /// Montly Plan Bilgileri Filtre
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult MonthlyPlan(MontlyPlanViewModel model)
        {
            // The posted year and month drive the grid size. DaysInMonth throws
            // ArgumentOutOfRangeException when the month is outside 1 to 12 or the year outside 1
            // to 9999.
            int dayCount = DateTime.DaysInMonth(model.SelectedYearId, model.SelectedMonthId);
            // Shifts, grid, pickers and machine list are rebuilt from the services rather than
            // taken from the posted model.
            model.ShiftInfo = _shiftService.GetAll(x => x.Status == "1");


            model.montlyTables = new List<MontlyTable>();
            for (int i = 1; i <= dayCount; i++)
            {
                foreach (var shift in model.ShiftInfo)
                {
                    model.montlyTables.Add(new MontlyTable()
                    {
                        NumberOfDay = i,
                        ShiftNo = shift.Id,
                        ShiftName = shift.Name,
                        ShiftDetailInfo = shift.StartTime + "-" + shift.FinishTime

                    });
                }
            }

            var cultureInfo = CultureInfo.GetCultureInfo("tr-TR");
            var dateTimeFormat = cultureInfo.DateTimeFormat;

            model.MonthList = new List<Month>();
            model.YearList = new List<int>();
            for (var i = 0; i < 12; i++)
            {
                model.MonthList.Add(new Month
                {
                    Id = i + 1,
                    Name = dateTimeFormat.MonthNames[i]
                });
            }
            // Unlike the GET action, SelectedYearId and SelectedMonthId keep the posted values, so
            // the view shows the user's choice. The year list is still centred on today's year.
            int currentYear = DateTime.Today.Year;

            model.YearList.Add(currentYear - 1);
            model.YearList.Add(currentYear);
            model.YearList.Add(currentYear + 1);

            var machineList = _machineService.GetAll();
            model.MachineList = new List<MachineListInfo>();
            foreach (var machine in machineList)
            {
                MachineListInfo machineListInfo = new MachineListInfo();
                machineListInfo.MachineInfo = machine;
                // Plan flags are computed for the posted month and year, not for today's.
                machineListInfo.HasPlanCurrentMonth = _detailPlanService.CheckDtPlanByMachineId(model.SelectedMonthId, model.SelectedYearId, machine.Id);
                model.MachineList.Add(machineListInfo);
            }

            return View(model);
        }

        /// <summary>
        /// Montly Plan Bilgilerini Toplu Aktarma
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public JsonResult MonthlyPlanCreate(List<MontlyPlanBulkAdd> model, int machineId, int year, int month)
        {

            // Work orders already linked to this machine's plans for the year and month are
            // deleted first, so submitting the same month twice replaces rather than duplicates.
            // Deletion uses the machineId parameter, while each new work order takes MachineId
            // from its own item.
            DeleteBeforePlan(year, month, machineId); // Eski planı siler
            var dataWorkOrderAdd = new Vallalin.Zalverex.Entities.Models.WorkOrder();
            // CreateUserId is read from this identity, so the signed-in identity must be the
            // custom Identity type; with any other type the as cast yields null.
            var user = User.Identity as Vallalin.Core.CrossCuttingConcerns.Security.Identity;
            foreach (var item in model)
            {
                // Grid cells with no semi-product (id 0) or a zero or negative amount are skipped
                // and create no work order.
                if (item.SemiProductId != 0 && item.Amount > 0)
                {
                    // A fresh WorkOrder is built for every kept item, so two items with the same
                    // date, machine and shift still produce two separate work orders.
                    dataWorkOrderAdd = new Vallalin.Zalverex.Entities.Models.WorkOrder();
                    dataWorkOrderAdd.Date = item.Date;
                    dataWorkOrderAdd.MachineId = item.MachineId;
                    dataWorkOrderAdd.ShiftId = item.ShiftId;
                    dataWorkOrderAdd.CreatedOn = DateTime.Now;
                    dataWorkOrderAdd.CreateUserId = user.UserId;
                    dataWorkOrderAdd.ProductionPlanId = item.ProductionPlanId;
                    // The entity returned by Add supplies the Id that links the product row below.
                    var dataWO = _workOrderService.Add(dataWorkOrderAdd);

                    
                    // If a product row already exists for this work order and semi-product, it
                    // gets the new planned amount; otherwise a new row is created with the amount
                    // and creator.
                    var woPrd = _workOrderProductService.GetList(p=>p.WorkOrderId==dataWO.Id && p.SemiProductId==item.SemiProductId).FirstOrDefault();
                    if (woPrd == null)
                    {
                        var dataWoPrd = new Vallalin.Zalverex.Entities.Models.WorkOrderProduct();

                        dataWoPrd.WorkOrderId = dataWO.Id;
                        dataWoPrd.SemiProductId = item.SemiProductId;
                        dataWoPrd.PlannedAmount = item.Amount;
                        dataWoPrd.CreateDate = DateTime.Now;
                        dataWoPrd.CreateUserId = user.UserId;
                        _workOrderProductService.Add(dataWoPrd);
                    }
                    else
                    {
                        woPrd.PlannedAmount = item.Amount;
                        _workOrderProductService.Update(woPrd);
                    }
                }
            }
            // The reply is a fixed success message; no per-item outcome is sent back.
            return Json("İşlem Başarıyla Tamamlandı");
        }


        public ActionResult DetailPlanByMachine()
        {
            return View();
        }

        [HttpGet]
        public ActionResult AcceptMonthlyPlan()
        {
            // Builds the same month and year pickers as MonthlyPlan, selects today's month and
            // year, and adds every semi-product for the view.
            var cultureInfo = CultureInfo.GetCultureInfo("tr-TR");
            var dateTimeFormat = cultureInfo.DateTimeFormat;

            AcceptMontlyPlanViewModel model = new AcceptMontlyPlanViewModel();
            model.MonthList = new List<Month>();
            model.YearList = new List<int>();
            for (var i = 0; i < 12; i++)
            {
                model.MonthList.Add(new Month
                {
                    Id = i + 1,
                    Name = dateTimeFormat.MonthNames[i]
                });
            }

            int currentYear = DateTime.Today.Year;

            model.YearList.Add(currentYear - 1);
            model.YearList.Add(currentYear);
            model.YearList.Add(currentYear + 1);
            model.SelectedYearId = currentYear;
            model.SelectedMonthId = DateTime.Today.Month;
            model.SemiProducts = _semiProductService.GetAll();
            return View(model);
        }

        [HttpPost]
        public ActionResult AcceptMonthlyPlan(HttpPostedFileBase excelFile)
        {
            // A missing or zero-length upload returns the view with an error message in
            // ViewBag.Error and no model.
            if (excelFile == null || excelFile.ContentLength == 0)
            {
                ViewBag.Error = "Lütfen dosya seçimi yapınız.";
                return View();
            }
            else
            {
                // The check is on the end of the file name and is case-sensitive, so a name ending
                // in "XLSX" falls into the error branch.
                if (excelFile.FileName.EndsWith("xls") || excelFile.FileName.EndsWith("xlsx"))
                {
                    // Only the file-name part is kept, so the upload lands directly under
                    // ~/Content. An existing file with the same name is deleted and replaced
                    // before saving.
                    string path = Server.MapPath("~/Content/" + Path.GetFileName(excelFile.FileName));
                    if (System.IO.File.Exists(path))
                        System.IO.File.Delete(path);


                    excelFile.SaveAs(path);

                    //Read from excel file
                    Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                    try
                    {
                        Workbook wb = excelApp.Workbooks.Open(path);
                        dynamic sheet = wb.ActiveSheet;
                        dynamic range = sheet.UsedRange;

                        AcceptMontlyPlanViewModel model = new AcceptMontlyPlanViewModel();

                        model.SProductList = new List<SemiProductDto>();

                        // Row 1 is treated as a header. Cells on UsedRange are indexed relative to
                        // that range, so column 1 is the first used column and column 2 holds the
                        // amount.
                        for (int row = 2; row <= range.Rows.Count; row++)
                        {
                            SemiProductDto semiProductDto = new SemiProductDto();

                            semiProductDto.Code = Convert.ToString((range.Cells[row, 1] as Microsoft.Office.Interop.Excel.Range).Text);
                            object value = (range.Cells[row, 2] as Microsoft.Office.Interop.Excel.Range).Text;

                            // The amount is parsed from the cell's displayed Text. Blank or
                            // non-integer text becomes 0; for example "1.250" or "1,250" fails
                            // int.TryParse with default styles and yields 0.
                            semiProductDto.Amount = int.TryParse(Convert.ToString(value), out int amount) ? amount : 0;
                            var spData = _semiProductService.GetByCode(semiProductDto.Code);
                            // Rows whose code is not found are dropped silently; this action
                            // reports nothing about them.
                            if (spData == null) continue;
                            // Code, name, description and id are replaced with the stored
                            // semi-product's values.
                            semiProductDto.Code = spData.Code;
                            semiProductDto.Description = spData.Description;
                            semiProductDto.Name = spData.Name;
                            semiProductDto.SemiProductId = spData.Id;

                            model.SProductList.Add(semiProductDto);
                        }

                        // Matched rows only go to the view here; unlike UploadExcel, this action
                        // saves no plan.
                        return View(model);
                    }
                    finally
                    {
                        excelApp.Quit();
                    }
                }
                else
                {
                    ViewBag.Error = "Dosya tipiniz yanlış, lütfen '.xls' yada '.xlsx' uzantılı dosya yükleyiniz.";
                    return View();
                }
            }
        }

        [HttpPost]
        public JsonResult UploadExcel()
        {
            // Resets the shared result before this upload fills it.
            _serviceResult.Clear();
            try
            {
                // Before opening any file, the first running process named EXCEL is killed; the
                // break stops after one match.
                Process[] processlist = Process.GetProcesses();
                foreach (Process theprocess in processlist)
                {
                    if (theprocess.ProcessName.Equals("EXCEL"))
                    {
                        theprocess.Kill();
                        break;
                    }
                }
                // Uploaded files are handled one after another, and each sets _serviceResult, so
                // the JSON reflects the last file processed.
                for (int iFileCounter = 0; iFileCounter < Request.Files.Count; iFileCounter++)
                {
                    string errorParams = "";
                    var excelFile = Request.Files[iFileCounter];

                    // Month and year come from request parameters (form or query string).
                    // Convert.ToInt16 turns a missing value into 0 and throws FormatException on
                    // non-numeric text, which the outer catch reports.
                    string monthId = HttpContext.Request.Params.Get("monthId");
                    string yearId = HttpContext.Request.Params.Get("yearId");

                    // A wrong extension throws HttpException 400. The outer catch turns it into
                    // ReturnCode 1, and any remaining files are not processed.
                    if (!excelFile.FileName.EndsWith("xls") && !excelFile.FileName.EndsWith("xlsx"))
                        throw new HttpException(400, "Dosya tipiniz yanlış, lütfen '.xls' yada '.xlsx' uzantılı dosya yükleyiniz.");
                    string path = Server.MapPath("~/Content/" + Path.GetFileName(excelFile.FileName));
                    if (System.IO.File.Exists(path))
                        System.IO.File.Delete(path);

                    excelFile.SaveAs(path);

                    Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                    try
                    {
                        Workbook wb = excelApp.Workbooks.Open(path);
                        dynamic sheet = wb.ActiveSheet;
                        dynamic range = sheet.UsedRange;

                        AcceptMontlyPlanViewModel model = new AcceptMontlyPlanViewModel();

                        model.SProductList = new List<SemiProductDto>();

                        for (int row = 2; row <= range.Rows.Count; row++)
                        {
                            SemiProductDto semiProductDto = new SemiProductDto();

                            semiProductDto.Code = Convert.ToString((range.Cells[row, 1] as Microsoft.Office.Interop.Excel.Range).Text);
                            // Rows with a blank code are skipped entirely and are not listed as
                            // unknown codes.
                            if (semiProductDto.Code != string.Empty)
                            {
                                dynamic value = (range.Cells[row, 2] as Microsoft.Office.Interop.Excel.Range).Text;
                                if (value == null)
                                {
                                    value = 0;
                                }
                                // Text that parses as an integer becomes the amount; anything else
                                // gives 0.
                                int result = 0;
                                if (int.TryParse(value, out result))
                                {
                                    semiProductDto.Amount = Convert.ToInt32(value);

                                }
                                else
                                {
                                    semiProductDto.Amount = 0;
                                }
                                // Codes found in the semi-product table are saved. Unknown codes
                                // are collected with a trailing semicolon each, so unknown A1 and
                                // B2 give "A1;B2;".
                                var spData = _semiProductService.GetByCode(semiProductDto.Code);

                                if (spData != null)
                                {
                                    semiProductDto.Code = spData.Code;
                                    semiProductDto.Description = spData.Description;
                                    semiProductDto.Name = spData.Name;
                                    semiProductDto.SemiProductId = spData.Id;

                                    model.SProductList.Add(semiProductDto);

                                    // One AddMonthlyGeneralPlan call per matched row, so a code
                                    // listed twice in the sheet leads to two calls for the same
                                    // month and year.
                                    _monthlyGeneralPlanService.AddMonthlyGeneralPlan(new Vallalin.Zalverex.Entities.Models.MonthlyGeneralPlan
                                    {
                                        SemiProductId = semiProductDto.SemiProductId,
                                        Month = Convert.ToInt16(monthId),
                                        Year = Convert.ToInt16(yearId),
                                        Amount = semiProductDto.Amount
                                    });
                                }
                                else
                                {
                                    errorParams = errorParams + semiProductDto.Code + ";";
                                }
                            }

                        }
                        // The success message gets the list of unknown codes appended when there
                        // are any.
                        string errorMess = "";
                        if (errorParams.Length > 0)
                        {
                            errorMess = "Tanımsız kodlar bulunmaktadir: " + errorParams;
                        }
                        // ResultValue holds only the matched rows, with names and ids filled from
                        // the semi-product table.
                        _serviceResult.ResultValue = model.SProductList;
                        _serviceResult.ReturnCode = 0;
                        _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı. ";
                        if (errorMess.Length > 0)
                        {
                            _serviceResult.ReturnMessage = _serviceResult.ReturnMessage + errorMess;
                        }
                    }
                    finally
                    {
                        excelApp.Quit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception (bad extension, Excel failure, conversion error) ends with
                // ReturnCode 1 and the exception text in the message. Plan rows already added
                // before the failure are not removed here.
                _serviceResult.ResultValue = "";
                _serviceResult.ReturnCode = 1;
                _serviceResult.ReturnMessage = "İşlem Hatalı Tamamlandı. " + ex;
            }

            return Json(_serviceResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// A null result from the service is reported as ReturnCode 1 with an error message. Any
        /// non-null result, including an empty list, counts as success.
        /// </summary>
        public JsonResult GetMonthlyPlan(int year, int month)
        {
            _serviceResult.Clear();
            var data = _monthlyGeneralPlanService.GetMonthlyGeneralPlan(year, month);
            if (data != null)
            {
                _serviceResult.ResultValue = data;
                _serviceResult.ReturnCode = 0;
                _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı";
            }
            else
            {
                _serviceResult.ResultValue = data;
                _serviceResult.ReturnCode = 1;
                _serviceResult.ReturnMessage = "Plan Getirmede Hata Oluştu. Sistem Yöneticisine İletiniz.";
            }
            return Json(_serviceResult, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult ManuelSemiProductAdd(int semiproductId,int amount,short year,short month)
        {

            var mgPlanDto = new MonthlyGeneralPlanDto();
            // Adds one plan row for the given semi-product, year and month. On ReturnCode 0 the
            // saved entity is wrapped in a MonthlyGeneralPlanDto before returning; on failure the
            // service result goes back unchanged.
            var result = _monthlyGeneralPlanService.Add(new Vallalin.Zalverex.Entities.Models.MonthlyGeneralPlan
            {
                SemiProductId = semiproductId,
                Amount = amount,
                Year = year,
                Month = month
            });
            if (result.ReturnCode == 0)
            {
                mgPlanDto.MonthlyGeneralPlan = result.ResultValue as MonthlyGeneralPlan;
                result.ResultValue = mgPlanDto;
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        [HttpPost]
        public ActionResult RemoveSemiProduct(int id)
        {
            // A missing id leads to no delete and Sucsess false; ErrorMessage is always empty.
            var monthlyGeneralPlan = _monthlyGeneralPlanService.Get(id);
            if(monthlyGeneralPlan!=null)
                _monthlyGeneralPlanService.Delete(monthlyGeneralPlan);

            return Json(new { Sucsess = monthlyGeneralPlan != null, ErrorMessage = "" }, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult GetMonthlyPlanDetail(int machineId, int month, int year)
        {
            // For every plan row of this machine and month, sums planned and actual amounts of the
            // work orders tied to that semi-product and plan; null amounts count as 0. Remainder
            // is the monthly plan amount minus the actual amount. Example: planned 100 and 50,
            // actual 80 and null, plan amount 200, giving total 150, actual 80 and remainder 120.
            var dataMgpSP = _monthlyGeneralPlanService.GetMonthlyGeneralPlan(year, month, machineId);
            //make  plan detail info
            List<ProductTotalyModel> productTotalyModel = new List<ProductTotalyModel>();
            //Hesapla        
            if (dataMgpSP != null)
            {
                int totalPlannedProductAmount = 0;
                int actualyAmount = 0;
                foreach (var item in dataMgpSP)
                {

                    var workOrders = _workOrderService.GetWorkOrderBySmPrdId(item.SemiProduct.Id, item.MonthlyGeneralPlan.Id);
                    if (workOrders != null)
                    {
                        // Totals are reset for each plan row so amounts never carry over from one
                        // semi-product to the next.
                        totalPlannedProductAmount = 0;
                        actualyAmount = 0;
   
                        foreach (var workOrder in workOrders)
                        {
                            totalPlannedProductAmount = totalPlannedProductAmount + (workOrder.PlannedAmount ?? 0);
                            actualyAmount = actualyAmount + (workOrder.ActualAmount ?? 0);
                        }

                        // Only the first plan row seen for a semi-product goes into the totals
                        // list; later rows for the same product are summed but discarded.
                        if (productTotalyModel.Find(x=>x.SmPrdId== item.SemiProduct.Id)==null)
                        {
                            int? totalPlanAmount = _monthlyGeneralPlanService.GetMonthlyGeneralPlanBySpId(year, month, item.SemiProduct.Id).MonthlyGeneralPlan.Amount;                         
                            // Convert.ToInt32 turns a null plan amount into 0, so the remainder
                            // then equals minus the actual amount.
                            int spTotalPlanAmount =Convert.ToInt32(totalPlanAmount) ;
                            int remainder = spTotalPlanAmount - actualyAmount;
                            
                            productTotalyModel.Add(new ProductTotalyModel
                            {
                                WorkOrderProductId = item.WorkOrderProduct.Id,
                                PlanId = item.MonthlyGeneralPlan.Id,
                                SmPrdId = item.SemiProduct.Id,
                                TotalPlannedProductAmount = totalPlannedProductAmount,
                                ActualyAmount = actualyAmount,
                                Remainder = remainder

                            });
                        }
                    }
                }
            }


            // The response carries both the raw plan rows and the computed totals. success is
            // always false and ErrorMessage always empty.
            return Json(new
            {
                success = false,
                ErrorMessage = "",
                monthlyGeneralPlanList = dataMgpSP,
                prdtotalist = productTotalyModel
            }, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult GetMonthlyPlanDetailList(int smPrdId,int plnId)
        {
            // Returns the work orders for one semi-product and plan, plus the product's name; the
            // name stays empty when the product is not found.
            var workOrderDetails = _workOrderService.GetWorkOrderBySmPrdId(smPrdId, plnId);
            var semipData = _semiProductService.Get(smPrdId);
            string smprdName = "";
            if (semipData != null)
            {
                smprdName = semipData.Name;
            }
            return Json(new
            {
                success = false,
                ErrorMessage = "",
                workOrderDetailDto = workOrderDetails,
                semiproductName=smprdName
            }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public void DeleteBeforePlan(int year, int month, int machineId)
        {
            // Besides being called from MonthlyPlanCreate, this is also reachable as a POST
            // action. For each plan row of the machine and month, it removes the linked work order
            // if that order belongs to the same machine.
            var dataMgpSP = _monthlyGeneralPlanService.GetMonthlyGeneralPlan(year, month, machineId);

            if (dataMgpSP != null && dataMgpSP.Count > 0)
            {
                foreach (var item in dataMgpSP)
                {
                    if (item.WorkOrder.MachineId != null && item.WorkOrder.MachineId == machineId)
                    {
                        //delete preivew plan
                        var dataWoPrd = _workOrderService.Get(item.WorkOrder.Id);

                        // Product rows that reference the work order are deleted before the work
                        // order itself, so none are left pointing at a removed order.
                        var woPrdList = _workOrderProductService.GetList(x => x.WorkOrderId == dataWoPrd.Id);
                        if (woPrdList.Count > 0)
                        {
                            foreach (var workOrderProduct in woPrdList)
                            {
                                _workOrderProductService.Delete(workOrderProduct);
                            }
                        }
                        _workOrderService.Delete(dataWoPrd);
                    }
                }
            }

        }

        
        [HttpGet]
        public ActionResult GetMonthlyPlanByPrd(MonthlyPlanModel monthlyplanModel)
        {
            _serviceResult.Clear();
            // selectedPlanId is 0 when the semi-product has no monthly plan for the year and
            // month; in that case every amount stays 0.
            var mgpPlanDto = _monthlyGeneralPlanService.GetMonthlyGeneralPlanBySpId(monthlyplanModel.SelectedYear, monthlyplanModel.SelectedMonth, monthlyplanModel.SemiPrdId);
            int totalPlannedAmount = 0;
            int actualyAmount = 0;
            int selectedPlanId = mgpPlanDto != null ? mgpPlanDto.MonthlyGeneralPlan.Id : 0;
            int remainder = 0;
            if (mgpPlanDto != null)
            {
                var totalPlanedList = _workOrderService.GetWorkOrderBySmPrdId(monthlyplanModel.SemiPrdId, selectedPlanId);
                if (totalPlanedList.Count > 0)
                {
                    actualyAmount = 0;
                    foreach (var item in totalPlanedList)
                    {
                        // Null actual or planned amounts count as 0 in the sums.
                        actualyAmount = actualyAmount + (item.ActualAmount ?? 0);
                        totalPlannedAmount = totalPlannedAmount + (item.PlannedAmount ?? 0);
                    }
                    // Remainder is the plan amount minus the summed actual amount. For example,
                    // plan 500 with actuals 120 and 80 gives 300; a null plan amount counts as 0.
                    int? totalPlanAmount = _monthlyGeneralPlanService.GetMonthlyGeneralPlanBySpId(monthlyplanModel.SelectedYear, monthlyplanModel.SelectedMonth, monthlyplanModel.SemiPrdId).MonthlyGeneralPlan.Amount;
                    int spTotalPlanAmount = Convert.ToInt32(totalPlanAmount);
                    remainder = spTotalPlanAmount - actualyAmount;

                    _serviceResult.ReturnCode = 0;
                    _serviceResult.ReturnMessage = "Planlanan Miktar Bulundu";
                    _serviceResult.ResultValue = totalPlanedList;
                }
                else
                {
                    _serviceResult.ReturnCode = 1;
                    _serviceResult.ReturnMessage = "Henüz Planda Kullanılmamış";
                    _serviceResult.ResultValue = 0;
                }
            }
            else
            {
                _serviceResult.ReturnCode = 1;
                _serviceResult.ReturnMessage = "Kayıt Bulunamadı";
                _serviceResult.ResultValue = 0;
            }
            // The totalPlanId key carries the summed planned amount. remainder and actualyAmount
            // stay 0 when no plan or no work orders exist.
            return Json(new
            {
                totalPlanId=totalPlannedAmount,
                monthlyplanModel.SemiPrdId,
                selectedPlanId, mgpPlanDto, actualyAmount,remainder
            }, JsonRequestBehavior.AllowGet);
        }
    }
}
