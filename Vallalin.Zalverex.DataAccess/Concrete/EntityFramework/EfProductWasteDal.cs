using System.Collections.Generic;
using System.Linq;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfProductWasteDal : EfEntityRepositoryBase<ProductWaste, ZalverexContext>, IProductWasteDal
    {
        public List<ProductStopWasteDto> GetListById(int id)
        {
            using (var db = new ZalverexContext())
            {
                var result = db.ProductWastes.Where(p => p.WorkOrderProductId == id)
                    .Join(
                        db.WasteTypes, 
                        ps => ps.WasteTypeId, 
                        wt => wt.Id,
                        (ps, wt) => new ProductStopWasteDto {
                            WorkOrderProductId = ps.WorkOrderProductId,
                            Id = ps.Id,
                            TypeName = wt.Description,
                            Value = ps.WasteAmount
                            
                        }).ToList();
                        return result;
            }
        }
    }
}
