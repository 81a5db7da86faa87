/*
 * Repository contract for MachineSemiProduct adding a query that returns Machine entities for a
 * semi-product id.
 */
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;
using System.Collections.Generic;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface IMachineSemiProductDal : IEntityiRepository<MachineSemiProduct>
    {
        List<Machine> GetAvaibleMachineBySmp(int smpId);
    }
}
