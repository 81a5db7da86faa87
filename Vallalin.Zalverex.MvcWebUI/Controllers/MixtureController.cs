/*
 * Controller for mixtures and their formations, where each formation ties a mixture Id to a
 * component Id with a rate. Unlike the other controllers, Add and Update answer with JSON that the
 * caller inspects through hasMessage. A formation can only be attached after the mixture exists:
 * the caller takes newMixId from the Add response, posts each component to AddCompToMix and
 * removes rows with RemoveFormation. The Update GET action rebuilds the current recipe as
 * SelectListModel rows, and GetComponentMix serves the formations as JSON.
 */
using System.Web.Mvc;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models.Mixture;
using Vallalin.Zalverex.MvcWebUI.Models;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    [Authorize]
    public class MixtureController : BaseController
    {

        IMixtureService _MixtureService;
        IComponentService _ComponentService;
        IMixtureFormationService _MixtureFormationService;
        public MixtureController(IMixtureService MixtureService, IComponentService ComponentService, IMixtureFormationService MixtureFormationService)
        {
            _MixtureService = MixtureService;
            _ComponentService = ComponentService;
            _MixtureFormationService = MixtureFormationService;
        }

        public ActionResult Index()
        {
           
            var liste = _MixtureService.GetAll();

            var Mixturelistviewmodel = new MixtureListViewModel
            {
                KarisimListesi = liste
            };

            return View(Mixturelistviewmodel);
        }

        public ActionResult Add()
        {
            var viewModel = new MixtureAddViewModel();

            // Bilesenler is filled with every component from the service, so the form has them all
            // available.
            viewModel.Bilesenler = _ComponentService.GetAll();
            
            return View(viewModel);
        }

        [HttpPost]
        public ActionResult Add(MixtureAddViewModel MixtureAddViewModel)
        {

            var gelenKarisim = MixtureAddViewModel.Mixture;

            var sameMix = _MixtureService.GetByCode(gelenKarisim.Code);

            // A duplicate code returns hasMessage true instead of saving, and that response
            // carries no newMixId, so callers must check hasMessage first.
            if (sameMix != null)
            {
                return Json(new {
                    hasMessage = true,
                    message = "Girilen kod daha önce tanımlanmış!"
                }, JsonRequestBehavior.AllowGet);
            }

            // Add returns the stored mixture, and its Id is sent back so that later AddCompToMix
            // calls can attach components to it.
            var newMix=_MixtureService.Add(gelenKarisim);

            return Json(new
            {
                hasMessage = false,
                message = "Girilen kod zaten kayıtlı!",
                newMixId = newMix.Id
            }, JsonRequestBehavior.AllowGet);

        }

        [HttpPost]
        public ActionResult AddCompToMix(AddCompToMixModel model)
        {

            var mix = model.mixId;
            var component = model.componentId;
            var rate = model.rate;

            // The formation is built from the three posted values alone; its new Id is returned as
            // a bare JSON number, which RemoveFormation accepts later.
            var formation = new MixtureFormation() { MixId = mix, ComponentId = component, Rate = rate };
            var newFormation = _MixtureFormationService.Add(formation);

            return Json(newFormation.Id, JsonRequestBehavior.AllowGet);

        }


        public ActionResult Update(int MixtureId)
        {
                     
            var Mixture  = _MixtureService.Get(MixtureId);
            var viewModel = new MixtureUpdateViewModel
            {
                Mixture = Mixture
            };

            viewModel.Bilesenler = _ComponentService.GetAll();

            // A null result leaves SelectList untouched. Each row gets the item's Id, the
            // DisplayName string in SelectedId and the rate, with a null ComponentRate stored as
            // 0; e.g. null becomes 0m.
            var standartRecept = _MixtureFormationService.GetCompListByMixId(MixtureId);

            if (standartRecept != null)
            {
                foreach (var item in standartRecept)
                {
                    viewModel.SelectList.Add(new SelectListModel { SelectedId = item.DisplayName, SelectedRate=item.ComponentRate ?? 0, Id=item.Id });
                }
            }
            
            return View(viewModel);


        }

        [HttpPost]
        public ActionResult Update(MixtureUpdateViewModel MixtureUpdateViewModel)
        {

            var gelenKarisim = MixtureUpdateViewModel.Mixture;

            var sameMix = _MixtureService.GetByCode(gelenKarisim.Code);

            // As in the component controller, a mixture may keep its own code; only a record with
            // the same code and a different Id is rejected.
            if (sameMix != null && sameMix.Id != gelenKarisim.Id)
            {
                return Json(new
                {
                    hasMessage = true,
                    message = "Girilen kod zaten kayıtlı!"
                }, JsonRequestBehavior.AllowGet);

            }

            _MixtureService.Update(gelenKarisim);

            return Json(new
            {
                hasMessage = false,
                message = ""
            }, JsonRequestBehavior.AllowGet);
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int MixtureId)
        {
            var Mixture = _MixtureService.Get(MixtureId);
            _MixtureService.Delete(Mixture);

            return RedirectToAction("Index");
        }



        /// <summary>
        /// Returns the formations from GetListByMixId as JSON, and AllowGet lets a plain GET
        /// request read them.
        /// </summary>
        public JsonResult GetComponentMix(int mixtureId)
        {
            var componentMix = _MixtureFormationService.GetListByMixId(mixtureId);

            return Json(componentMix, JsonRequestBehavior.AllowGet);
        }


        [HttpPost]
        public ActionResult RemoveFormation(int id)
        {
            var mixF = _MixtureFormationService.Get(id);
            
            // An Id with no formation is ignored and the same success response is returned, so
            // repeated removals do not fail.
            if (mixF!=null)
            {
                _MixtureFormationService.Delete(mixF);
            }

            return Json(new
            {
                hasMessage = false,
                message = ""
            }, JsonRequestBehavior.AllowGet);
        }


    }

}
