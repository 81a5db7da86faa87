/*
 * Serves district lists by city id and city lists by country id as JSON ServiceResults.
 */
using Vallalin.Zalverex.Business.Abstract;
using Newtonsoft.Json;
using System.Web;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    public class CityController : Controller
    {
        private readonly IDistrictService _districtService;
        private readonly ICityService _cityService;
        public CityController(IDistrictService districtService, ICityService cityService)
        {
            _districtService = districtService;
            _cityService = cityService;
        }

        public JsonResult DistrictList(int cityId)
        {

            var data = _districtService.GetDistrictsListByCityId(cityId);
            if (data.ReturnCode == 0 && data.ResultValue != null)
            {
                // On success with a value, ResultValue is replaced by its JSON text. The client
                // therefore gets a string inside the JSON response and must parse it a second
                // time. Failures and null values pass through unchanged.
                data.ResultValue = JsonConvert.SerializeObject(data.ResultValue);
                data.ReturnMessage = "İşlem Başarıyla Tamamlanmıştır.";
            }
            return Json(data, JsonRequestBehavior.AllowGet);
        }

        public JsonResult CityList(int countryId)
        {
            // Uses the same shaping as DistrictList, keyed by country id.
            var data = _cityService.GetByCountryId(countryId);
            if (data.ReturnCode == 0 && data.ResultValue != null)
            {
                data.ResultValue = JsonConvert.SerializeObject(data.ResultValue);
                data.ReturnMessage = "İşlem Başarıyla Tamamlanmıştır.";
            }

            return Json(data, JsonRequestBehavior.AllowGet);
        }
    }
}
