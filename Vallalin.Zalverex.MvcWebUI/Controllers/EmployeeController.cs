/*
 * Authenticated CRUD controller for employee records, backed by an injected IEmployeeService.
 * Index lists all employees, and the GET Add and Update actions render forms. The POST actions
 * require anti-forgery validation, pass the bound Employee straight to the service and redirect to
 * Index. This controller derives from Controller rather than BaseController, so AddAlert is not
 * available here.
 */
using System.Web.Mvc;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models.Employee;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    [Authorize]
    public class EmployeeController : Controller
    {
        private IEmployeeService _employeeService;
        public EmployeeController(IEmployeeService employeeService)
        {
                _employeeService = employeeService; 
        }
        public ActionResult Index()
        {
            var personelList = _employeeService.GetAll();
            var viewModel = new EmployeeListViewModel
            {
                PersonelListesi = personelList
            };
            return View(viewModel);
        }

        public ActionResult Add()
        {
                      return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Add(EmployeeAddViewModel employeeAddViewModel)
        {
                    
            // The posted entity is saved exactly as bound, with no lookup or code check before the
            // service call.
            var personel = employeeAddViewModel.Employee;
           
            _employeeService.Add(personel);

            return RedirectToAction("Index");          
        }
        public ActionResult Update(int EmployeeId)
        {
                     
            var personel = _employeeService.Get(EmployeeId);

            var personelUpdateViewModel = new EmployeeUpdateViewModel
            {
                Employee = personel
            };

            return View(personelUpdateViewModel);


        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Update(EmployeeUpdateViewModel employeeUpdateViewModel)
        {
        
            var personel = employeeUpdateViewModel.Employee;

            _employeeService.Update(personel);

            return RedirectToAction("Index");
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int EmployeeId)
        {
            // Fetches the employee by Id and hands the entity to the service, then returns to the
            // list.
            var personel = _employeeService.Get(EmployeeId);
            _employeeService.Delete(personel);

            return RedirectToAction("Index");
        }


    }

}
