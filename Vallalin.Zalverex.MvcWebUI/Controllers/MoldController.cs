/*
 * Authenticated CRUD controller for molds over an injected IMoldService. It follows the list, form
 * and post-then-redirect pattern, with anti-forgery checks on every POST. The add view model
 * carries flat fields that are copied into a new Mold, while the update view model wraps a Mold
 * entity that is passed through unchanged.
 */
using System.Web.Mvc;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models.Mold;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    [Authorize]
    public class MoldController : Controller
    {
        private IMoldService _MoldService;

        public MoldController(IMoldService MoldService)
        {
            _MoldService = MoldService;
        }
       
        public ActionResult Index()
        {
            var liste = _MoldService.GetAll();
            var Moldlistviewmodel = new MoldListViewModel
            {
                KalipListesi = liste
            };

            return View(Moldlistviewmodel);
        }

        public ActionResult Add()
        {
                      return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Add(MoldAddViewModel MoldAddViewModel)
        {

            // Only Code, Description and Name are copied, so every other Mold property keeps its
            // default value.
            var Mold = new Mold
            {
                Code = MoldAddViewModel.MoldCode,
                Description = MoldAddViewModel.MoldDescription,
                Name = MoldAddViewModel.MoldName
            };

            _MoldService.Add(Mold);

            return RedirectToAction("Index");          
        }
        public ActionResult Update(int MoldId)
        {
                     
            var Mold = _MoldService.Get(MoldId);

            var moldUpdateViewModel = new MoldUpdateViewModel
            {
                Mold = Mold
            };

            return View(moldUpdateViewModel);


        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Update(MoldUpdateViewModel MoldUpdateViewModel)
        {
        
            var Mold = MoldUpdateViewModel.Mold;

            _MoldService.Update(Mold);

            return RedirectToAction("Index");
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int MoldId)
        {
            // The entity is looked up by Id and passed whole to Delete.
            var Mold = _MoldService.Get(MoldId);
            _MoldService.Delete(Mold);

            return RedirectToAction("Index");
        }


    }

}
