/*
 * Returns the districts of one city in a new ServiceResult built on each call, so a result stays
 * independent of later calls.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class DistrictManager : IDistrictService
    {
        private readonly IDistrictDal _districtDal;

        public DistrictManager(IDistrictDal districtDal)
        {
            _districtDal = districtDal;
        }

        public ServiceResult GetDistrictsListByCityId(int cityId)
        {
            ServiceResult serviceResult=new ServiceResult();
            try
            {
                // Filters districts by CityId; an exception from the query gives code 100 and a
                // danger alert instead of the list.
                serviceResult.ResultValue = _districtDal.GetList(x => x.CityId == cityId);
                serviceResult.AlertType = "success";
                serviceResult.ReturnCode = 0;
                serviceResult.ReturnMessage = "İlçeler Tablodan Getirildi.";
            }
            catch (Exception e)
            {
                serviceResult.AlertType = "danger";
                serviceResult.ReturnCode = 100;
                serviceResult.ReturnMessage = "İlçeler Tablodan Alınamadı.";
            }
            return serviceResult;
        }

    }
}
