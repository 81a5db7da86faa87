/*
 * Carries one link between a semi-product and a mix, along with the mix's rate.
 */
namespace Vallalin.Zalverex.MvcWebUI.Models.SemiProduct
{
    public class AddMixToSemiProductModel
    {
        public int semiProductId { get; set; }
        public int mixId { get; set; }
        public decimal rate { get; set; }
    }
}
