/*
 * One product line of an order, with quantity, unit price, row total, and the box and print
 * specification fields as text.
 */
namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class OrderProductsDto
    {
        public int? OrderId { get; set; }

        public int? ProductId { get; set; }

        public string ProductName { get; set; }

        public int? Amount { get; set; }

        public decimal? Price { get; set; }

        /// <summary>
        /// The only non-nullable id here, so an unfilled value reads as 0.
        /// </summary>
        public int OrderProductId { get; set; }

        /// <summary>
        /// Stored directly rather than derived from Amount and Price.
        /// </summary>
        public decimal? RowTotal { get; set; }

        public string BoxSizeFromFigure { get; set; }

        public string PrintFigure { get; set; }

        public string PrintType { get; set; }

        public string PrintFace { get; set; }

        public string MergerFigure { get; set; }

        public string DeepFigure { get; set; }

        public string CoverFigure { get; set; }

        public string Lak { get; set; }

        public string WindowSize { get; set; }

        public bool? HasGofre { get; set; }

        public string BoxSize { get; set; }
        
        public string BoxFigure { get; set; }
    }
}
