/*
 * Flat record joining a basket line with its product and currency names. Every field is nullable,
 * so consumers must handle missing values.
 */
namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class BasketProductDto
    {   
        public int? BasketId { get; set; }

        public int? BasketProductId { get; set; }

        public int? ProductId { get; set; }

        public string ProductName { get; set; }

        public int? Amount { get; set; }

        public int? CurrencyId { get; set; }

        public string CurrencyName { get; set; }

        public decimal? Price { get; set; }
    }
}
