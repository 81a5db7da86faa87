/*
 * Reads city rows through the injected data-access object and wraps them in a ServiceResult,
 * either all cities or only those of one country. Each method builds a fresh result on every call,
 * so a result returned earlier is never changed by a later call. Success carries the list with
 * ReturnCode 0 and AlertType success. Any exception is caught and reported as ReturnCode 100 with
 * AlertType danger.
 */
using System;
using System.Linq;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CityManager : ICityService
    {
        private readonly ICityDal _cityDal;

        public CityManager(ICityDal cityDal)
        {
            _cityDal = cityDal;
        }

        public ServiceResult GetAllCities()
        {
            var serviceResult = new ServiceResult();

            try
            {
                // ToList runs inside the try, so an exception from the query or from reading its
                // rows lands in the catch instead of reaching the caller.
                serviceResult = new ServiceResult()
                {
                    ResultValue = _cityDal.GetList().ToList(),
                    ReturnCode = 0,
                    ReturnMessage = "İller Tablodan Getirildi",
                    AlertType = "success"
                };
            }
            catch (Exception)
            {
                // On failure ResultValue changes from a list to a string, so callers should check
                // ReturnCode before casting it.
                serviceResult.ResultValue = "";
                serviceResult.ReturnCode = 100;
                serviceResult.ReturnMessage = "İller Tablodan Getirilemedi.";
                serviceResult.AlertType = "danger";
            }

            return serviceResult;
        }
        public ServiceResult GetByCountryId(int countryId)
        {
            var serviceResult = new ServiceResult();

            try
            {
                // Only rows whose CountryId equals the argument are kept; the error path matches
                // GetAllCities.
                serviceResult = new ServiceResult()
                {
                    ResultValue = _cityDal.GetList(x=>x.CountryId== countryId).ToList(),
                    ReturnCode = 0,
                    ReturnMessage = "İller Tablodan Getirildi",
                    AlertType = "success"
                };
            }
            catch (Exception)
            {
                serviceResult.ResultValue = "";
                serviceResult.ReturnCode = 100;
                serviceResult.ReturnMessage = "İller Tablodan Getirilemedi.";
                serviceResult.AlertType = "danger";
            }

            return serviceResult;
        }
    }
}
