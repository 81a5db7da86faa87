/*
 * Describes a mix assigned to a semi product, with its rate and its component list, which starts
 * empty rather than null.
 */
using System.Collections.Generic;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class MixBySemiProductDto
    {
        public List<ComponentByMixIdDto> componentByMixIdDtos { get; set; }=new List<ComponentByMixIdDto>();   
        
        public int Id { get; set; }

        public string MixtureCode { get; set; }

        public string MixtureName { get; set; }

        public int MixtureId { get; set; }

        public decimal Rate { get; set; }

        public string DisplayName
        {
            get
            {
                // Builds a "Code - Name" label, the same pattern used for components.
                return this.MixtureCode + " - " + this.MixtureName;
            }
        }
    }
}
