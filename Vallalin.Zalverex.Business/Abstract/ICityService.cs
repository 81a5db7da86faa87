/*
 * Declares city lookups, either all cities or those of one country id, each returned inside a
 * ServiceResult.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ICityService
    {
        ServiceResult GetAllCities();
        ServiceResult GetByCountryId(int countryId);
    }
}
