/*
 * Serves Admin and Expert users with pages to add and update corporate customers, and JSON
 * endpoints that feed paged, searchable tables of users and customers in the DataTables
 * server-side format. GET actions fill view models with lookup lists (countries, cities,
 * districts) from the injected services. POST actions copy the posted view-model fields into a
 * CorporateCustomerDTO, pass it to the corporate customer service and return its outcome as JSON
 * through the shared ServiceResult field. The two list actions read start, length, search and
 * order parameters from the request, then either filter, sort and page the matches in memory or
 * hand sorted paging to the service.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Filters;
using Vallalin.Zalverex.MvcWebUI.Models.Customer;
using Vallalin.Core.CrossCuttingConcerns.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Threading;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
	/// <summary>
	/// This class-level attribute requires every action to come from an authenticated user in the
	/// Admin or Expert role; action-level attributes add to it.
	/// </summary>
	[Authorize(Roles = "Admin,Expert")]
	public class CustomerController : Controller
	{
		ICustomerService _customerService;

		ICorporateCustomerService _corporateCustomerService;
		ICityService _cityService;
		IDistrictService _districtService;
		private readonly IUserService _userService;
		private readonly ICustomerAdressService _customerAdressService;

		ICountryService _countryService;

		/// <summary>
		/// One ServiceResult per controller instance is reused by the JSON actions, which call
		/// Clear() and then copy the service outcome into it.
		/// </summary>
		private readonly ServiceResult _serviceResult = new ServiceResult();


		public CustomerController(ICustomerService customerService, ICityService cityService, IUserService userService, ICorporateCustomerService corporateCustomerService, ICustomerAdressService customerAdressService, IDistrictService districtService,
			ICountryService countryService)
		{
			_customerService = customerService;
			_cityService = cityService;
			_userService = userService;
			_corporateCustomerService = corporateCustomerService;
			_customerAdressService = customerAdressService;
			_districtService = districtService;
			_countryService = countryService;
		}
		// GET: Customer
		public ActionResult Index()
		{
			return View();
		}

		public ActionResult Add()
		{
			CustomerAddViewModel customerAddViewModel = new CustomerAddViewModel();
			// The "as" cast yields null when ResultValue is not an IList<City>, so the view must
			// cope with a null Cities list.
			customerAddViewModel.Cities = _cityService.GetAllCities().ResultValue as IList<City>;
			return View(customerAddViewModel);
		}
		[HttpPost]
		public ActionResult Add(CustomerAddViewModel customerAddViewModel)
		{
			Thread.Sleep(6000);
			// Cities is refilled so that the redisplayed view has its city list again.
			customerAddViewModel.Cities = _cityService.GetAllCities().ResultValue as IList<City>;
			return View(customerAddViewModel);
		}

		public ActionResult UpdateCorporateCustomer(int id)
		{
			ViewData["MenuTitle"] = "Müşteri";
			ViewData["SubMenuTitle"] = "Kurumsal Müşteri Güncelleme";
			var corporateCustomerResult = _corporateCustomerService.Get(id);
			CorporateCustomerUpdateViewModel corporateCustomerUpdateViewModel = new CorporateCustomerUpdateViewModel();
			// A ReturnCode of 0 counts as success; any other code renders the empty view model, so
			// the form shows blank fields.
			if (corporateCustomerResult.ReturnCode == 0)
			{
				CorporateCustomer customer = corporateCustomerResult.ResultValue as CorporateCustomer;
				// CustomerId is turned into a string for CustomerNo; the POST action converts it
				// back with Convert.ToInt32.
				corporateCustomerUpdateViewModel = new CorporateCustomerUpdateViewModel
				{
					CustomerNo = Convert.ToString(customer.CustomerId),
					CompanyName = customer.CompanyName,
					EPosta = customer.EPosta,
					TaxNo = customer.TaxNo,
					TelNo = customer.TelNo,
					TelNo2 = customer.TelNo2,
					CompanyManagerEmail = customer.CompanyManagerEmail,
					CompanyManagerName = customer.CompanyManagerName,
					CompanyManagerSurName = customer.CompanyManagerSurName,
					CompanyManagerTelephone = customer.CompanyManagerTelephone,
					TaxAdministration = customer.TaxAdministration,
					Fax = customer.Fax,
					WebSite = customer.WebSite
				};
				// The address is looked up with the same id that was passed to the corporate
				// customer service, so that id is treated as the customer id.
				var corporateCustomerAddress = _customerAdressService.GetByCustomerId(id);
				corporateCustomerUpdateViewModel.CompanyAddress = corporateCustomerAddress.Address;

				corporateCustomerUpdateViewModel.Countries = _countryService.GetAllCountries().ResultValue as List<Country>;
				// GetValueOrDefault turns a missing CountryId, CityId or DistrictId into 0, so an
				// address with no country selects 0 and requests the cities of country 0.
				corporateCustomerUpdateViewModel.CountryId = corporateCustomerAddress.CountryId.GetValueOrDefault();


				corporateCustomerUpdateViewModel.Cities = _cityService.GetByCountryId(corporateCustomerAddress.CountryId.GetValueOrDefault()).ResultValue as List<City>;
				corporateCustomerUpdateViewModel.CityId = corporateCustomerAddress.CityId.GetValueOrDefault();

				corporateCustomerUpdateViewModel.DistrictId = corporateCustomerAddress.DistrictId.GetValueOrDefault();
				// Districts are loaded for the CityId set above, so this step must come after it.
				corporateCustomerUpdateViewModel.Districts = _districtService.GetDistrictsListByCityId(corporateCustomerUpdateViewModel.CityId).ResultValue as List<District>;
			}


			return View(corporateCustomerUpdateViewModel);
		}
		[HttpPost]
		public JsonResult UpdateCorporateCustomer(CorporateCustomerUpdateViewModel corporateCustomerUpdateViewModel)
		{
			ViewData["MenuTitle"] = "Müşteri";
			ViewData["SubMenuTitle"] = "Kurumsal Müşteri Güncelleme";

			// Clear is called first so that values from an earlier use of the shared field do not
			// reach this response.
			_serviceResult.Clear();
			// The code writes straight into the DTO's Customer, CorporateCustomer and
			// CustomerAddress members, so these must be non-null after construction.
			CorporateCustomerDTO customerDTO = new CorporateCustomerDTO();
			//customer
			customerDTO.Customer.Id = Convert.ToInt32(corporateCustomerUpdateViewModel.CustomerNo);

			//corporateCustomer
			customerDTO.CorporateCustomer.CompanyName = corporateCustomerUpdateViewModel.CompanyName;
			customerDTO.CorporateCustomer.TaxNo = corporateCustomerUpdateViewModel.TaxNo;

			customerDTO.CorporateCustomer.TelNo = Convert.ToString(corporateCustomerUpdateViewModel.TelNo);
			customerDTO.CorporateCustomer.TelNo2 = Convert.ToString(corporateCustomerUpdateViewModel.TelNo2);
			customerDTO.CorporateCustomer.EPosta = Convert.ToString(corporateCustomerUpdateViewModel.EPosta);

			//CompanyRepresentative
			customerDTO.CorporateCustomer.CompanyManagerEmail = corporateCustomerUpdateViewModel.CompanyManagerEmail;
			customerDTO.CorporateCustomer.CompanyManagerTelephone = corporateCustomerUpdateViewModel.CompanyManagerTelephone;
			customerDTO.CorporateCustomer.CompanyManagerName = corporateCustomerUpdateViewModel.CompanyManagerName;
			customerDTO.CorporateCustomer.CompanyManagerSurName = corporateCustomerUpdateViewModel.CompanyManagerSurName;

			customerDTO.CorporateCustomer.TaxAdministration = corporateCustomerUpdateViewModel.TaxAdministration;
			customerDTO.CorporateCustomer.Fax = corporateCustomerUpdateViewModel.Fax;
			customerDTO.CorporateCustomer.WebSite = corporateCustomerUpdateViewModel.WebSite;


			//CorporateCustomerAddress
			customerDTO.CustomerAddress.DistrictId = corporateCustomerUpdateViewModel.DistrictId;
			customerDTO.CustomerAddress.CountryId = corporateCustomerUpdateViewModel.CountryId;
			customerDTO.CustomerAddress.CityId = corporateCustomerUpdateViewModel.CityId;
			customerDTO.CustomerAddress.Address = corporateCustomerUpdateViewModel.CompanyAddress;
			// The address is marked active on every update, whatever its earlier state.
			customerDTO.CustomerAddress.IsActive = true;

			// Customer.Id comes from CustomerNo: Convert.ToInt32 gives 0 for a null value and
			// throws FormatException for non-numeric text.
			var result = _corporateCustomerService.Update(customerDTO);

			_serviceResult.ResultValue = result.ResultValue;
			_serviceResult.ReturnCode = result.ReturnCode;
			_serviceResult.ReturnMessage = result.ReturnMessage;
			_serviceResult.AlertType = result.AlertType;

			return Json(_serviceResult, JsonRequestBehavior.AllowGet);
		}
		[HttpPost]
		public ActionResult GetList()
		{
			// Convert.ToInt32 of a missing parameter (null) gives 0, so a request without start or
			// length reads start 0 and length 0.
			int start = Convert.ToInt32(Request["start"]);
			int length = Convert.ToInt32(Request["length"]);
			string searchValue = Request["search[value]"];
			// The sort column's name is found through its index. For example, order[0][column]="2"
			// reads columns[2][name].
			string sortColumnName = Request["columns[" + Request["order[0][column]"] + "][name]"];
			string sortDirection = Request["order[0][dir]"];

			List<User> _result;
			// The unfiltered total is sent as recordsTotal; the cast throws if ResultValue is not
			// a boxed int.
			var totalRowCount = (int)_userService.TotalRowsCount().ResultValue;
			var filterRowCount = totalRowCount;
			// IsNullOrWhiteSpace already covers the empty case, so this branch runs only when the
			// search text has at least one non-space character.
			if (!string.IsNullOrEmpty(searchValue) && !string.IsNullOrWhiteSpace(searchValue))
			{
				// Matches on user name, email, or first or last name (null-guarded). The full
				// match set is fetched, then counted, sorted and paged in memory.
				_result = _userService.UserList(x => x.UserName.Contains(searchValue) || (x.FirstName != null && x.FirstName.Contains(searchValue)) || (x.LastName != null && x.LastName.Contains(searchValue)) || x.Email.Contains(searchValue)).ResultValue as List<User>;
				filterRowCount = _result.Count;
				// System.Linq.Dynamic parses the "column direction" string. For example, "Email
				// desc" sorts by Email, descending.
				_result = _result.OrderBy(sortColumnName + " " + sortDirection).ToList();
				// For example, start 20 and length 10 return the 21st to 30th sorted matches.
				_result = _result.Skip(start).Take(length).ToList();
			}
			else
			{
				// With no search, the service sorts and pages the data itself, and recordsFiltered
				// stays equal to recordsTotal.
				_result = _userService.UserListForPaging($"{sortColumnName} {sortDirection}", start, length).ResultValue as List<User>;
			}

			// draw is echoed back unchanged so that the client can match this response to its
			// request.
			var data = new
			{
				data = _result,
				draw = Request["draw"],
				recordsTotal = totalRowCount,
				recordsFiltered = filterRowCount
			};
			return Json(data, JsonRequestBehavior.AllowGet);
		}
		[HttpGet]
		public ActionResult AddCorporateCustomer()
		{
			ViewData["MenuTitle"] = "Müşteri";
			ViewData["SubMenuTitle"] = "Yeni Müşteri Tanımlama";
			CorporateCustomerAddViewModel corporateCustomerAddViewModel = new CorporateCustomerAddViewModel();
			corporateCustomerAddViewModel.Countries = _countryService.GetAllCountries().ResultValue as IList<Country>;
			// Country 1 is preselected and only its cities are loaded; no district list is set
			// here.
			corporateCustomerAddViewModel.CountryId = 1;
			corporateCustomerAddViewModel.Cities = _cityService.GetByCountryId(corporateCustomerAddViewModel.CountryId).ResultValue as IList<City>;
			return View(corporateCustomerAddViewModel);
		}

		/// <summary>
		/// ValidateAntiForgeryToken rejects posts that lack the form's anti-forgery token.
		/// </summary>
		[Authorize(Roles = "Admin,Expert")]
		[HttpPost]
		[ValidateAntiForgeryToken]
		[ExceptionHandler]
		public JsonResult AddCorporateCustomer(CorporateCustomerAddViewModel corporateCustomerAddViewModel)
		{
			ViewData["MenuTitle"] = "Müşteri";
			ViewData["SubMenuTitle"] = "Yeni Müşteri Tanımlama";

			_serviceResult.Clear();
			CorporateCustomerDTO customerDTO = new CorporateCustomerDTO();
			//customer
			customerDTO.Customer.CreateDate = DateTime.Now;

			//corporateCustomer
			customerDTO.CorporateCustomer.CompanyName = corporateCustomerAddViewModel.CompanyName;
			customerDTO.CorporateCustomer.TaxNo = corporateCustomerAddViewModel.TaxNo;

			customerDTO.CorporateCustomer.TelNo = Convert.ToString(corporateCustomerAddViewModel.TelNo);
			customerDTO.CorporateCustomer.TelNo2 = Convert.ToString(corporateCustomerAddViewModel.TelNo2);
			customerDTO.CorporateCustomer.EPosta = Convert.ToString(corporateCustomerAddViewModel.EPosta);

			//CompanyRepresentative
			customerDTO.CorporateCustomer.CompanyManagerEmail = corporateCustomerAddViewModel.CompanyManagerEmail;
			customerDTO.CorporateCustomer.CompanyManagerTelephone = corporateCustomerAddViewModel.CompanyManagerTelephone;
			customerDTO.CorporateCustomer.CompanyManagerName = corporateCustomerAddViewModel.CompanyManagerName;
			customerDTO.CorporateCustomer.CompanyManagerSurName = corporateCustomerAddViewModel.CompanyManagerSurName;

			customerDTO.CorporateCustomer.TaxAdministration = corporateCustomerAddViewModel.TaxAdministration;
			customerDTO.CorporateCustomer.Fax = corporateCustomerAddViewModel.Fax;
			customerDTO.CorporateCustomer.WebSite = corporateCustomerAddViewModel.WebSite;


			//CorporateCustomerAddress
			customerDTO.CustomerAddress.DistrictId = corporateCustomerAddViewModel.DistrictId;
			customerDTO.CustomerAddress.CountryId = corporateCustomerAddViewModel.CountryId;
			customerDTO.CustomerAddress.CityId = corporateCustomerAddViewModel.CityId;
			customerDTO.CustomerAddress.Address = corporateCustomerAddViewModel.CompanyAddress;
			customerDTO.CustomerAddress.IsActive = true;

			// The outcome of Add is copied field by field into the cleared shared result below.
			var result = _corporateCustomerService.Add(customerDTO);

			_serviceResult.ResultValue = result.ResultValue;
			_serviceResult.ReturnCode = result.ReturnCode;
			_serviceResult.ReturnMessage = result.ReturnMessage;
			_serviceResult.AlertType = result.AlertType;

			return Json(_serviceResult, JsonRequestBehavior.AllowGet);
		}
		[HttpPost]
		public ActionResult CustomerList()
		{
			int start = Convert.ToInt32(Request["start"]);
			int length = Convert.ToInt32(Request["length"]);
			string searchValue = Request["search[value]"];
			string sortColumnName = Request["columns[" + Request["order[0][column]"] + "][name]"];
			string sortDirection = Request["order[0][dir]"];

			List<CustomerListView> _result;
			var totalRowCount = (int)_customerService.TotalRowsCount().ResultValue;
			var filterRowCount = totalRowCount;
			if (!string.IsNullOrEmpty(searchValue) && !string.IsNullOrWhiteSpace(searchValue))
			{
				// Customer search matches only CustomerTitle, unlike the user search, which checks
				// several fields.
				_result = _customerService.CustomerList(x => x.CustomerTitle.Contains(searchValue)).ResultValue as List<CustomerListView>;
				filterRowCount = _result.Count;
				_result = _result.OrderBy(sortColumnName + " " + sortDirection).ToList();
				_result = _result.Skip(start).Take(length).ToList();
			}
			else
			{
				// The sort string is built in the same "column direction" form as in the search
				// branch.
				_result = _customerService.CustomerListForPaging($"{sortColumnName} {sortDirection}", start, length).ResultValue as List<CustomerListView>;
			}

			var data = new
			{
				data = _result,
				draw = Request["draw"],
				recordsTotal = totalRowCount,
				recordsFiltered = filterRowCount
			};
			return Json(data, JsonRequestBehavior.AllowGet);
		}
		/// <summary>
		/// Returns every customer whose title contains the text, without paging or sorting, as the
		/// raw ResultValue.
		/// </summary>
		public ActionResult CustomerListAutoComplate(string text)
		{
			var customers = _customerService.CustomerList(x => x.CustomerTitle.Contains(text));
			return Json(customers.ResultValue, JsonRequestBehavior.AllowGet);
		}
	}
}
