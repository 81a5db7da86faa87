/*
 * Holds one PlanDetailDto together with lists of MixBySemiProductDto and ComponentByMixIdDto, so
 * all three travel as a single object.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using System.Collections.Generic;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    public class Data
    {
        public PlanDetailDto PlanDetailDto { get; set; }
        public List<MixBySemiProductDto> mixBySemiProductDto { get; set; }
        public List<ComponentByMixIdDto> componentByMixIdDtos { get; set; }
    }
}
