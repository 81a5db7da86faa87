/*
 * MVC controller for component records that only authenticated users can reach; it lists, creates,
 * edits and deletes components through an injected IComponentService. GET actions fill view models
 * for the forms. POST actions validate the anti-forgery token and redirect to Index on success.
 * Create and edit reject a code that another component already holds: they queue an alert through
 * BaseController and re-render the form instead of saving.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models;
using Vallalin.Zalverex.MvcWebUI.Models.Component;
using Newtonsoft.Json;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    [Authorize]
    public class ComponentController : BaseController
    {

      
       
        IComponentService _ComponentService;
       
        public ComponentController(IComponentService ComponentService)
        {
            _ComponentService = ComponentService;
        }
        public ActionResult Index()
        {

            var liste = _ComponentService.GetAll();

            var componentlistviewmodel = new ComponentListViewModel
            {
                ElementListesi = liste
            };

            return View(componentlistviewmodel);
        }

        public ActionResult Add()
        {
                      return View();
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Add(ComponentAddViewModel ComponentAddViewModel)
        {
            
            var gelenBilesen = ComponentAddViewModel.Component;

            // Any existing component with this code blocks creation; the record is new, so the
            // lookup cannot match the component being added.
            var sameComp = _ComponentService.GetByCode(gelenBilesen.Code);

            if (sameComp != null)
            {
                AddAlert("", "Girilen kod zaten kayıtlı!", false);
               return View();
            }

             _ComponentService.Add(gelenBilesen);

            return RedirectToAction("Index");

        }

        public ActionResult Update(int ComponentId)
        {
                     
            var Component  = _ComponentService.Get(ComponentId);


            var ComponentUpdateViewModel = new ComponentUpdateViewModel
            {
                Component = Component
            };

            return View(ComponentUpdateViewModel);


        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Update(ComponentUpdateViewModel ComponentUpdateViewModel)
        {

            var gelenBilesen = ComponentUpdateViewModel.Component;

            var sameComp = _ComponentService.GetByCode(gelenBilesen.Code);

            // On edit the lookup can return the record being edited, so only a match with a
            // different Id counts as a duplicate; e.g. editing Id 5 while keeping its own code
            // finds Id 5 and passes.
            if (sameComp != null && sameComp.Id != gelenBilesen.Id)
            {
                AddAlert("", "Girilen kod zaten kayıtlı!", false);
                return View();
            }

            _ComponentService.Update(gelenBilesen);

            return RedirectToAction("Index");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int ComponentId)
        {
            // Loads the entity by Id first, because the service's Delete takes an entity, not a
            // key.
            var Component = _ComponentService.Get(ComponentId);
            _ComponentService.Delete(Component);

            return RedirectToAction("Index");
        }



    }

}
