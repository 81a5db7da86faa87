/*
 * Imports master data from uploaded Excel workbooks. Each POST action saves every posted file
 * under ~/Content and opens it through Excel automation. It then walks the active sheet from row
 * 2, turning rows into molds, semi products with their mixture shares, mixtures with their
 * component shares, or semi product details with machine links, all written through the injected
 * services. Semi product rows only resolve molds and mixtures that are already stored, so those
 * imports must run first for the links to appear. Each GET action only returns its view, and every
 * action requires an authenticated user.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    /// <summary>
    /// Applies to every action in the controller, so unauthenticated requests reach neither the
    /// upload pages nor the imports.
    /// </summary>
    [Authorize]
    public class DataController : Controller
    {
        /// <summary>
        /// Adds molds in the mold import and resolves the column 7 mold code in the semi product
        /// import.
        /// </summary>
        private readonly IMoldService _moldService;
        /// <summary>
        /// Adds semi products in their own import; in the detail import it finds a product by code
        /// or creates one.
        /// </summary>
        private readonly ISemiProductService _semiProductService;
        /// <summary>
        /// Stores the share rows that link a new semi product to up to four mixtures.
        /// </summary>
        private readonly ISemiProductFormationService _semiProductFormationService;
        /// <summary>
        /// Finds or creates mixtures by code in the mixture import and only looks them up in the
        /// semi product import.
        /// </summary>
        private readonly IMixtureService _mixtureService;
        /// <summary>
        /// Finds or creates components by code for the mixture import.
        /// </summary>
        private readonly IComponentService _componentService;
        /// <summary>
        /// Stores each component's share in a mixture.
        /// </summary>
        private readonly IMixtureFormationService _mixtureFormationService;
        /// <summary>
        /// Its lookup by product decides whether a detail row, and that row's machine links, is
        /// imported at all.
        /// </summary>
        private readonly ISemiProductDetailService _semiProductDetailService;
        /// <summary>
        /// Stores the links between a semi product and the machines named in the detail sheet.
        /// </summary>
        private readonly IMachineSemiProductService _machineSemiProductService;
        /// <summary>
        /// Resolves the six-character machine codes of the detail sheet.
        /// </summary>
        private readonly IMachineService _machineService;


        /// <summary>
        /// Shared by the actions of this controller instance; each POST action clears it before
        /// reading any file.
        /// </summary>
        private readonly ServiceResult _serviceResult = new ServiceResult();


        public DataController(IMoldService moldService, ISemiProductService semiProductService, IMixtureService mixtureService, ISemiProductFormationService semiProductFormationService
            , IComponentService componentService, IMixtureFormationService mixtureFormationService, ISemiProductDetailService semiProductDetailService, IMachineSemiProductService machineSemiProductService, IMachineService machineService)

        {
            // Every dependency is stored as given without a null check, so a missing service fails
            // only when an import uses it.
            _moldService = moldService;
            _semiProductService = semiProductService;
            _mixtureService = mixtureService;
            _semiProductFormationService = semiProductFormationService;
            _componentService = componentService;
            _mixtureFormationService = mixtureFormationService;
            _semiProductDetailService = semiProductDetailService;
            _machineSemiProductService = machineSemiProductService;
            _machineService = machineService;

        }

        #region Veri Ekleme

        // Get: Data/MoldAddData

        [HttpGet]
        public ActionResult MoldAddData()
        {

            // Returns the view named after this action, with no model.
            return View();
        }

        // Post: Data/MoldAddFromExcel
        //Kalıp
        [HttpPost]
        public ActionResult MoldAddFromExcel()
        {
            // Clears the shared result before any file is read.
            _serviceResult.Clear();

            // Handles every posted file in turn; with no files the loop is skipped and only the
            // view is returned.
            for (int i = 0; i < Request.Files.Count; i++)
            {
                HttpPostedFileBase file = Request.Files[i]; //Uploaded file

                // The test looks only at the name's final characters and is case-sensitive, so
                // 'BOOK.XLSX' is rejected. The 400 exception ends the request, but molds from
                // earlier files in the same post are already stored.
                if (!file.FileName.EndsWith("xls") && !file.FileName.EndsWith("xlsx"))
                    throw new HttpException(400, "Dosya tipiniz yanlış, lütfen '.xls' yada '.xlsx' uzantılı dosya yükleyiniz.");
                //To Save Excel File to server save the physical loaction as below
                string path = Server.MapPath("~/Content/" + System.IO.Path.GetFileName(file.FileName));
                // Only the bare file name is used, so an upload named like an earlier one replaces
                // it. The old copy is removed before saving.
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }

                file.SaveAs(path);

                //Create COM Objects.
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                // The try begins right after Excel is started, so the finally block still runs
                // whether opening the workbook or reading a row throws.
                try
                {
                    Microsoft.Office.Interop.Excel.Workbook excelBooks = excelApp.Workbooks.Open(path);
                    Microsoft.Office.Interop.Excel.Worksheet excelSheet = excelBooks.ActiveSheet;
                    // UsedRange covers only the filled area, and its Cells index is relative to
                    // its top-left cell. The column numbers below therefore assume the data starts
                    // at A1.
                    Microsoft.Office.Interop.Excel.Range excelRange = excelSheet.UsedRange;

                    // Row 1 is treated as a header; rows run up to the last used row inclusive.
                    for (int row = 2; row <= excelRange.Rows.Count; row++)
                    {
                        Mold mold = new Mold();

                        // Text gives the cell as displayed, so number formatting such as thousands
                        // separators comes along with the value.
                        mold.Code = (excelRange.Cells[row, 1] as Microsoft.Office.Interop.Excel.Range).Text;
                        // A blank code or '0' marks a row to skip, which lets empty or placeholder
                        // lines sit between data rows.
                        if (mold.Code != "" && mold.Code != null && mold.Code != "0")
                        {
                            mold.Name = (excelRange.Cells[row, 2] as Microsoft.Office.Interop.Excel.Range).Text;
                            mold.Description = (excelRange.Cells[row, 3] as Microsoft.Office.Interop.Excel.Range).Text;
                            // No check for an existing mold with this code is made here, so
                            // importing the same sheet twice depends on what Add does with
                            // duplicates.
                            _moldService.Add(mold);
                        }

                    }
                }
                finally
                {
                    // Runs for each file, even when reading throws, so every Excel instance
                    // started above is told to exit.
                    excelApp.Quit();
                }
            }


            // Renders the view named after this POST action once all files are handled.
            return View();
        }

        // Get: Data/SemiPrdAddData
        [HttpGet]
        public ActionResult SemiPrdAddData()
        {

            return View();
        }

        // Post: Data/SemiPrdAddFromExcel
        //  YARI URUNUN KENDISi
        [HttpPost]
        public ActionResult SemiPrdAddFromExcel()
        {
            _serviceResult.Clear();


            for (int i = 0; i < Request.Files.Count; i++)
            {
                HttpPostedFileBase file = Request.Files[i]; //Uploaded file

                if (!file.FileName.EndsWith("xls") && !file.FileName.EndsWith("xlsx"))
                    throw new HttpException(400, "Dosya tipiniz yanlış, lütfen '.xls' yada '.xlsx' uzantılı dosya yükleyiniz.");
                //To Save Excel File to server save the physical loaction as below
                string path = Server.MapPath("~/Content/" + System.IO.Path.GetFileName(file.FileName));
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }

                file.SaveAs(path);

                //Create COM Objects.
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                try
                {
                    Microsoft.Office.Interop.Excel.Workbook excelBooks = excelApp.Workbooks.Open(path);
                    Microsoft.Office.Interop.Excel.Worksheet excelSheet = excelBooks.ActiveSheet;
                    Microsoft.Office.Interop.Excel.Range excelRange = excelSheet.UsedRange;

                    // Column layout: 1 code, 2 name, 3 to 6 mixture codes, 7 mold code, 8 to 11
                    // the rates of those mixtures in the same order, 12 description.
                    for (int row = 2; row <= excelRange.Rows.Count; row++)
                    {
                        SemiProduct semiProduct = new SemiProduct();

                        semiProduct.Code = (excelRange.Cells[row, 1] as Microsoft.Office.Interop.Excel.Range).Text;
                        if (semiProduct.Code != "" && semiProduct.Code != null && semiProduct.Code != "0")
                        {
                        
                            // A mold code that is blank or not found leaves MoldId at its default,
                            // so the semi product is still added without a mold.
                            string moldCode = (excelRange.Cells[row, 7] as Microsoft.Office.Interop.Excel.Range).Text;
                            if(moldCode !=null && moldCode !="")
                            {
                                Mold mold = _moldService.Get(moldCode);
                                if(mold !=null)
                                {
                                    semiProduct.MoldId = mold.Id;
                                }
                            }
                            semiProduct.Name = (excelRange.Cells[row, 2] as Microsoft.Office.Interop.Excel.Range).Text;
                        
                            semiProduct.Description = (excelRange.Cells[row, 12] as Microsoft.Office.Interop.Excel.Range).Text;
                           // The returned entity's Id is used below; formations are written only
                           // when it is positive.
                           SemiProduct newSemiProduct = _semiProductService.Add(semiProduct);

                            if (newSemiProduct.Id>0)
                            {
                                // Unlike the product code, an empty mixture code is still passed
                                // to GetByCode; only a found mixture produces a formation.
                                String mix1Code = (excelRange.Cells[row, 3] as Microsoft.Office.Interop.Excel.Range).Text;
                                if (mix1Code != null)
                                {
                                    Mixture mix1 = _mixtureService.GetByCode(mix1Code);
                                    if (mix1 != null)
                                    {
                                        decimal rateDecimal = 0;

                                        // The first mixture's rate sits in column 8, five columns
                                        // to the right of its code.
                                        string rate = (excelRange.Cells[row, 8] as Microsoft.Office.Interop.Excel.Range).Text;
                                        if (rate!="")
                                        {
                                            // Everything from the first '%' on is dropped and the
                                            // number is parsed with the current culture, then
                                            // scaled by 100. A cell showing '40%' is stored as
                                            // 4000. Non-numeric text throws and stops the file
                                            // after this product was already added.
                                            rate = rate.Split('%')[0];
                                            rateDecimal = Convert.ToDecimal(rate) * 100;
                                        }
                                   
                                        // An empty rate cell still adds the formation, with Rate
                                        // 0.
                                        _semiProductFormationService.Add(new SemiProductFormation { MixtureId = mix1.Id, SemiProductId = newSemiProduct.Id, Rate = rateDecimal });
                                    }

                                }

                                // Second mixture: code in column 4, rate in column 9, handled like
                                // the first.
                                String mix2Code = (excelRange.Cells[row, 4] as Microsoft.Office.Interop.Excel.Range).Text;
                                if (mix2Code != null)
                                {
                                    Mixture mix2 = _mixtureService.GetByCode(mix2Code);
                                    if (mix2 != null)
                                    {
                                        decimal rateDecimal = 0;

                                        string rate = (excelRange.Cells[row, 9] as Microsoft.Office.Interop.Excel.Range).Text;
                                        if (rate != "")
                                        {
                                            rate = rate.Split('%')[0];
                                            rateDecimal = Convert.ToDecimal(rate) * 100;
                                        }
                                        _semiProductFormationService.Add(new SemiProductFormation { MixtureId = mix2.Id, SemiProductId = newSemiProduct.Id , Rate= rateDecimal});
                                    }

                                }

                                // Third mixture: code in column 5, rate in column 10; here a null
                                // rate text is also treated as empty.
                                String mix3Code = (excelRange.Cells[row, 5] as Microsoft.Office.Interop.Excel.Range).Text;
                                if (mix3Code != null)
                                {
                                    Mixture mix3 = _mixtureService.GetByCode(mix3Code);
                                    if (mix3 != null)
                                    {

                                        decimal rateDecimal = 0;

                                        string rate = (excelRange.Cells[row, 10] as Microsoft.Office.Interop.Excel.Range).Text;
                                        if (rate != null && rate != "")
                                        {
                                            rate = rate.Split('%')[0];
                                            rateDecimal = Convert.ToDecimal(rate) * 100;
                                        }
                                        _semiProductFormationService.Add(new SemiProductFormation { MixtureId = mix3.Id, SemiProductId = newSemiProduct.Id , Rate = rateDecimal});
                                    }

                                }


                                // Fourth mixture: code in column 6, rate in column 11.
                                String mix4Code = (excelRange.Cells[row, 6] as Microsoft.Office.Interop.Excel.Range).Text;
                                if (mix4Code != null)
                                {
                                    Mixture mix4 = _mixtureService.GetByCode(mix4Code);
                                    if (mix4 != null)
                                    {
                                        decimal rateDecimal = 0;

                                        string rate = (excelRange.Cells[row, 11] as Microsoft.Office.Interop.Excel.Range).Text;
                                        if (rate != null && rate != "")
                                        {
                                            rate = rate.Split('%')[0];
                                            rateDecimal = Convert.ToDecimal(rate) * 100;
                                        }
                                        _semiProductFormationService.Add(new SemiProductFormation { MixtureId = mix4.Id, SemiProductId = newSemiProduct.Id, Rate = rateDecimal });
                                    }

                                }
                            }
                        }


                    }
                }
                finally
                {
                    excelApp.Quit();
                }

            }

            return View();
        }
        // Get: Data/MixtureAddData
        [HttpGet]
        public ActionResult MixtureAddData()
        {

            return View();
        }
        /*--------Karistima Bilgisi----------------*/
        // Post: Data/MixtureAddFromExcel
        // karistim
        [HttpPost]
        public ActionResult MixtureAddFromExcel()
        {
            _serviceResult.Clear();



            for (int i = 0; i < Request.Files.Count; i++)
            {
                HttpPostedFileBase file = Request.Files[i]; //Uploaded file

                if (!file.FileName.EndsWith("xls") && !file.FileName.EndsWith("xlsx"))
                    throw new HttpException(400, "Dosya tipiniz yanlış, lütfen '.xls' yada '.xlsx' uzantılı dosya yükleyiniz.");
                //To Save Excel File to server save the physical loaction as below
                string path = Server.MapPath("~/Content/" + System.IO.Path.GetFileName(file.FileName));
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }

                file.SaveAs(path);

                //Create COM Objects.
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                try
                {
                    Microsoft.Office.Interop.Excel.Workbook excelBooks = excelApp.Workbooks.Open(path);
                    Microsoft.Office.Interop.Excel.Worksheet excelSheet = excelBooks.ActiveSheet;
                    Microsoft.Office.Interop.Excel.Range excelRange = excelSheet.UsedRange;

                    // Each row holds the mixture code in column 1, then four groups of three cells
                    // (component code, name, rate) starting at columns 2, 5, 8 and 11.
                    for (int row = 2; row <= excelRange.Rows.Count; row++)
                    {
                        string mixInputCode = (excelRange.Cells[row, 1] as Microsoft.Office.Interop.Excel.Range).Text;
                        if (mixInputCode != "" && mixInputCode != null && mixInputCode != "0")
                        {
                            // Existing mixtures are reused, so a later sheet can add more
                            // component rows to them; new mixtures are created with only a code.
                            Mixture mixInput = _mixtureService.GetByCode(mixInputCode);
                            if (mixInput == null)
                            {
                                mixInput = _mixtureService.Add(new Mixture { Code = mixInputCode });
                            }

                            // A non-positive Id means the mixture was not stored, and the row's
                            // components are skipped.
                            if (mixInput.Id>0)
                            {
                                int column = 2;
                                // j only counts the four groups; column carries the position,
                                // going 2, 5, 8, 11.
                                for (int j = 1; j <5 ; j++)
                                {
                                    string componentCode = (excelRange.Cells[row, column] as Microsoft.Office.Interop.Excel.Range).Text;
                                    if (componentCode != null && componentCode != "")
                                    {
                                        // A known component keeps its stored name; the name cell
                                        // is read only when the component is created.
                                        Component component = _componentService.GetByCode(componentCode);
                                        if (component == null)
                                        {
                                            string componentName = (excelRange.Cells[row, column + 1] as Microsoft.Office.Interop.Excel.Range).Text;
                                            Component newComponent = _componentService.Add(new Component { Code = componentCode, Name = componentName });
                                            if (newComponent!=null)
                                            {
                                                // The rate is the third cell of the group.
                                                string componentRate = (excelRange.Cells[row, column + 2] as Microsoft.Office.Interop.Excel.Range).Text;

                                                decimal componentRateDecimal = 0;

                                                if (componentRate != "" && componentRate != null)
                                                {
                                                    // No '%' is stripped here, so the text must be a
                                                    // plain number in the current culture; '3' becomes
                                                    // 300.
                                                    componentRateDecimal = Convert.ToDecimal(componentRate)*100;
                                                }
                                            

                                                // The formation is added without checking for an
                                                // existing one for this mixture and component.
                                                _mixtureFormationService.Add(new MixtureFormation { ComponentId = newComponent.Id, MixId = mixInput.Id, Rate = componentRateDecimal });
                                            }
                                        }
                                        else
                                        {
                                            string componentRate = (excelRange.Cells[row, column + 2] as Microsoft.Office.Interop.Excel.Range).Text;

                                            decimal componentRateDecimal = 0;

                                            if (componentRate != "" && componentRate != null)
                                            {
                                                componentRateDecimal = Convert.ToDecimal(componentRate)*100;
                                            }
                                            // Uses the same rate handling, for a component that
                                            // was already stored.
                                            _mixtureFormationService.Add(new MixtureFormation { ComponentId = component.Id, MixId = mixInput.Id, Rate = componentRateDecimal });
                                        }
                                    

                                    }
                                    // Advances even when the group's code is blank, so later
                                    // groups stay aligned.
                                    column = column + 3;
                                                     
                                }
                            

                        
                            }
                        
                        }


                    }
                }
                finally
                {
                    // Tells this file's Excel instance to exit, whether or not the rows were read
                    // without error.
                    excelApp.Quit();
                }

            }

            return View();
        }
        /*---------------YARIMAMUPUROZELLİKLER--------------------*/

        //Get: Data/SemiPrdDtlAddData
        [HttpGet]
        public ActionResult SemiPrdDtlAddData()
        {

            return View();
        }
        //POST :Data/SemiPrdDtlAddFromExcel
        [HttpPost]
        public ActionResult SemiPrdDtlAddFromExcel()
        {
            _serviceResult.Clear();

            for (int i = 0; i < Request.Files.Count; i++)
            {
                HttpPostedFileBase file = Request.Files[i]; //Uploaded file

                if (!file.FileName.EndsWith("xls") && !file.FileName.EndsWith("xlsx"))
                    throw new HttpException(400, "Dosya tipiniz yanlış, lütfen '.xls' yada '.xlsx' uzantılı dosya yükleyiniz.");
                //To Save Excel File to server save the physical loaction as below
                string path = Server.MapPath("~/Content/" + System.IO.Path.GetFileName(file.FileName));
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }

                file.SaveAs(path);

                //Create COM Objects.
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                try
                {
                    Microsoft.Office.Interop.Excel.Workbook excelBooks = excelApp.Workbooks.Open(path);
                    Microsoft.Office.Interop.Excel.Worksheet excelSheet = excelBooks.ActiveSheet;
                    Microsoft.Office.Interop.Excel.Range excelRange = excelSheet.UsedRange;

                    // Row layout: 1 semi product code, 2 name, 3 shift max piece, 4 shift max
                    // weight, 8 mold cell amount, 10 to 29 machine codes.
                    for (int row = 2; row <= excelRange.Rows.Count; row++)
                    {
                    
                        string smPrdCode = (excelRange.Cells[row, 1] as Microsoft.Office.Interop.Excel.Range).Text;

                        if (smPrdCode != "" && smPrdCode != null && smPrdCode != "0")
                        {
                        
                            // Several products may share a code; the first one returned is used.
                            List<SemiProduct> semiProducts = _semiProductService.GetAll(x=>x.Code == smPrdCode);

                            int smPrdId = 0;

                            if (semiProducts.Count == 0)
                            {
                                // A missing product is created with column 2 as both name and
                                // description, and its new Id is read straight from the result.
                                smPrdId = _semiProductService.Add(new SemiProduct { Code = smPrdCode, Name = (excelRange.Cells[row, 2] as Microsoft.Office.Interop.Excel.Range).Text, Description = (excelRange.Cells[row, 2] as Microsoft.Office.Interop.Excel.Range).Text }).Id;

                            }
                            else
                            {
                                smPrdId = semiProducts[0].Id;
                            }

                            // Products that already have a detail are skipped entirely, including
                            // their machine links, so importing the same sheet again adds neither.
                            if (_semiProductDetailService.GetByProductId(smPrdId) == null)
                            {

                        
                                // TryParse leaves 0 when the text is empty or not a number, so a
                                // bad piece or weight cell imports as zero instead of failing.
                                int.TryParse((excelRange.Cells[row, 3] as Microsoft.Office.Interop.Excel.Range).Text, out int shiftMaxPiece);
                                decimal.TryParse((excelRange.Cells[row, 4] as Microsoft.Office.Interop.Excel.Range).Text, out decimal shiftMaxWeight);

                                string moldCellText = (excelRange.Cells[row, 8] as Microsoft.Office.Interop.Excel.Range).Text;

                                int moldCell = 0;

                                if (moldCellText != "")
                                {
                                    // Unlike the TryParse calls above, this conversion throws on
                                    // non-numeric text and stops the file.
                                    moldCell = Convert.ToInt32(moldCellText);
                                }

                                // Every imported detail gets PieceWeightCode '1'.
                                _semiProductDetailService.Add(new SemiProductDetail { SemiProductId= smPrdId, ShiftMaxPiece = shiftMaxPiece, ShiftMaxWeight = shiftMaxWeight, PieceWeightCode="1", MoldCellAmount = moldCell});



                                int column = 10; // j th column
                                // Reads twenty machine columns, 10 through 29.
                                for (int j = 0; j < 20; j++)
                                {
                                    string machineCode = (excelRange.Cells[row, column] as Microsoft.Office.Interop.Excel.Range).Text;
                                    // Only codes of exactly six characters are looked up, so
                                    // 'AB1234' is tried and 'AB123' is ignored; an unknown code
                                    // adds no link.
                                    if (machineCode != "" && machineCode != null && machineCode != "0" && machineCode.Length == 6)
                                    {
                                        Machine machine = _machineService.GetByMachineCode(machineCode);
                                        if (machine != null)
                                            _machineSemiProductService.Add(new MachineSemiProduct { SemiProductId = smPrdId, MachineId = machine.Id });

                                    }
                                    // Moves on after every cell, skipped or not, so each column is
                                    // read once.
                                    column++;
                                }
                            }

                        
                        }


                    }
                }
                finally
                {
                    excelApp.Quit();
                }
            }
            // Renders the view for this action after all files are processed.
            return View();
        }

        #endregion

    }
}
