/*
 * Authenticated controller for waste type records, built on an injected IWasteTypeService. It uses
 * the same list, form and post-redirect-get flow as the other catalogue controllers, with
 * anti-forgery validation on each POST.
 */
using System.Web.Mvc;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models.WasteType;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    [Authorize]
    public class WasteTypeController : Controller
    {
        private IWasteTypeService _WasteTypeService;

        public WasteTypeController(IWasteTypeService WasteTypeService)
        {
            _WasteTypeService = WasteTypeService;
        }
        public ActionResult Index()
        {
            var liste = _WasteTypeService.GetAll();
            var WasteTypelistviewmodel = new WasteTypeListViewModel
            {
                FireListesi = liste
            };

            return View(WasteTypelistviewmodel);
        }

        public ActionResult Add()
        {
                      return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Add(WasteTypeAddViewModel WasteTypeAddViewModel)
        {

            // A fresh WasteType is created from the posted Description alone, so no other value
            // bound from the form is stored on insert.
            var WasteType = new WasteType { Description = WasteTypeAddViewModel.WasteType.Description };

            _WasteTypeService.Add(WasteType);

            return RedirectToAction("Index");          
        }
        public ActionResult Update(int WasteTypeId)
        {
                     
            var WasteType = _WasteTypeService.Get(WasteTypeId);

            var wasteTypeUpdateViewModel = new WasteTypeUpdateViewModel
            {
                WasteType = WasteType
            };

            return View(wasteTypeUpdateViewModel);


        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Update(WasteTypeUpdateViewModel WasteTypeUpdateViewModel)
        {
        
            // Edits pass the bound WasteType whole, unlike Add, so all posted properties reach the
            // service.
            var WasteType = WasteTypeUpdateViewModel.WasteType;

            _WasteTypeService.Update(WasteType);

            return RedirectToAction("Index");
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int WasteTypeId)
        {
            // The record is read by Id first, and Delete receives the loaded entity; the action
            // then returns to the list.
            var WasteType = _WasteTypeService.Get(WasteTypeId);
            _WasteTypeService.Delete(WasteType);

            return RedirectToAction("Index");
        }


    }

}
