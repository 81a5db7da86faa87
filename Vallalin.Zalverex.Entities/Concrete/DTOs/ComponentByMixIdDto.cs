/*
 * Describes one component within a mix, with its rate and a combined code-and-name label.
 */
namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class ComponentByMixIdDto
    {
        public int Id { get; set; }

        public int MixId { get; set; }

        public int ComponentId { get; set; }

        public decimal? ComponentRate { get; set; }

        public string ComponentName { get; set; }

        public string ComponentCode { get; set; }
        
        public string DisplayName
        {
            get
            {
                // Null parts concatenate as empty text, e.g. code "C1" with a null name gives "C1
                // - ".
                return this.ComponentCode + " - " + this.ComponentName;
            }            
        }
    }
}
