/*
 * Lists semi-products, each paired with its Mold entity, and defines SemiProductBrmCode, a simple
 * pair of id and code.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;

namespace Vallalin.Zalverex.MvcWebUI.Models.SemiProduct
{
    public class SemiProductListViewModel
    {
        /// <summary>
        /// Starts as an empty list, so a view can render it without a null check.
        /// </summary>
        public List<SemiProductMold> YariMamulListesi { get; set; }=new List<SemiProductMold>();
    }
    public class SemiProductMold
    {
        public Entities.Models.SemiProduct SemiProduct { get; set; }
        public Entities.Models.Mold Mold { get; set; }
    }
    public class SemiProductBrmCode
    {
        public int Id { get; set; }
        public string Code { get; set; }
    }

}
