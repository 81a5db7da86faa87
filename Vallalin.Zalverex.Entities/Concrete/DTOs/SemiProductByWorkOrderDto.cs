/*
 * Summarizes a semi product within a work order: planned versus completed amount and weight,
 * waste, stop time, and its mixes, whose list starts empty rather than null.
 */
using System.Collections.Generic;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class SemiProductByWorkOrderDto
    {
        public int Id { get; set; }

        public string SemiProductCode { get; set; }

        public string SemiProductName { get; set; }

        public int SemiProductId { get; set; }

        public int PlanedAmound { get; set; }

        public decimal PlanedWeight { get; set; }

        public int CompletedAmound { get; set; }

        public decimal CompletedWeight { get; set; }

        public int WasteAmount { get; set; }

        public int StopTime { get; set; }

        public List<MixBySemiProductDto> mixBySemiProductDtos { get; set; } = new List<MixBySemiProductDto>();

        public string DisplayName
        {
            get
            {
                // Yields "Code - Name" labels, e.g. "S10" and "Lid" give "S10 - Lid".
                return this.SemiProductCode + " - " + this.SemiProductName;
            }
        }
    }
}
