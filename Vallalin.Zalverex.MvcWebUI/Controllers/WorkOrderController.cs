/*
 * Serves the web pages and JSON endpoints for production work orders. It lists them by date, shift
 * and machine, records the operator, output, waste and stop time for each work-order product,
 * prints detail sheets and stickers as PDFs, and renders QR images. Most actions load entities
 * through the injected services, fill a view model or anonymous object, and return a view, JSON, a
 * redirect or a file. PDF output is made by building absolute URLs to this controller's own print
 * views (ViewWorkOrderDetailPrint, WrkOrdStickerPrint) and handing them to the PDF manager, so
 * those views must work from the query string alone. The single ServiceResult field shapes the
 * JSON replies of AssignTask and PrintWorkOrder.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models.SemiProduct;
using Vallalin.Zalverex.MvcWebUI.Models.WorkOrder;
using Vallalin.Core.CrossCuttingConcerns.Security;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using NReco.PdfGenerator;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    /// <summary>
    /// MVC controller whose actions read and update work orders, their products, stickers, waste
    /// and stop records through the injected business services.
    /// </summary>
    public class WorkOrderController : Controller
    {
        private readonly IMachineService _machineService;
        private readonly IShiftService _shiftService;
        private readonly IDetailPlanService _detailPlanService;
        private readonly ISemiProductFormationService _semiProductFormationService;
        private readonly IMixtureFormationService _mixtureFormationService;
        private readonly IWorkOrderService _workOrderService;
        private readonly IUserService _userService;
        private readonly IEmployeeService _employeeService;
        private readonly IStickerService _stickerService;
        private readonly IWorkOrderProductService _workOrderProductService;
        private readonly ISemiProductService _semiProductService;
        private readonly ISemiProductDetailService _semiProductDetailService;
        private readonly IPdfManager _pdfManager;
        private readonly IWasteTypeService _wasteTypeService;
        private readonly IStopTypeService _stopTypeService;
        /// <summary>
        /// Shared reply object for AssignTask and PrintWorkOrder; it lives as long as the
        /// controller instance, so AssignTask calls Clear before filling it, while PrintWorkOrder
        /// only overwrites the fields it sets.
        /// </summary>
        readonly ServiceResult _serviceResult = new ServiceResult { };
        /// <summary>
        /// These three are not readonly, but only the constructor assigns them in this class.
        /// </summary>
        private IProductWasteService _productWasteService;
        private IProductStopService _productStopService;
        private IMoldService _moldService;


        /// <summary>
        /// Takes every service the actions need and stores each in its field; no action creates
        /// services itself.
        /// </summary>
        public WorkOrderController(IMachineService machineService, IShiftService shiftService
            , IDetailPlanService detailPlanService, ISemiProductFormationService semiProductFormationService
            , IMixtureFormationService mixtureFormationService, IWorkOrderService workOrderService
            , IUserService userService, IEmployeeService employeeService, IStickerService stickerService
            , IWorkOrderProductService workOrderProductService, ISemiProductService
            semiProductService, ISemiProductDetailService semiProductDetailService
            , IPdfManager pdfManager, IWasteTypeService wasteTypeService, IStopTypeService stopTypeService, IProductWasteService productWasteService, IProductStopService productStopService,
            IMoldService moldService
            )
        {
            _machineService = machineService;
            _shiftService = shiftService;
            _detailPlanService = detailPlanService;
            _semiProductFormationService = semiProductFormationService;
            _mixtureFormationService = mixtureFormationService;
            _workOrderService = workOrderService;
            _userService = userService;
            _employeeService = employeeService;
            _stickerService = stickerService;
            _workOrderProductService = workOrderProductService;
            _semiProductService = semiProductService;
            _semiProductDetailService = semiProductDetailService;
            _pdfManager = pdfManager;
            _wasteTypeService = wasteTypeService;
            _stopTypeService = stopTypeService;
            _productWasteService = productWasteService;
            _productStopService = productStopService;
            _moldService = moldService;
        }

        // GET: WorkOrder
        public ActionResult Index()
        {
            // GetWorkOrderList returns a ServiceResult, and its ResultValue is cast with as, so
            // the list is null if the value is of another type.
            var viewModel = new WorkOrderIndexViewModel();
            viewModel.WorkOrderListDtos = _workOrderService.GetWorkOrderList().ResultValue as List<WorkOrderListDto>;
            viewModel.Shifts = _shiftService.GetAll();
            // Seeds the date picker with today, independent of any list filtering.
            viewModel.WorkitemSelectedDate = DateTime.Today;
            return View(viewModel);
        }

        /// <summary>
        /// Both parameters are optional, so a bare request (as after the POST redirect) shows
        /// today's orders for shift 0; the meaning of shift 0 and machine 0 is left to
        /// GetListDetail.
        /// </summary>
        public ActionResult DailyWorkOrder(string date = null, int shiftId=0)
        {

            var viewModel = new WorkOrderIndexViewModel();
            if (date!=null)
            {
                // Convert.ToDateTime parses with the current culture, so the string the page sends
                // must match the server culture's date format.
                var viewDate=Convert.ToDateTime(date);
                // The third argument 0 is the machine filter, so this page never narrows by
                // machine.
                viewModel.WorkOrderListDtos = _workOrderService.GetListDetail(viewDate,shiftId,0);
                viewModel.WorkOrderDate = viewDate;
            }
            else
            {
                viewModel.WorkOrderListDtos = _workOrderService.GetListDetail(DateTime.Today,shiftId,0);
            }

            viewModel.Shifts = _shiftService.GetAll();
            viewModel.WorkitemSelectedDate = DateTime.Today;
            // Fills WorkOrderDate for the no-date case; the date branch above has already set it
            // to the parsed date.
            if (date == null) viewModel.WorkOrderDate = DateTime.Today;
            // Only users with a TitleId are offered as operators.
            viewModel.Employees = _userService.UserList(x=>x.TitleId!=null).ResultValue as List<User>;
            // Each dropdown list gets a placeholder at index 0 with Id 0, so a row left unselected
            // posts back 0 rather than a real id.
            viewModel.Employees.Insert(0, new User { Id = 0, FirstName = "Seçiniz" });
            viewModel.WasteTypes = _wasteTypeService.GetAll();
            viewModel.WasteTypes.Insert(0, new WasteType { Id = 0, Description="Seçiniz"});
            viewModel.StopTypes = _stopTypeService.GetAll();
            viewModel.StopTypes.Insert(0, new StopType { Id = 0, Description = "Seçiniz" });
            // Echoed back so the shift filter keeps its selection after the page reloads.
            viewModel.SelectedShiftId = shiftId;

            return View(viewModel);
        }

        [HttpPost]
        public ActionResult DailyWorkOrder(WorkOrderIndexViewModel model)
        {
            // Each posted row carries both the work order id and, when present, the id of its
            // work-order product; the two are saved separately.
            foreach (var item in model.WorkOrderListDtos)
            {
                var workOrder = _workOrderService.Get(item.WorkOrderId);
                // The employee is written and Update called for every row, even when the selection
                // did not change; a placeholder choice stores 0.
                workOrder.EmployeeId = item.EmployeeId;
                _workOrderService.Update(workOrder);

                // A row with WorkOrderProductId 0 has no product record, so only the employee part
                // of that row is saved.
                if (item.WorkOrderProductId!=0)
                {
                    var workOrderProduct = _workOrderProductService.Get(item.WorkOrderProductId);
                    // DailyCompletedAmount from the grid becomes the product's ActualAmount; the
                    // waste, stop time and the two type ids are copied as posted, placeholder 0
                    // included.
                    workOrderProduct.ActualAmount = item.DailyCompletedAmount;
                    workOrderProduct.WasteAmount = item.WasteAmount;
                    workOrderProduct.StopTime = item.StopTime;
                    workOrderProduct.WasteTypeId = item.WasteTypeId;
                    workOrderProduct.StopTypeId = item.StopTypeId;
                    _workOrderProductService.Update(workOrderProduct);
                }
                
            }
            // Redirects without route values, so the GET reloads with today's date and shift 0,
            // not the filter the user was looking at.
            return RedirectToAction("DailyWorkOrder");
        }
        /// <summary>
        /// Unlike DailyWorkOrder, nothing is listed until a date is supplied; with no date the view
        /// gets only the filter lists and today's date.
        /// </summary>
        public ActionResult WorkOrderList(string date = null, int shiftId = 0, int machineId = 0)
        {
            var viewModel = new WorkOrderListViewModel();
            viewModel.MachineList = _machineService.GetAll();
            viewModel.ShiftList = _shiftService.GetAll();
            viewModel.WorkOrderDate = DateTime.Today;
            viewModel.UserList = _userService.UserList(x => x.TitleId != null).ResultValue as List<User>;
            if (date!=null)
            {
                var dateObj = Convert.ToDateTime(date);
                // Only the date part of the parsed value is passed, so any time in the string is
                // dropped before filtering.
                viewModel.WorkOrderListDtos = _workOrderService.GetListDetail(dateObj.Date, shiftId, machineId);
                viewModel.WorkOrderDate = dateObj;
            }
            viewModel.SelectedMachineId = machineId;
            viewModel.SelectedShiftId = shiftId;
            return View(viewModel);

        }
        /// <summary>
        /// Printable detail sheet for one work-order product, loaded by URL from Print and
        /// PrintWorkOrder to produce PDFs; compared with ViewWorkOrderDetail it also fills the
        /// product code, work order id, mold cell count and the cycle value.
        /// </summary>
        public ActionResult ViewWorkOrderDetailPrint(int workOrderProductId)
        {
            var viewModel = new ViewWorkOrderDetailViewModel();
            viewModel.WorkOrderProductId = workOrderProductId;
            // Display code is the letter W followed by the product id, e.g. 57 gives "W57".
            viewModel.WorkOrderProductCode = "W" + workOrderProductId.ToString();
            var woProduct = _workOrderProductService.Get(workOrderProductId);
            var workOrder = _workOrderService.Get(woProduct.WorkOrderId);
            viewModel.WorkOrderId = workOrder.Id;
            var semiProduct = _semiProductService.Get(woProduct.SemiProductId);
            var semiProductDetail = _semiProductDetailService.GetByProductId(woProduct.SemiProductId);
            // A missing mold cell count is shown as 0.
            viewModel.MoldCellAmount = semiProductDetail.MoldCellAmount ?? 0;
            // Only computed when both ShiftMaxPiece and MoldCellAmount are positive; otherwise 0.
            // Example: ShiftMaxPiece 960 and MoldCellAmount 4 give 960 / 4 = 240, and 28800 / 240
            // = 120.
            viewModel.CevrimZamani = semiProductDetail.ShiftMaxPiece > 0 && semiProductDetail.MoldCellAmount > 0 ? Convert.ToInt32(28800 / ((semiProductDetail.ShiftMaxPiece ?? 0) / (semiProductDetail.MoldCellAmount ?? 0))) : 0;

            // Loads the mixtures of the semi product and then attaches each mixture's component
            // list to it, so the view can show mixture and component tables together; this costs
            // one extra service call per mixture.
            var mixBySemiProductCompDto = _semiProductFormationService.GetListByProductId(woProduct.SemiProductId);
            foreach (var item in mixBySemiProductCompDto)
            {
                item.componentByMixIdDtos = _mixtureFormationService.GetCompListByMixId(item.MixtureId);
            }
            viewModel.SemiProductByWorkOrderDto.mixBySemiProductDtos = mixBySemiProductCompDto;


            viewModel.SemiProductByWorkOrderDto.SemiProductCode = semiProduct.Code;
            viewModel.SemiProductByWorkOrderDto.SemiProductName = semiProduct.Name;
            viewModel.SemiProductByWorkOrderDto.SemiProductId = semiProduct.Id;
            viewModel.SemiProductByWorkOrderDto.PlanedAmound = woProduct.PlannedAmount;
            viewModel.SemiProductByWorkOrderDto.CompletedAmound = woProduct.ActualAmount;
            viewModel.SemiProductByWorkOrderDto.WasteAmount = woProduct.WasteAmount;

            // Comparisons on nullable values are false when either side is null, so this guard
            // also skips missing detail values and the later .Value calls cannot meet a null.
            if (semiProductDetail.ShiftMaxWeight>0 && semiProductDetail.ShiftMaxPiece>0)
            {
                // Weight scales by the per-shift weight-to-piece ratio. Example: planned 500,
                // ShiftMaxPiece 1000, ShiftMaxWeight 200 gives 500 / 1000 * 200 = 100; the decimal
                // cast keeps the fraction.
                viewModel.SemiProductByWorkOrderDto.PlanedWeight = ((decimal)woProduct.PlannedAmount / semiProductDetail.ShiftMaxPiece * semiProductDetail.ShiftMaxWeight).Value;
                viewModel.SemiProductByWorkOrderDto.CompletedWeight = ((decimal)woProduct.ActualAmount / semiProductDetail.ShiftMaxPiece * semiProductDetail.ShiftMaxWeight).Value;
            }

         
            // MachineId, ShiftId and Date are read with .Value, so a work order missing any of
            // them cannot be shown here.
            var machine = _machineService.Get(workOrder.MachineId.Value);
            viewModel.MachineName = machine.DisplayName;
            viewModel.MachineType = machine.Type;
            viewModel.ShiftName = _shiftService.Get(workOrder.ShiftId.Value).Name;
            viewModel.WorkOrderDate = workOrder.Date.Value;
            // Mold name and code stay empty when the semi product has no mold.
            if (semiProduct.MoldId != null)
            {
                var mold = _moldService.Get(semiProduct.MoldId.Value);
                viewModel.MoldName = mold.Name;
                viewModel.MoldCode = mold.Code;
            }

            // Adds up the Value of every stop entry recorded for this product; an empty list gives
            // 0. The waste total below is built the same way.
            var totalStoppedTime = _productStopService.GetListById(workOrderProductId).Sum(x => x.Value);
            viewModel.TotalStoppedTime = totalStoppedTime;
            var totalWasteAmount = _productWasteService.GetListById(workOrderProductId).Sum(x => x.Value);
            viewModel.TotalWasteAmount = totalWasteAmount;
            // Both null and 0 mean no operator is assigned, so the name is looked up only for a
            // real id.
            if (workOrder.EmployeeId != null)
            {
                if (workOrder.EmployeeId!=0)
                {
                    var user = _userService.UserList(p => p.Id == workOrder.EmployeeId).ResultValue as List<User>;
                    // FirstOrDefault with ?. leaves the name null when no user has that id.
                    if (user != null) viewModel.EmployeeName = user.FirstOrDefault()?.DisplayName;
                }  
            }
            
            return View(viewModel);
        }
        /// <summary>
        /// On-screen version of the detail sheet: the same loading and weight arithmetic as
        /// ViewWorkOrderDetailPrint, without the W code, mold cell count, cycle value or
        /// WorkOrderId.
        /// </summary>
        public ActionResult ViewWorkOrderDetail(int workOrderProductId)
        {
            var viewModel = new ViewWorkOrderDetailViewModel();
            viewModel.WorkOrderProductId = workOrderProductId;

            var woProduct = _workOrderProductService.Get(workOrderProductId);
            var workOrder = _workOrderService.Get(woProduct.WorkOrderId);
            var semiProduct = _semiProductService.Get(woProduct.SemiProductId);
            var semiProductDetail = _semiProductDetailService.GetByProductId(woProduct.SemiProductId);
            // Each mixture gets its own component list attached, as in the print view.
            var mixBySemiProductCompDto = _semiProductFormationService.GetListByProductId(woProduct.SemiProductId);
            foreach (var item in mixBySemiProductCompDto)
            {
                item.componentByMixIdDtos = _mixtureFormationService.GetCompListByMixId(item.MixtureId);
            }
            viewModel.SemiProductByWorkOrderDto.mixBySemiProductDtos = mixBySemiProductCompDto;


            viewModel.SemiProductByWorkOrderDto.SemiProductCode = semiProduct.Code;
            viewModel.SemiProductByWorkOrderDto.SemiProductName = semiProduct.Name;
            viewModel.SemiProductByWorkOrderDto.SemiProductId = semiProduct.Id;
            viewModel.SemiProductByWorkOrderDto.PlanedAmound = woProduct.PlannedAmount;
            viewModel.SemiProductByWorkOrderDto.CompletedAmound = woProduct.ActualAmount;
            viewModel.SemiProductByWorkOrderDto.WasteAmount = woProduct.WasteAmount;
            // The guard also skips null values; the weights scale by ShiftMaxWeight /
            // ShiftMaxPiece as in the print view.
            if (semiProductDetail.ShiftMaxWeight>0 && semiProductDetail.ShiftMaxPiece>0)
            {
                viewModel.SemiProductByWorkOrderDto.PlanedWeight = ((decimal)woProduct.PlannedAmount / semiProductDetail.ShiftMaxPiece * semiProductDetail.ShiftMaxWeight).Value;
                viewModel.SemiProductByWorkOrderDto.CompletedWeight = ((decimal)woProduct.ActualAmount / semiProductDetail.ShiftMaxPiece * semiProductDetail.ShiftMaxWeight).Value;
            }
           
            var machine = _machineService.Get(workOrder.MachineId.Value);
            viewModel.MachineName = machine.DisplayName;
            viewModel.MachineType = machine.Type;
            viewModel.ShiftName = _shiftService.Get(workOrder.ShiftId.Value).Name;
            viewModel.WorkOrderDate = workOrder.Date.Value;
            if (semiProduct.MoldId != null)
            {
                var mold = _moldService.Get(semiProduct.MoldId.Value);
                viewModel.MoldName = mold.Name;
                viewModel.MoldCode = mold.Code;
            }

            // Totals of the separate stop and waste records for this product; either is 0 when
            // nothing is recorded.
            var totalStoppedTime = _productStopService.GetListById(workOrderProductId).Sum(x => x.Value);
            viewModel.TotalStoppedTime = totalStoppedTime;
            var totalWasteAmount = _productWasteService.GetListById(workOrderProductId).Sum(x => x.Value);
            viewModel.TotalWasteAmount = totalWasteAmount;
            // Null and 0 both mean no operator, as in the other detail views.
            if (workOrder.EmployeeId!=null)
            {
                if (workOrder.EmployeeId != 0)
                {
                    var user = _userService.UserList(p => p.Id == workOrder.EmployeeId).ResultValue as List<User>;
                    if (user != null) viewModel.EmployeeName = user.FirstOrDefault()?.DisplayName;
                }
            }
           
            return View(viewModel);
        }

        /// <summary>
        /// Edit form for one work-order product. With id 0 (the default) or an unknown id it
        /// returns an empty model; otherwise it fills the same fields as the detail view plus
        /// StopTime, the chosen employee and the operator list.
        /// </summary>
        public ActionResult UpdateWorkOrderDetail(int workOrderProductId=0)
        {
            var viewModel = new ViewWorkOrderDetailViewModel();
            viewModel.WorkOrderProductId = workOrderProductId;
            if (workOrderProductId != 0)
            {
                viewModel.WorkOrderProductId = workOrderProductId;
                var woProduct = _workOrderProductService.Get(workOrderProductId);
                if (woProduct!=null)
                {
                    var workOrder = _workOrderService.Get(woProduct.WorkOrderId);
                    var semiProduct = _semiProductService.Get(woProduct.SemiProductId);
                    var semiProductDetail = _semiProductDetailService.GetByProductId(woProduct.SemiProductId);
                    var mixBySemiProduct = _semiProductFormationService.GetListByProductId(woProduct.SemiProductId);
                    foreach (var item in mixBySemiProduct)
                    {
                        item.componentByMixIdDtos = _mixtureFormationService.GetCompListByMixId(item.MixtureId);
                    }
                
                    viewModel.SemiProductByWorkOrderDto.mixBySemiProductDtos = mixBySemiProduct;
                    viewModel.SemiProductByWorkOrderDto.SemiProductCode = semiProduct.Code;
                    viewModel.SemiProductByWorkOrderDto.SemiProductName = semiProduct.Name;
                    viewModel.SemiProductByWorkOrderDto.SemiProductId = semiProduct.Id;
                    viewModel.SemiProductByWorkOrderDto.PlanedAmound = woProduct.PlannedAmount;
                    viewModel.SemiProductByWorkOrderDto.CompletedAmound = woProduct.ActualAmount;
                    viewModel.SemiProductByWorkOrderDto.WasteAmount = woProduct.WasteAmount;
                    // StopTime is loaded here so the POST can write it back unchanged if the user
                    // leaves it alone.
                    viewModel.SemiProductByWorkOrderDto.StopTime = woProduct.StopTime;


                    // Same weight derivation as the detail views; skipped when either detail value
                    // is missing or not positive.
                    if (semiProductDetail.ShiftMaxWeight > 0 && semiProductDetail.ShiftMaxPiece > 0)
                    {
                        viewModel.SemiProductByWorkOrderDto.PlanedWeight =
                            ((decimal)woProduct.PlannedAmount / semiProductDetail.ShiftMaxPiece * semiProductDetail.ShiftMaxWeight).Value;
                        viewModel.SemiProductByWorkOrderDto.CompletedWeight =
                            ((decimal) woProduct.ActualAmount/ semiProductDetail.ShiftMaxPiece * semiProductDetail.ShiftMaxWeight).Value;
                    }
                    viewModel.MachineName = _machineService.Get(workOrder.MachineId.Value).DisplayName;
                    viewModel.ShiftName = _shiftService.Get(workOrder.ShiftId.Value).Name;
                    viewModel.WorkOrderDate = workOrder.Date.Value;

                    if (workOrder.EmployeeId != null)
                    {
                        if (workOrder.EmployeeId != 0)
                        {
                            var user = _userService.UserList(p => p.Id == workOrder.EmployeeId).ResultValue as List<User>;
                            if (user != null) viewModel.EmployeeName = user.FirstOrDefault()?.DisplayName;
                            // EmployeeId is set only when a real operator is assigned, so the
                            // dropdown otherwise starts on the placeholder with Id 0.
                            viewModel.EmployeeId = workOrder.EmployeeId ?? 0;
                        }
                    }
                       
                    // The operator list is built only when the product exists; the empty model for
                    // an unknown id has no list.
                    viewModel.Employees = _userService.UserList(x => x.TitleId != null).ResultValue as List<User>;
                    // Placeholder with Id 0 at the top of the list, matching the default
                    // EmployeeId.
                    viewModel.Employees.Insert(0, new User { Id = 0, FirstName = "Seçiniz" });
                }

               
            }
            return View(viewModel);
        }

        [HttpPost]
        public ActionResult UpdateWorkOrderDetail(ViewWorkOrderDetailViewModel viewWorkOrderDetailViewModel)
        {
            // A post with product id 0 saves nothing and just redirects back to the empty form.
            if (viewWorkOrderDetailViewModel.WorkOrderProductId!=0)
            {
                var workOrderProduct = _workOrderProductService.Get(viewWorkOrderDetailViewModel.WorkOrderProductId);
                // Completed amount, waste and stop time come from the nested DTO the form posted,
                // overwriting the stored values.
                workOrderProduct.ActualAmount = viewWorkOrderDetailViewModel.SemiProductByWorkOrderDto.CompletedAmound;
                workOrderProduct.WasteAmount = viewWorkOrderDetailViewModel.SemiProductByWorkOrderDto.WasteAmount;
                workOrderProduct.StopTime = viewWorkOrderDetailViewModel.SemiProductByWorkOrderDto.StopTime;
                
                var workOrder = _workOrderService.Get(workOrderProduct.WorkOrderId);
                // The work order is written only when the employee changed, so an unchanged
                // selection costs no update; choosing the placeholder stores 0.
                if (workOrder.EmployeeId!=viewWorkOrderDetailViewModel.EmployeeId)
                {
                    workOrder.EmployeeId = viewWorkOrderDetailViewModel.EmployeeId;
                    _workOrderService.Update(workOrder);

                }
                _workOrderProductService.Update(workOrderProduct);
            }
            // Post-redirect-get back to the edit form for the same product, which then shows the
            // saved values.
            return RedirectToAction("UpdateWorkOrderDetail", new { workOrderProductId = viewWorkOrderDetailViewModel.WorkOrderProductId });
        }

        /// <summary>
        /// Form for creating a work order: supplies machine, shift and operator lists and defaults
        /// the date to today; the plan for the chosen values is fetched later through
        /// GetPlanDetailForWo.
        /// </summary>
        public ActionResult Add()
        {
            var viewModel = new AddWorkOrderViewModel();

            viewModel.MachineList = _machineService.GetAll();
            viewModel.ShiftList = _shiftService.GetAll();
            viewModel.WorkOrderDate = DateTime.Today;
            viewModel.UserList = _userService.UserList(x => x.TitleId != null).ResultValue as List<User>;
            
            return View(viewModel);
        }

        /// <summary>
        /// The id parameter is not used here; the view loads its data separately, for example
        /// through GetWrkOrdDtl.
        /// </summary>
        public ActionResult WrkOrdDetail(int wrkOrdId)
        {
            return View();
        }

        /// <summary>
        /// Returns the detail plan of a work order and the mixtures of its semi product as JSON;
        /// when no plan is found the Data object goes out with its default contents.
        /// </summary>
        public JsonResult GetWrkOrdDtl(int wrkOrdId)
        {
            var detailPlanResult = _detailPlanService.GetDetailPlanByWoId(wrkOrdId);
            var data = new Data();
            if (detailPlanResult.ResultValue != null)
            {
                var planDtl = detailPlanResult.ResultValue as PlanDetailDto;
                // A plan without a semi product falls back to id 0, and the mixture lookup is
                // still made with that id.
                var dpSemiProductId = !planDtl.DpSemiProductId.HasValue ? 0 : planDtl.DpSemiProductId.Value;
                var mixBySemiProductDto = _semiProductFormationService.GetListByProductId(dpSemiProductId).ToList();
                data.PlanDetailDto = planDtl;
                data.mixBySemiProductDto = mixBySemiProductDto;
            }

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same as GetWrkOrdDtl, but also flattens the components of every mixture into one list on
        /// the reply.
        /// </summary>
        public JsonResult GetWrkOrdDtl2(int wrkOrdId)
        {
            var detailPlanResult = _detailPlanService.GetDetailPlanByWoId(wrkOrdId);
            var data = new Data();
            // Created before the lookup so the reply holds an empty list, not null, when no plan
            // exists.
            data.componentByMixIdDtos = new List<ComponentByMixIdDto>();
            if (detailPlanResult.ResultValue != null)
            {
                var planDtl = detailPlanResult.ResultValue as PlanDetailDto;
                var dpSemiProductId = !planDtl.DpSemiProductId.HasValue ? 0 : planDtl.DpSemiProductId.Value;
                var mixBySemiProductDto = _semiProductFormationService.GetListByProductId(dpSemiProductId).ToList();
                foreach (var item in mixBySemiProductDto)
                {
                    var componentByMixIdDto = _mixtureFormationService.GetCompListByMixId(item.MixtureId);
                    // AddRange adds the components mixture by mixture; a component used in two
                    // mixtures appears twice.
                    data.componentByMixIdDtos.AddRange(componentByMixIdDto);
                }
                data.PlanDetailDto = planDtl;
                data.mixBySemiProductDto = mixBySemiProductDto;
            }

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns a PNG QR code of the given text as a download named after it.
        /// </summary>
        public ActionResult CreateBarcode(string wrkOrdId)
        {
            // Level H is the highest QR error-correction level, so the code still reads when
            // partly damaged, at the cost of a denser symbol.
            var qrEncoder = new QrEncoder(ErrorCorrectionLevel.H);
            QrCode qrCode = new QrCode();
            // The TryEncode result is not checked; the code goes on to render whatever QrCode it
            // produced.
            qrEncoder.TryEncode(wrkOrdId, out qrCode);

            var stream = new MemoryStream();
            // Each QR module is drawn 4 pixels wide, with a quiet border of four modules, black on
            // white.
            new GraphicsRenderer(new FixedModuleSize(4, QuietZoneModules.Four), Brushes.Black, Brushes.White)
                .WriteToStream(qrCode.Matrix, ImageFormat.Png, stream);
            // Rewinds the stream after rendering so the response sends the image from its first
            // byte.
            stream.Position = 0;
            var fsr = new FileStreamResult(stream, "image/png");
            fsr.FileDownloadName = $"{wrkOrdId}.png";
            return fsr;
        }

        /// <summary>
        /// Print view of a work order's plan: the same lookups as GetWrkOrdDtl2, put into a view
        /// model with a W-prefixed code such as "W12".
        /// </summary>
        public ActionResult WrkOrdDetailPrint(int wrkOrdId)
        {
            var detailPlanResult = _detailPlanService.GetDetailPlanByWoId(wrkOrdId);
            
            var model=new PrintWrkOrdDtlModel();
            model.WorkOrderId = wrkOrdId;
            model.WorkOrderCode = "W" + wrkOrdId.ToString();
            // Started empty so the view can loop over it even when no plan exists.
            model.componentByMixIdDtos = new List<ComponentByMixIdDto>();
            if (detailPlanResult.ResultValue != null)
            {
                var planDtl = detailPlanResult.ResultValue as PlanDetailDto;
                var dpSemiProductId = !planDtl.DpSemiProductId.HasValue ? 0 : planDtl.DpSemiProductId.Value;
                var mixBySemiProductDto = _semiProductFormationService.GetListByProductId(dpSemiProductId).ToList();
                foreach (var item in mixBySemiProductDto)
                {
                    var componentByMixIdDto = _mixtureFormationService.GetCompListByMixId(item.MixtureId);
                    model.componentByMixIdDtos.AddRange(componentByMixIdDto);
                }
                model.PlanDetailDto = planDtl;
                model.mixBySemiProductDto = mixBySemiProductDto;
            }
            return View(model);
        }

        /// <summary>
        /// Called from the Add form: finds the plan for the chosen date, shift and machine and
        /// returns it with the semi product's mixtures, in the same shape as GetWrkOrdDtl.
        /// </summary>
        public JsonResult GetPlanDetailForWo(AddWorkOrderViewModel model)
        {
            // WorkOrderDate goes through Convert.ToDateTime before the lookup.
            var detailPlanResult = _detailPlanService.GetDetailPlanForWo(Convert.ToDateTime(model.WorkOrderDate), model.SelectedShiftId, model.SelectedMachineId);
            var data = new Data();
            if (detailPlanResult.ResultValue != null)
            {
                var planDtl = detailPlanResult.ResultValue as PlanDetailDto;
                var dpSemiProductId = !planDtl.DpSemiProductId.HasValue ? 0 : planDtl.DpSemiProductId.Value;
                var mixBySemiProductDto = _semiProductFormationService.GetListByProductId(dpSemiProductId).ToList();
                data.PlanDetailDto = planDtl;
                data.mixBySemiProductDto = mixBySemiProductDto;

            }
            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the components of one mixture, for a client that expands mixtures one at a time.
        /// </summary>
        public JsonResult GetComponentForMix(int mixId)
        {
            var result = _mixtureFormationService.GetCompListByMixId(mixId);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Assigns an operator to a work order; dpId is used as the work order id. The reply is the
        /// ServiceResult field as JSON, with a message for each outcome.
        /// </summary>
        public JsonResult AssignTask(int userId, int dpId)
        {
            // Clears any earlier contents of the shared result before this call fills it.
            _serviceResult.Clear();
            // The current principal's identity must be the security library's Identity type; any
            // other identity, or none, ends in the user-info message.
            var identity = HttpContext.User.Identity as Identity;
            if (identity == null)
            {
                _serviceResult.ReturnMessage = "Kullanıcı Bilgisi  Alınamadı.";
            }
            else
            {
                // Both ids must be positive; zero or negative input changes nothing and returns
                // only a message.
                if (userId > 0 && dpId > 0)
                {
                    var workOrder = _workOrderService.Get(dpId);
                    workOrder.EmployeeId = userId;
                    // Besides the employee, the creator fields are overwritten with the current
                    // user and the current time on every assignment.
                    workOrder.CreateUserId = identity.UserId;
                    workOrder.CreatedOn = DateTime.Now;
                    _workOrderService.Update(workOrder);
                    _serviceResult.ResultValue = workOrder;
                    _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı";
                    // ReturnCode is set to 0 only in this success branch; the failure branches set
                    // only a message.
                    _serviceResult.ReturnCode = 0;
                }
                else
                {
                    _serviceResult.ReturnMessage = "Operatör Bilgisi ya da Plan Bilgisi Alınamadı.";
                }
            }
            return Json(_serviceResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Renders the detail print view of one work-order product to a PDF, saves it under
        /// App_Data as WorkAssignment{id}.pdf and streams it back; a second request for the same id
        /// overwrites the file.
        /// </summary>
        public FileStreamResult Print(int id)
        {
            var rootPath = Server.MapPath("/App_Data");
            // Makes sure the App_Data folder exists; CreateDirectory does nothing when it is
            // already there.
            Directory.CreateDirectory(rootPath);
            var pdfFileName = "WorkAssignment" + id + ".pdf";
            var filePath = System.IO.Path.Combine(rootPath, pdfFileName);

            // Scheme, host and port of the current request, so the PDF manager loads the print
            // view from the same site.
            var url = Request.Url.GetLeftPart(UriPartial.Authority);
            url += "/WorkOrder/ViewWorkOrderDetailPrint?workOrderProductId=" + id;
            // The four trailing numbers are the same margin values used for every PDF in this
            // controller.
            var data = _pdfManager.HtmlToPdf(url, filePath, pdfFileName, 10, 1, 10, 10);
            System.IO.File.WriteAllBytes(filePath, data);
            // The file is reopened read-only, and FileStreamResult closes the stream once the
            // response is written.
            var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            return new FileStreamResult(stream, "application/pdf");
        }

        /// <summary>
        /// Shows the detail plan of one work order for entering results; the plan is null when the
        /// lookup returns another type or nothing.
        /// </summary>
        public ActionResult WrkOrdResult(int wrkOrdId)
        {
            var data = _detailPlanService.GetDetailPlanByWoId(wrkOrdId);
            var model = new WorkOrderDetailViewModel { WorkOrderId = wrkOrdId, PlanDetailDto = data.ResultValue as PlanDetailDto };
            return View(model);
        }

        [HttpPost]
        public JsonResult AddProducedResult(WorkOrderDetailViewModel model)
        {
            var workOrder = _workOrderService.Get(model.WorkOrderId);
            // TimeSpan.Parse takes strings such as "01:30" (1 hour 30 minutes); an invalid string
            // throws FormatException and a null one ArgumentNullException.
            workOrder.StopTime = TimeSpan.Parse(model.StoppedTime);
            var result = _workOrderService.Update(workOrder);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// JSON list of work orders for a date and shift, with machine filter 0, as in
        /// DailyWorkOrder.
        /// </summary>
        public JsonResult GetWorkOrder(DateTime date, int shift)
        {
            var result = _workOrderService.GetListDetail(date, shift, 0);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Sticker page for one work-order product: shows the stickers already made, the produced
        /// amount, the operator and an amount-to-weight rate the page can use for new stickers.
        /// </summary>
        public ActionResult CreateSticker(int workOrderProductId)
        {
            var viewModel = new CreateStickerViewModel();
            viewModel.WorkOrderProductId = workOrderProductId;
            var stickers=new List<Sticker>();

            var workOrderProduct = _workOrderProductService.Get(workOrderProductId);
            if (workOrderProduct != null)
            {
                var workOrder = _workOrderService.Get(workOrderProduct.WorkOrderId);
                viewModel.WorkOrderId = workOrder.Id;
                if (workOrder.EmployeeId != null)
                {
                    if (workOrder.EmployeeId > 0)
                    {
                        var user = _userService.UserList(p => p.Id == workOrder.EmployeeId).ResultValue as List<User>;
                        if (user != null)
                            viewModel.EmployeeName = user.FirstOrDefault()?.DisplayName;
                    }
                }
                // Loads every sticker already made for this product; Amount shows as 0 when a
                // sticker has none.
                stickers.AddRange(_stickerService.GetAll(p => p.WorkOrderProductId == workOrderProductId));
                if (stickers!=null)
                {
                    viewModel.Stickers = stickers.Select(o => new StickerDetail
                    {
                        Amound = o.Amount??0, Id = o.Id
                    }).ToList();
                }
                // The produced amount is the starting point for splitting the output into
                // stickers.
                viewModel.Amount = workOrderProduct.ActualAmount;
                var semiProduct = _semiProductService.Get(workOrderProduct.SemiProductId);
                if (semiProduct != null)
                    viewModel.SemiProductName = semiProduct.DisplayName;
                var semiProductDetail = _semiProductDetailService.GetByProductId(workOrderProduct.SemiProductId);

                if (semiProductDetail!=null)
                {
                    if (semiProductDetail.ShiftMaxWeight > 0)
                    {
                        // Pieces per unit of weight, rounded to six decimals. Example:
                        // ShiftMaxPiece 1000 and ShiftMaxWeight 200 give a rate of 5.
                        viewModel.AmountWeightRate = Math.Round((decimal)(semiProductDetail.ShiftMaxPiece / semiProductDetail.ShiftMaxWeight),6);
                    }

                    // Without a positive rate the weight stays unset rather than dividing by zero.
                    if (viewModel.AmountWeightRate > 0)
                    {
                        // Weight is the amount divided by the rate; with the rate of 5 above, 350
                        // pieces give 70.
                        viewModel.Weight = workOrderProduct.ActualAmount / viewModel.AmountWeightRate;
                    }
                } 
            }
              

            return View(viewModel);
        }

        /// <summary>
        /// Splits an amount into stickers of stickerAmount each plus one for the remainder, saves
        /// them numbered after the highest existing number, and returns the name of one merged PDF
        /// of their print views.
        /// </summary>
        [HttpGet]
        public ActionResult CreateStickerOto(int workOrderProductId, int amount, int stickerAmount)
        {
            short stickerNo = 0;
            var url = "/WorkOrder/WrkOrdStickerPrint?stickerId=";
            var requestUrl = Request.Url.GetLeftPart(UriPartial.Authority);
            var stickers = _stickerService.GetAll(p => p.WorkOrderProductId == workOrderProductId);
            if (stickers != null && stickers.Count > 0)
            {
                // Numbering continues from the highest No already used for this product, so
                // stickers 1 to 3 are followed by 4.
                stickerNo = stickers.OrderByDescending(p => p.No).FirstOrDefault().No;
            }

            // Number of stickers, rounded up: 250 with 100 per sticker gives 2 with remainder 50,
            // so 3. A stickerAmount of 0 throws DivideByZeroException here.
            int stickerPiece = amount / stickerAmount;
            if (amount % stickerAmount > 0)
                stickerPiece++;
            string[] files = new string[stickerPiece];

            int fileIndex = 0;

            // Full stickers are made while more than one sticker's worth remains; for 250 by 100
            // this makes two stickers of 100 and leaves 50.
            while (stickerAmount < amount)
            {
                stickerNo++;
                var sticker = _stickerService.Add(new Sticker { WorkOrderProductId = workOrderProductId, Amount = stickerAmount, No = stickerNo });
                // The remaining amount shrinks by one sticker's worth each pass, which ends the
                // loop.
                amount = amount - stickerAmount;
                // Each new sticker's print URL fills the next slot of files, in sticker-number
                // order.
                files[fileIndex] = (requestUrl + url + sticker.Id.ToString());
                fileIndex++;
            }

            // The rest gets one last sticker, the 50 in the example. When amount equals
            // stickerAmount the loop never runs and this makes the single full sticker.
            if (amount > 0)
            {
                stickerNo++;
                var sticker = _stickerService.Add(new Sticker { WorkOrderProductId = workOrderProductId, Amount = amount, No = stickerNo });
                files[fileIndex] = (requestUrl + url + sticker.Id.ToString());
            }
            string output = "";
            // Merges the print pages of the new stickers into one PDF and returns its file name to
            // the client as url.
            output = PrintMoreDocument(files);
            return Json(new { error = false, stickerNo = "", data = "", url = output }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Makes stickerPiece stickers that each hold stickerAmount, numbered after the highest
        /// existing number, and returns the name of one merged PDF.
        /// </summary>
        [HttpGet]
        public ActionResult CreateStickerManuel(int workOrderProductId, int stickerPiece, int stickerAmount)
        {
            var url = "/WorkOrder/WrkOrdStickerPrint?stickerId=";
            var requestUrl = Request.Url.GetLeftPart(UriPartial.Authority);

            short stickerNo = 0;
            var stickers = _stickerService.GetAll(p => p.WorkOrderProductId == workOrderProductId);
            if (stickers != null && stickers.Count > 0)
            {
                stickerNo = stickers.OrderByDescending(p => p.No).FirstOrDefault().No;
            }

            string output = "";
            // Zero or a negative count creates nothing and returns an empty url.
            if (stickerPiece > 0)
            {
                string[] files = new string[stickerPiece];

                for (int i = 0; i < stickerPiece; i++)
                {
                    stickerNo++;
                    var sticker = _stickerService.Add(new Sticker { WorkOrderProductId = workOrderProductId, Amount = stickerAmount, No = stickerNo });
                    // The URL uses the new sticker's entity Id, while its printed number comes
                    // from No.
                    files[i] = (requestUrl + url + sticker.Id.ToString());
                }
                output = PrintMoreDocument(files);
            }
            return Json(new { error = false, stickerNo = "", data = "", url = output }, JsonRequestBehavior.AllowGet);
        }



        /// <summary>
        /// Printable label of one sticker: product, machine, shift, date, operator, amount and
        /// weight; loaded by URL when the PDFs are merged.
        /// </summary>
        public ActionResult WrkOrdStickerPrint(int stickerId)
        {
            var viewModel = new StickerPrintViewModel();
            var sticker = _stickerService.Get(stickerId);
            if (sticker!=null)
            {
                var workOrderProduct = _workOrderProductService.Get(sticker.WorkOrderProductId);
                var workOrder = _workOrderService.Get(workOrderProduct.WorkOrderId);
                var semiProduct = _semiProductService.Get(workOrderProduct.SemiProductId);
                var semiProductDetail = _semiProductDetailService.GetByProductId(workOrderProduct.SemiProductId);


                viewModel.SemiProductCode = semiProduct.Code;
                viewModel.SemiProductName = semiProduct.Name;
                viewModel.WorkOrderId = workOrderProduct.WorkOrderId;
                // A missing machine id is looked up as 0, and the name is filled only when a
                // machine comes back.
                var machine = _machineService.Get(workOrder.MachineId ?? 0);
                if (machine!=null)
                {
                    viewModel.MachineName = machine.Name;
                }
                viewModel.SemiProductAmount = sticker.Amount ?? 0;
                if (semiProductDetail.ShiftMaxWeight > 0 && semiProductDetail.ShiftMaxPiece > 0)
                {
                    // Weight multiplies first, then divides. Example: 100 pieces, ShiftMaxWeight
                    // 200, ShiftMaxPiece 1000 give 100 * 200 / 1000 = 20, the same ratio the
                    // detail views use.
                    viewModel.SemiProducWeight = ((decimal)viewModel.SemiProductAmount * semiProductDetail.ShiftMaxWeight /
                                                 semiProductDetail.ShiftMaxPiece).Value;
                }
                viewModel.ShiftName = _shiftService.Get(workOrder.ShiftId ?? 0).Name;
                // Only the date part of the work order date is printed.
                viewModel.Date = workOrder.Date.Value.Date;
                // StickerId shows the sticker's per-product number, not its entity Id; the code is
                // S plus that number, e.g. "S4".
                viewModel.StickerId = sticker.No;
                viewModel.StickerCode = "S" + sticker.No.ToString();
                viewModel.EmployeeId = workOrder.EmployeeId ?? 0;

                if (workOrder.EmployeeId != null)
                {
                    if (workOrder.EmployeeId != 0)
                    {
                        var user = _userService.UserList(p => p.Id == workOrder.EmployeeId).ResultValue as List<User>;
                        if (user != null)
                            viewModel.EmployeeName = user.FirstOrDefault()?.DisplayName;
                    }
                }

            }

           
            return View(viewModel);
        }

        /// <summary>
        /// Turns one of this site's relative URLs into a PDF saved under /Content and streams it.
        /// The name comes from the query: "/WorkOrder/WrkOrdStickerPrint?stickerId=15" splits into
        /// "stickerId" and "15", giving "stickerId15.pdf".
        /// </summary>
        public ActionResult PrintFromUrl(string url)
        {
            // Expects one '?' followed by name=value; a URL without a '?' throws
            // IndexOutOfRangeException here.
            var urlArray = url.Split('?')[1].Split('=');
            // GetFileName keeps only the last path segment of the built name, so the file lands
            // directly in /Content.
            var savePath = System.IO.Path.Combine(Server.MapPath("/Content"), System.IO.Path.GetFileName(urlArray[0]+ urlArray[1] + ".pdf"));
            var htmlToPdf = new HtmlToPdfConverter();

            htmlToPdf.Margins = new PageMargins
            {
                Top = 10,
                Bottom = 1,
                Left = 10,
                Right = 10
            };
            // Prefixes the current site's scheme, host and port, so the URL passed in must be
            // site-relative.
            var request = Request.Url.GetLeftPart(UriPartial.Authority) + url;
            var pdfBytes = htmlToPdf.GeneratePdfFromFile(request, null);
            System.IO.File.WriteAllBytes(savePath, pdfBytes);
            var stream = new FileStream(savePath, FileMode.Open, FileAccess.Read);
            return new FileStreamResult(stream, "application/pdf");
        }

        /// <summary>
        /// Merges the pages at the given URLs into one PDF through the PDF manager and returns the
        /// file name it reports; the name starts as a new GUID so concurrent calls do not clash.
        /// </summary>
        public string PrintMoreDocument(string[] urlList)
        {
            var pdfFileName = $"{Guid.NewGuid().ToString()}.pdf";
            pdfFileName = _pdfManager.HtmlToPdfMerge(urlList, pdfFileName, 10, 1, 10, 10);
            return pdfFileName;
        }

        /// <summary>
        /// Prints the detail sheet of every work-order product for a date, shift and machine into
        /// one merged PDF and returns its file name inside the shared ServiceResult.
        /// </summary>
        [HttpPost]
        public ActionResult PrintWorkOrder(string selectedDate, int shiftId = 0, int machineId = 0)
        {
            var url = "/WorkOrder/ViewWorkOrderDetailPrint?workOrderProductId=";
            var requestUrl = Request.Url.GetLeftPart(UriPartial.Authority);
            try
            {
                // With no date nothing is printed and the reply carries the result field as it
                // currently stands.
                if (selectedDate != null)
                {
                    var date = Convert.ToDateTime(selectedDate);
                    var workOrderListDto = _workOrderService.GetListDetail(date.Date, shiftId, machineId);
                    // One URL per listed row, each pointing at ViewWorkOrderDetailPrint for that
                    // row's product.
                    string[] files = new string[workOrderListDto.Count];
                    for (int i = 0; i < workOrderListDto.Count; i++)
                    {
                        files[i] = (requestUrl + url + workOrderListDto[i].WorkOrderProductId.ToString());
                    }
                    var pdfFileName = $"{Guid.NewGuid().ToString()}.pdf";
                    pdfFileName = _pdfManager.HtmlToPdfMerge(files, pdfFileName, 10, 1, 10, 10);
                    _serviceResult.ResultValue = pdfFileName;
                    _serviceResult.ReturnCode = 0;
                }
            }
            catch (Exception)
            {
                // Any exception from the lookup or the merge becomes ReturnCode 1 with a fixed
                // message instead of an error page.
                _serviceResult.ReturnCode = 1;
                _serviceResult.ReturnMessage = "İşlem Sırasında Hata Oluştu. Sistem Yöneticinize İletin.";
            }
            return Json(new { serviceResult = _serviceResult }, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// JSON production status of one semi product for a given year and month.
        /// </summary>
        public JsonResult GetProductionStatus(int year, int month, int smpId)
        {
            var result = _workOrderProductService.GetProductionStatusOfSmPrd(year, month, smpId);

            return Json(new { data = result }, JsonRequestBehavior.AllowGet);
        }

        public ActionResult View1()
        {
            return View();
        }

        /// <summary>
        /// Returns a PDF from App_Data by name; GetFileName drops any folder part, so only files
        /// directly in App_Data can be read, and a missing file throws FileNotFoundException.
        /// </summary>
        public ActionResult GeneratePDF(string fileName)
        {
            var filePath = Server.MapPath("/App_Data/");
            filePath = $"{filePath}{System.IO.Path.GetFileName(fileName)}";
            var contents = System.IO.File.ReadAllBytes(filePath);

            return File(contents, "application/pdf");

        }

        public ActionResult RenderPDF()
        {
            return PartialView();
        }

        /// <summary>
        /// Records one waste entry for a work-order product and returns the product's full waste
        /// list so the client can redraw it.
        /// </summary>
        [HttpPost]
        public JsonResult AddWasteAmount(int wrkOrdPrdId, int amount, int wasteType)
        {
            _productWasteService.Add(new ProductWaste {WorkOrderProductId = wrkOrdPrdId, WasteTypeId = wasteType, WasteAmount = amount });
            var wasteList = _productWasteService.GetListById(wrkOrdPrdId);
            return Json(new { data = wasteList }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Records one stop entry for a work-order product and returns its full stop list, as
        /// AddWasteAmount does for waste.
        /// </summary>
        [HttpPost]
        public JsonResult AddStoppedTimeAmount(int wrkOrdPrdId, int amount, int stoppedType)
        {
            _productStopService.Add(new ProductStop { WorkOrderProductId = wrkOrdPrdId, StopTypeId = stoppedType, StopTime = amount });
            var stopList = _productStopService.GetListById(wrkOrdPrdId);
            return Json(new { data = stopList }, JsonRequestBehavior.AllowGet);
        }
    
        /// <summary>
        /// Waste entries of one work-order product as JSON; StopList below does the same for stop
        /// entries.
        /// </summary>
        public JsonResult WasteList(int wrkOrdPrdId)
        {
            var wasteList = _productWasteService.GetListById(wrkOrdPrdId);
            return Json(new { data = wasteList }, JsonRequestBehavior.AllowGet);
        }
        public JsonResult StopList(int wrkOrdPrdId)
        {
            var stopList = _productStopService.GetListById(wrkOrdPrdId);
            return Json(new { data = stopList }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult RemoveWaste(int id)
        {
            // Removes one waste entry, then reloads the list using the product id taken from the
            // deleted entity.
            var waste = _productWasteService.Get(id);
            if (waste!=null)
            {
                _productWasteService.Delete(waste);
                var wasteList = _productWasteService.GetListById(waste.WorkOrderProductId);
                return Json(new { data = wasteList }, JsonRequestBehavior.AllowGet);
            }
            
            // An unknown id deletes nothing and returns an empty string in data instead of a list.
            return Json(new { data = "" }, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult RemoveStop(int id)
        {
            // Removes one stop entry and returns the remaining stops of its product; an unknown id
            // returns an empty string in data.
            var stop = _productStopService.Get(id);
            if (stop != null)
            {
                _productStopService.Delete(stop);
                var stopList = _productStopService.GetListById(stop.WorkOrderProductId);
                return Json(new { data = stopList }, JsonRequestBehavior.AllowGet);
            }
            
            return Json(new { data = "" }, JsonRequestBehavior.AllowGet);
        }
    }
}
