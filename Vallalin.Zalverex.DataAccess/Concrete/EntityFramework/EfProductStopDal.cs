/*
 * Lists the stop records of one work order product line, each labelled with its stop type's
 * description. It returns the same DTO shape that the waste repository uses, so stops and wastes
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
    public class EfProductStopDal : EfEntityRepositoryBase<ProductStop, ZalverexContext>, IProductStopDal
    {
        public List<ProductStopWasteDto> GetListById(int id)
        {
            using (var db = new ZalverexContext())
            {
                // Inner join on stop type, so a stop whose type id matches no stop type is
                // omitted. Value carries the stop time, and an unknown id yields an empty list.
                return db.ProductStops.Where(p => p.WorkOrderProductId == id)
                    .Join(
                        db.StopTypes, 
                        ps => ps.StopTypeId, 
                        st => st.Id,
                        (ps, st) => new ProductStopWasteDto {
                            WorkOrderProductId = ps.WorkOrderProductId,
                            Id = ps.Id,
                            TypeName = st.Description,
                            Value = ps.StopTime
                        }).ToList();
            }
        }
    }
}
