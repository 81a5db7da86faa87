/*
 * Declares one call listing the districts of a city id inside a ServiceResult.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IDistrictService
    {
        ServiceResult GetDistrictsListByCityId(int cityId);
    }
}
