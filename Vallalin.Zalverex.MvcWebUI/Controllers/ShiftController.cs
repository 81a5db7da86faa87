using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models.Shift;
using System.Collections.Generic;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    /// <summary>
    /// Any signed-in user can reach these actions, since no role is required.
    /// </summary>
    [Authorize]
    public class ShiftController : Controller
    {
        private IShiftService _shiftService;
        /// <summary>
        /// The ShiftController's constructor. It contains dependencies.
        /// </summary>
        /// <param name="shiftService"></param>
        public ShiftController(IShiftService shiftService)
        {
            _shiftService = shiftService;
        }
        /// <summary>
        /// This action gets the data from the services and sends it to the view.
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            List<Shift> ShiftList = _shiftService.GetAll();
            ShiftListViewModel shiftListViewModel = new ShiftListViewModel()
            {
                VardiyaListesi = ShiftList
            };
            return View(shiftListViewModel);
        }
        /// <summary>
        /// This action gets the data from the services and sends it to the view for add operation.
        /// </summary>
        /// <returns></returns>
        public ActionResult Add()
        {
            return View();
        }
        /// <summary>
        /// This action gets the data from the view and sends it to the services to add an item in the database.
        /// </summary>
        /// <param name="shiftAddViewModel"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Add(ShiftAddViewModel shiftAddViewModel)
        {
            // The form must include the anti-forgery token, because this action validates it.
            Shift Shift = shiftAddViewModel.Shift;   // gets data from view's request and stores in a temporary variable.
            _shiftService.Add(Shift);           // Executes the method in the service and sends the temporary variable as a parameter.
            return RedirectToAction("Index");
        }
        /// <summary>
        /// This action gets the data from the services and sends it to the view for update operation.
        /// </summary>
        /// <param name="ShiftId"></param>
        /// <returns></returns>
        public ActionResult Update(int ShiftId)
        {
            Shift Shift = _shiftService.Get(ShiftId);
            ShiftUpdateViewModel shiftUpdateViewModel = new ShiftUpdateViewModel()
            {
                Shift = Shift
            };
            return View(shiftUpdateViewModel);
        }
        /// <summary>
        /// This action gets the data from the view and sends it to the service to update the item in the database.
        /// </summary>
        /// <param name="shiftUpdateViewModel"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Update(ShiftUpdateViewModel shiftUpdateViewModel)
        {
            // The Shift is built only from posted form values, so the form must send Id and every
            // field that should keep its value. Unposted fields bind to their defaults.
            Shift Shift = shiftUpdateViewModel.Shift;
            _shiftService.Update(Shift);

            return RedirectToAction("Index");
        }

        /// <summary>
        /// This action gets the data from the views and sends it to the service to delete the item from the database.
        /// </summary>
        /// <param name="ShiftId"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int ShiftId)
        {
            // The shift is loaded by id first because the service deletes by entity.
            Shift Shift = _shiftService.Get(ShiftId);
            _shiftService.Delete(Shift);
            return RedirectToAction("Index");
        }
    }
}
