/*
 * Serves the semi-product screens: listing, creating and editing semi-products along with their
 * detail record, mixture formations with rates, the machines each can run on and uploaded images.
 * Page actions load lookup lists from the mold, mixture and machine services into view models.
 * POST actions answer with JSON: Result true carries a duplicate-code message, and Result false
 * means the work was done. Creating a product links its detail and machine rows by reading the
 * product back by its code, so codes must be unique, and both Add and Update check this first.
 * Images are uploaded separately and saved under ~/Image/ with a thumbnail, and the Update POST
 * later stores their returned names.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Business.Concrete;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models.SemiProduct;
using Vallalin.Zalverex.MvcWebUI.Models;
using ImageResizer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    /// <summary>
    /// Every action, including the JSON endpoints, requires an authenticated user because the
    /// attribute is on the class.
    /// </summary>
    [Authorize]
    public class SemiProductController : BaseController
    {
        /// <summary>
        /// The services come in through the constructor and are kept for the controller's lifetime,
        /// and each action uses only the ones it needs.
        /// </summary>
        private ISemiProductService _SemiProductService;
        private ISemiProductDetailService _SemiProductDetailService;
        private ISemiProductFormationService _SemiProductFormationService;
        private IMoldService _MoldService;
        private IMixtureService _MixtureService;
        private IMachineService _MachineService;
        private IMachineSemiProductService _MachineSemiProductService;
        private IMonthlyGeneralPlanService _MonthlyGeneralPlanService;
        private ISemiProductImageService _semiProductImageService;
        /// <summary>
        /// SemiProductListAutoComplate and GetMachine both reuse this result holder, and each calls
        /// Clear before filling it so values from an earlier call on the same instance do not carry
        /// over.
        /// </summary>
        ServiceResult _serviceResult = new ServiceResult();
        /// <summary>
        /// The SemiProductController's constructor. It contains dependencies.
        /// </summary>
        /// <param name="SemiProductService"></param>
        public SemiProductController(ISemiProductService SemiProductService,
                                     ISemiProductDetailService SemiProductDetailService,
                                     ISemiProductFormationService SemiProductFormationService,
                                     IMoldService MoldService,
                                     IMixtureService MixtureService,
                                     IMachineService MachineService,
                                     IMachineSemiProductService MachineSemiProductService,
                                     IMonthlyGeneralPlanService monthlyGeneralPlanService,
                                     ISemiProductImageService semiProductImageService)
        {
            _SemiProductService = SemiProductService;
            _SemiProductDetailService = SemiProductDetailService;
            _SemiProductFormationService = SemiProductFormationService;
            _MoldService = MoldService;
            _MixtureService = MixtureService;
            _MachineService = MachineService;
            _MachineSemiProductService = MachineSemiProductService;
            _MonthlyGeneralPlanService = monthlyGeneralPlanService;
            _semiProductImageService = semiProductImageService;
        }

        /// <summary>
        /// This action gets the data from the services and sends it to the view.
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            // The list is filled with one SemiProductMold per semi-product, pairing each product
            // with its mold.
            SemiProductListViewModel semiProductListViewModel = new SemiProductListViewModel();
            List<SemiProduct> tempList = _SemiProductService.GetAll();
            // When the service returns null, the view model's list stays as constructed and the
            // page still renders.
            if (tempList != null)
            {
                foreach (SemiProduct semiProduct in tempList)
                {
                    SemiProductMold tempSemiProductMold = new SemiProductMold();
                    tempSemiProductMold.SemiProduct = semiProduct;
                    if (semiProduct.MoldId != null)
                    {
                        // MoldId is nullable, and ?? default only unwraps it here because the else
                        // branch handles the null case.
                        tempSemiProductMold.Mold = _MoldService.Get(semiProduct.MoldId ?? default);
                    }
                    else
                    {
                        // A product without a mold gets an empty Mold, so the view receives a
                        // non-null Mold for every row.
                        tempSemiProductMold.Mold = new Mold();
                    }
                    semiProductListViewModel.YariMamulListesi.Add(tempSemiProductMold);
                }
            }


            return View(semiProductListViewModel);
        }
        /// <summary>
        /// This action gets the data from the services and sends it to the view for add operation.
        /// </summary>
        /// <returns></returns>
        public ActionResult Add()
        {

            // Molds, mixtures and machines are loaded as lookup lists for the add form.
            SemiProductAddViewModel spAddViewModel = new SemiProductAddViewModel()
            {
                Kaliplar = _MoldService.GetAll(),
                Karisimlar = _MixtureService.GetAll(),
                MachineList = _MachineService.GetAll()
            };
            // The machines are read again to build the select options, with DisplayName as the
            // text and the Id as a string value, which comes back in SelectedMachineVal on post.
            List<Machine> tempMachineList = _MachineService.GetAll();
            if (tempMachineList != null)
            {
                foreach (Machine mc in tempMachineList)
                {
                    spAddViewModel.AvailableMachines.Add(new SelectListItem() { Text = mc.DisplayName, Value = mc.Id.ToString() });
                }
            }
            return View(spAddViewModel);
        }
        /// <summary>
        /// This action gets the data from the view and sends it to the services to add an item in the database.
        /// </summary>
        /// <param name="SemiProductAddViewModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Add(SemiProductAddViewModel SemiProductAddViewModel)
        {
            SemiProduct SemiProduct = SemiProductAddViewModel.SemiProduct; // gets data from view's request and stores in a temporary variable.
            // Any existing product with the same code stops the add and returns Result true with a
            // message for the client.
            SemiProduct tempSemiProduct = _SemiProductService.GetByCode(SemiProduct.Code);
            if (tempSemiProduct != null)
            {
                return Json(new { Result = true, ResultMessage = "Girilen kod zaten kayıtlı!" });

            }
            _SemiProductService.Add(SemiProduct); // Executes the method in the service and sends the temporary variable as a parameter.
            // The product is read back by its code to learn the Id assigned on insert, which
            // relies on the duplicate check above keeping codes unique.
            SemiProduct insertedSemiProduct = _SemiProductService.GetByCode(SemiProduct.Code);
            SemiProductDetail tempSemiProductDetail = SemiProductAddViewModel.SemiProductDetail;
            // The detail row posted with the form is tied to the new product before it is saved.
            tempSemiProductDetail.SemiProductId = insertedSemiProduct.Id;
            _SemiProductDetailService.Add(tempSemiProductDetail);

            // Each selected value is converted to an int and stored as a MachineSemiProduct link,
            // so the values 3 and 7 create two links with MachineId 3 and 7. A null or empty
            // selection adds no links.
            if (SemiProductAddViewModel.SelectedMachineVal != null)
            {
                if (SemiProductAddViewModel.SelectedMachineVal.Length > 0)
                {
                    for (int i = 0; i < SemiProductAddViewModel.SelectedMachineVal.Length; i++)
                    {
                        _MachineSemiProductService.Add(new MachineSemiProduct()
                        {
                            SemiProductId = insertedSemiProduct.Id,
                            MachineId = Convert.ToInt32(SemiProductAddViewModel.SelectedMachineVal[i])
                        });
                    }

                }

            }

            // The reply carries the new product's Id, which is the kind of value AddMixToProduct
            // and ImageUpload take as their semiProductId.
            return Json(new { Result = false, ResultMessage = "", SemiProductId = insertedSemiProduct.Id });
        }
        [HttpPost]
        public ActionResult AddMixToProduct(AddMixToSemiProductModel model)
        {
            // The formation row stores the mixture and its rate for the product, and the Id of the
            // row the service returns is sent back under the key SemiProductId.
            SemiProductFormation temp = _SemiProductFormationService.Add(new SemiProductFormation() { SemiProductId = model.semiProductId, MixtureId = model.mixId, Rate = model.rate });
            return Json(new { Result = false, ResultMessage = "", SemiProductId = temp.Id });
        }
        [HttpPost]
        public ActionResult RemoveMixFromProduct(int productMixId)
        {
            // An unknown id deletes nothing, and because spf is then null, the list below is read
            // for product id 0.
            SemiProductFormation spf = _SemiProductFormationService.Get(productMixId);
            if (spf != null)
                _SemiProductFormationService.Delete(spf);
            // After a delete, the formations still attached to the same product are returned in
            // the response.
            var SemiProductList = _SemiProductFormationService.GetListByProductId(spf?.SemiProductId ?? 0);

            return Json(new { Result = false, ResultMessage = "", SemiProductList = SemiProductList });
        }
        /// <summary>
        /// This action gets the data from the services and sends it to the view for update operation.
        /// </summary>
        /// <param name="SemiProductId"></param>
        /// <returns></returns>
        public ActionResult Update(int SemiProductId)

        {

            // Both the product and its detail are looked up by the same product Id.
            SemiProduct semiProduct = _SemiProductService.Get(SemiProductId);

            SemiProductDetail semiProductDetail = _SemiProductDetailService.GetByProductId(SemiProductId);

            // The unit list is a fixed pair of entries with Ids 1 and 2, built here rather than
            // read from a service.
            List<SemiProductBrmCode> SemiProductBirimCode = new List<SemiProductBrmCode>();

            SemiProductBirimCode.Add(new SemiProductBrmCode { Id = 1, Code = "Adet" });

            SemiProductBirimCode.Add(new SemiProductBrmCode { Id = 2, Code = "Ağırlık" });

            SemiProductUpdateViewModel semiProductUpdateViewModel = new SemiProductUpdateViewModel()

            {

                Kaliplar = _MoldService.GetAll(),

                Karisimlar = _MixtureService.GetAll(),

                SemiProduct = semiProduct,

                SelectedMoldId = semiProduct.MoldId??default,

                SemiProductDetail = semiProductDetail,

                MachineList = _MachineService.GetAll(),

                SemiProductBirimCode = SemiProductBirimCode

            };

            // Each formation becomes a SelectListModel with its DisplayName, rate and row Id, and
            // the row Id is what RemoveMixFromProduct and RemoveFormation take.
            var MixInProduct = _SemiProductFormationService.GetListByProductId(SemiProductId);

            if (MixInProduct != null)
            {
                foreach (var item in MixInProduct)
                {
                    semiProductUpdateViewModel.SelectList.Add(new SelectListModel()
                    {
                        SelectedId = item.DisplayName,
                        SelectedRate = item.Rate,
                        Id = item.Id
                    });
                }
            }
            semiProductUpdateViewModel.Kaliplar = _MoldService.GetAll();
            // The product's machine links are copied, in list order, into an int array of the same
            // length, so links with MachineId 4 and 9 give {4, 9} as the preselected machines.
            var MachineListByMachineSemiProduct = _MachineSemiProductService.GetAllBySemiProduct(SemiProductId);

            if (MachineListByMachineSemiProduct != null)
            {
                semiProductUpdateViewModel.SelectedMachineVal = new int[MachineListByMachineSemiProduct.Count];
                int i = 0;
                foreach (MachineSemiProduct item in MachineListByMachineSemiProduct)
                {
                    semiProductUpdateViewModel.SelectedMachineVal[i] = item.MachineId;
                    i++;
                }
            }
            // Only image rows whose SemiProductId matches are loaded, and only their ImageUrl
            // values go to the view.
            var ImageList = _semiProductImageService.GetAll(p => p.SemiProductId == SemiProductId);
            if (ImageList != null)
            {
                foreach (SemiProductImage image in ImageList)
                {
                    semiProductUpdateViewModel.ImageList.Add(image.ImageUrl);
                }
            }


            return View(semiProductUpdateViewModel);

        }
        /// <summary>
        /// This action gets the data from the view and sends it to the service to update the item in the database.
        /// </summary>
        /// <param name="SemiProductUpdateViewModel"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Update(SemiProductUpdateViewModel SemiProductUpdateViewModel)

        {

            SemiProduct SemiProduct = SemiProductUpdateViewModel.SemiProduct;
            // A product with the same code blocks the update only when it is a different product.
            // When editing Id 5, a code held by Id 8 returns Result true, while a code held by Id
            // 5 lets the update continue.
            SemiProduct tempSemiProduct = _SemiProductService.GetByCode(SemiProduct.Code);
            if (tempSemiProduct != null)
            {
                if (tempSemiProduct.Id != SemiProduct.Id)
                {
                    return Json(new { Result = true, ResultMessage = "Girilen kod zaten kayıtlı!" });
                }

            }
            // The product and its detail are saved first, and then the machine links are replaced.
            _SemiProductService.Update(SemiProduct);

            _SemiProductDetailService.Update(SemiProductUpdateViewModel.SemiProductDetail);
            // All existing machine links are deleted before the posted ones are added, so the
            // stored set matches the form, and clearing every machine leaves none.
            _MachineSemiProductService.DeleteAllBySemiProduct(SemiProduct.Id);
            if (SemiProductUpdateViewModel.SelectedMachineVal != null && SemiProductUpdateViewModel.SelectedMachineVal.Length > 0)
            {


                for (int i = 0; i < SemiProductUpdateViewModel.SelectedMachineVal.Length; i++)
                {
                    _MachineSemiProductService.Add(new MachineSemiProduct()
                    {
                        SemiProductId = SemiProduct.Id,
                        MachineId = Convert.ToInt32(SemiProductUpdateViewModel.SelectedMachineVal[i])
                    });
                }
            }
            // Image Save
            if (SemiProductUpdateViewModel.FileNames.Count > 0)
            {
                // Each posted file name, such as those returned by ImageUpload, is stored as a new
                // SemiProductImage row for the product.
                foreach (var item in SemiProductUpdateViewModel.FileNames)
                {
                    _semiProductImageService.Add(new SemiProductImage() { SemiProductId = SemiProduct.Id, ImageUrl = item });
                }
            }
            return Json(new { Result = false, ResultMessage = "" });

        }

        /// <summary>
        /// This action gets the data from the views and sends it to the service to delete the item from the database.
        /// </summary>
        /// <param name="SemiProductId"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int SemiProductId)

        {

            // The row is loaded by Id and passed to the service for deletion, and then the browser
            // is sent back to the list. The anti-forgery token must be posted with the request.
            SemiProduct SemiProduct = _SemiProductService.Get(SemiProductId);

            _SemiProductService.Delete(SemiProduct);

            return RedirectToAction("Index");

        }
        /// <summary>
        /// Every call gets the same fixed message, and the posted MixListModel is not read.
        /// </summary>
        public JsonResult Test(MixListModel model)
        {
            return Json("İşlem Başarılı");
        }

        public JsonResult GetMixProduct(int semiProductId)
        {
            // Gönderilen ID deki YarıMamulun Karışım - Oran Detayını çeker
            var SemiProductList = _SemiProductFormationService.GetListByProductId(semiProductId);

            // AllowGet lets this JSON be returned to a GET request, which is how the product id
            // arrives.
            return Json(SemiProductList, JsonRequestBehavior.AllowGet);
        }
        public JsonResult SemiProductListAutoComplate(string text, string month, string year)
        {
            _serviceResult.Clear();
            // Convert.ToInt32 gives 0 for a null year or month and throws for non-numeric text,
            // and the plan service receives the year, the month and the typed text.
            int yil = Convert.ToInt32(year);
            int ay = Convert.ToInt32(month);
            _serviceResult.ResultValue = _MonthlyGeneralPlanService.GetMonthlyGeneralPlan(yil, ay, text);
            return Json(_serviceResult.ResultValue, JsonRequestBehavior.AllowGet);
        }
        [HttpPost]
        public ActionResult RemoveFormation(int id)
        {
            // Unlike RemoveMixFromProduct, this returns no list, and an unknown id is ignored
            // while still reporting Result false.
            SemiProductFormation sp = _SemiProductFormationService.Get(id);
            if (sp != null)
            {
                _SemiProductFormationService.Delete(sp);
            }
            return Json(new { Result = false, ResultMessage = "" });
        }

        [HttpPost]
        public JsonResult ImageUpload(int semiProductId)
        {
            string fileNames = string.Empty;
            // Numbering continues from the count of files in ~/Image/ whose names start with the
            // product Id followed by "o". For product 12 with 12o1.png and 12o2.jpg present,
            // fileCount starts at 2 and the first upload is named 12o3 with its own extension.
            int fileCount = System.IO.Directory.GetFiles(Server.MapPath("~/Image/"), semiProductId + "o*").Length;
            for (int i = 0; i < Request.Files.Count; i++)
            {
                fileCount++;
                var file = Request.Files[i];

                // The extension is whatever follows the last dot, and it is lowercased only for
                // the check, so the saved name keeps its case. A name without a dot yields the
                // whole name as the extension and fails the check.
                string[] uzanti = file.FileName.Split('.');
                string fileUzanti = "." + uzanti[uzanti.Length - 1];
                // A disallowed extension throws HttpException 400, and files saved earlier in the
                // same request stay on disk.
                if (!new[] { ".png", ".jpg", ".jpeg", ".gif", ".bmp" }.Contains(fileUzanti.ToLowerInvariant()))
                    throw new HttpException(400, "Resim yüklenemedi.");
                string imgName = semiProductId.ToString() + "o" + fileCount + fileUzanti;
                // The original must be written first, because the thumbnail is built from the
                // saved file.
                file.SaveAs(Server.MapPath("~/Image/") + imgName);

                string sourcePath = System.IO.Path.Combine(Server.MapPath("~/Image/"), imgName);
                string destPath = System.IO.Path.Combine(Server.MapPath("~/Image/Thumb/"), imgName);
                // The thumbnail uses width 150, height 100 and png format, and is written to
                // ~/Image/Thumb/ under the same name as the original.
                ResizeSettings settings = new ResizeSettings
                {
                    Width = 150,
                    Height = 100,
                    Format = "png"
                };
                ImageBuilder.Current.Build(sourcePath, destPath, settings);

                // Names are joined with commas, for example "12o3.png,12o4.jpg", and returned as
                // one JSON string.
                if (fileNames.Length > 0)
                {
                    fileNames += "," + imgName;
                }
                else
                {
                    fileNames += imgName;
                }
            }
            return Json(fileNames);
        }

        [HttpPost]
        public ActionResult GetMachine(int smpId)
        {
            _serviceResult.Clear();
            // Result holds, as strings, the Ids of the machines this service returns for the
            // product, while TamListe holds every machine from the machine service.
            List<Machine> MachineListByMachineSemiProduct = _MachineSemiProductService.GetAvaibleMachineBySmp(smpId);
            List<Machine> MachineList = _MachineService.GetAll();
            // The array length is 0 when the service returns null, so Result is then an empty
            // array.
            string[] machineIdList = new String[MachineListByMachineSemiProduct?.Count ?? 0];
            if (MachineListByMachineSemiProduct != null)
            {
                int i = 0;
                foreach (Machine mc in MachineListByMachineSemiProduct)
                {
                    machineIdList[i] = mc.Id.ToString();
                    i++;
                }
                // ReturnCode is 0 when a list was found and 1 when it was null, and the JSON reply
                // is built from the local arrays.
                _serviceResult.ReturnCode = 0;
                _serviceResult.ResultValue = machineIdList;
            }
            else
            {
                _serviceResult.ReturnCode = 1;
            }

            return Json(new { Result = machineIdList, TamListe = MachineList }, JsonRequestBehavior.AllowGet);
        }
    }
    /// <summary>
    /// This is the shape of a posted mixture list, where each MixItem holds the mixture id, amount
    /// and code as strings.
    /// </summary>
    public class MixListModel
    {
        public List<MixItem> allmixed { get; set; }
    }
    public class MixItem
    {
        public string MixId { get; set; }
        public string MixAmount { get; set; }
        public string mixCode { get; set; }
    }
}
