/*
 * Lists the waste records of one work order product line, each labelled with its waste type's
 * description. It returns the same DTO shape that the stop repository uses, so wastes and stops
 * share one list type.
 */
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
                // Inner join on waste type, so a waste whose type id matches no waste type is
                // omitted. Value carries the waste amount, and an unknown id yields an empty list.
                return db.ProductWastes.Where(p => p.WorkOrderProductId == id)
                    .Join(
                        db.WasteTypes, 
                        pw => pw.WasteTypeId, 
                        wt => wt.Id,
                        (pw, wt) => new ProductStopWasteDto {
                            WorkOrderProductId = pw.WorkOrderProductId,
                            Id = pw.Id,
                            TypeName = wt.Description,
                            Value = pw.WasteAmount
                            
                        }).ToList();
            }
        }
    }
}
