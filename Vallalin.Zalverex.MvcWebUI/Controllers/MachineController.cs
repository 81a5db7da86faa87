/*
 * Authenticated controller that manages machine records through an injected IMachineService. GET
 * actions load data into list or update view models. POST actions validate the anti-forgery token,
 * forward the bound Machine to the service and redirect to Index, so a post that does not throw
 * never re-renders its form.
 */
using System.Web.Mvc;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models.Machine;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    [Authorize]
    public class MachineController : Controller
    {
        private IMachineService _machineService;

        public MachineController(IMachineService machineService)
        {
            _machineService = machineService;
        }
        public ActionResult Index()
        {
            var machineList = _machineService.GetAll();
            var viewModel = new MachineListViewModel
            {
                MakineListesi = machineList
            };
            return View(viewModel);
        }

        public ActionResult Add()
        {
                      return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Add(MachineAddViewModel machineAddViewModel)
        {

            var machine = machineAddViewModel.Machine;

            _machineService.Add(machine);

            return RedirectToAction("Index");          
        }
        /// <summary>
        /// The parameter name machineId must match the route or query value the update link sends,
        /// since model binding matches values by name.
        /// </summary>
        public ActionResult Update(int machineId)
        {
                     
            var machine = _machineService.Get(machineId);

            var machineUpdateViewModel = new MachineUpdateViewModel
            {
                Machine = machine
            };

            return View(machineUpdateViewModel);


        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Update(MachineUpdateViewModel machineUpdateViewModel)
        {
        
            // The whole Machine object comes from the form, so any property the form does not post
            // keeps its default value in the object handed to Update.
            var machine = machineUpdateViewModel.Machine;

            _machineService.Update(machine);

            return RedirectToAction("Index");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int machineId)
        {
            var machine = _machineService.Get(machineId); 
            _machineService.Delete(machine);

            return RedirectToAction("Index");
        }


    }

}
