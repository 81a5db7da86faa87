/*
 * Authenticated controller that maintains stop type records through an injected IStopTypeService.
 * Index lists them, GET actions render forms, and anti-forgery-protected POST actions save through
 * the service and redirect to Index.
 */
using System.Web.Mvc;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models.StopType;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    [Authorize]
    public class StopTypeController : Controller
    { 
        private IStopTypeService _StopTypeService;

        public StopTypeController(IStopTypeService StopTypeService)
        {
            _StopTypeService = StopTypeService;
        }

        public ActionResult Index()
        {
            var liste = _StopTypeService.GetAll();
            var StopTypelistviewmodel = new StopTypeListViewModel
            {
                DuraklamaListesi = liste
            };

        return View(StopTypelistviewmodel);
        }

        public ActionResult Add()
        {
                      return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Add(StopTypeAddViewModel StopTypeAddViewModel)
        {
             
            // Only Description is taken from the posted StopType; the bound object's other
            // properties are dropped, and the new entity starts with defaults for them.
            var StopType = new StopType {Description=StopTypeAddViewModel.StopType.Description};
           
            _StopTypeService.Add(StopType);

            return RedirectToAction("Index");          
        }
        public ActionResult Update(int StopTypeId)
        {
                     
            var StopType = _StopTypeService.Get(StopTypeId);

            var StopTypeUpdateViewModel = new StopTypeUpdateViewModel
            {
                StopType = StopType
            };

            return View(StopTypeUpdateViewModel);


        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Update(StopTypeUpdateViewModel StopTypeUpdateViewModel)
        {
        
            // Update, by contrast, sends the bound StopType as it is, so every property bound from
            // the form reaches the service.
            var StopType = StopTypeUpdateViewModel.StopType;

            _StopTypeService.Update(StopType);

            return RedirectToAction("Index");
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int StopTypeId)
        {
            // Fetches the entity for the given Id before deleting, since the service's Delete
            // takes an entity.
            var StopType = _StopTypeService.Get(StopTypeId);
            _StopTypeService.Delete(StopType);

            return RedirectToAction("Index");
        }


    }

}
