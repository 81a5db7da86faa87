/*
 * Serves a product page and a fixed five-item product catalogue as JSON. The catalogue is built in
 * memory on every call, with no service or data store behind it, so each request returns the same
 * items.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    public class ProductController : Controller
    {
        // GET: Product
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// The list is rebuilt per request. AllowGet lets a plain GET receive the array, which MVC
        /// otherwise refuses for JSON results.
        /// </summary>
        public ActionResult GetProductList()
        {
            List<ProductInfo> lstProduct = new List<ProductInfo>();
            lstProduct.Add(new ProductInfo { label = "Elma", desc = "1 Kasa Elma" });
            lstProduct.Add(new ProductInfo { label = "Finike Portakal", desc = "Finike" });
            lstProduct.Add(new ProductInfo { label = "Köyceğiz Portakal", desc = "Köyceğiz" });
            lstProduct.Add(new ProductInfo { label = "Aydın İncir", desc = "Aydın" });
            lstProduct.Add(new ProductInfo { label = "Ödemiş İncir", desc = "İncir" });


            // Each entry pairs a sequential Id, 1 to 5, with a decimal Price, so a value like
            // 15.50 keeps exact cents rather than a binary floating-point approximation.
            List<ProductInfo2> lstProduct2 = new List<ProductInfo2>()
            {
                new ProductInfo2
                {
                    ProductName="Elma",
                    ProductDesc="1 Kasa Elma",
                    Id=1,
                    Price=15.50m
                },
                new ProductInfo2
                {
                    ProductName="Finike Portakal",
                    ProductDesc="Finike",
                    Id=2,
                    Price=18.50m
                },
                new ProductInfo2
                {
                    ProductName="Köyceğiz Portakal",
                    ProductDesc="Köyceğiz",
                    Id=3,
                    Price=21.00m
                },
                new ProductInfo2
                {
                    ProductName="Aydın İncir",
                    ProductDesc="Aydın",
                    Id=4,
                    Price=9.36m
                },
                new ProductInfo2
                {
                    ProductName="Ödemiş İncir",
                    ProductDesc="İncir",
                    Id=5,
                    Price=18.99m
                }
            };

            // The response body is a bare JSON array of objects carrying Id, ProductName,
            // ProductDesc and Price.
            return Json(lstProduct2, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Lower-case property names label and desc would appear unchanged as keys in any JSON
        /// built from this type.
        /// </summary>
        public class ProductInfo
        {
            public string label { get; set; }

            public string desc { get; set; }
        }

        /// <summary>
        /// Shape of each catalogue item returned by GetProductList; its property names become the
        /// JSON keys the client reads.
        /// </summary>
        public class ProductInfo2
        {
            public int Id { get; set; }
            public string ProductName { get; set; }

            public string ProductDesc { get; set; }

            public decimal Price { get; set; }
        }
    }
}
