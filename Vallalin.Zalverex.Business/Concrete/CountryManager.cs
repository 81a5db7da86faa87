/*
 * Fetches all countries and wraps them in a ServiceResult that carries a return code, a message
 * and an alert type for display. A failure never escapes as an exception; it is turned into an
 * error result.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using System;
using System.Linq;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CountryManager : ICountryService
    {
        readonly ICountryDal _countryDal;

        public CountryManager(ICountryDal countryDal)
        {
            _countryDal = countryDal;
        }

        public ServiceResult GetAllCountries()
        {
            // Created before the try so the catch block has an object to fill in when the query
            // throws.
            ServiceResult result = new ServiceResult();
            try
            {
                // Code 0 with alert type success marks the normal path. ToList runs the query
                // inside the try, so its errors are caught below.
                result = new ServiceResult
                {
                    ResultValue = _countryDal.GetList().ToList(),
                    ReturnCode = 0,
                    ReturnMessage = "Ülkeler Tablodan Getirildi",
                    AlertType = "success"
                };
            }
            catch (Exception)
            {
                // Any exception is reported as code 100 with an empty-string value and alert type
                // danger. The exception itself is discarded.
                result.ResultValue = "";
                result.ReturnCode = 100;
                result.ReturnMessage = "Ülkeler Tablodan Getirilemedi.";
                result.AlertType = "danger";
            }

            return result;
        }
    }
}
