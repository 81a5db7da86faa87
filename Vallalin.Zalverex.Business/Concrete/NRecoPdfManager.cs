/*
 * Generates PDFs with NReco's HtmlToPdfConverter. HtmlToPdf converts one HTML source and returns
 * the PDF bytes in memory. HtmlToPdfMerge converts several sources into a single PDF, writes it
 * under App_Data and returns only its file name. Both methods build their converter through
 * CreateConverter, so margins are applied the same way.
 */
using System;
using System.IO;
using System.Web.Hosting;
using NReco.PdfGenerator;
using Vallalin.Zalverex.Business.Abstract;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class NRecoPdfManager : IPdfManager
    {
        public byte[] HtmlToPdf(string url, string targetFolder, string fileName = "", int MarginTop = 10, int MarginBotton = 1, int MarginLeft = 10, int MarginRight = 10)
        {
            var htmlToPdf = CreateConverter(MarginTop, MarginBotton, MarginLeft, MarginRight);
            return htmlToPdf.GeneratePdfFromFile(url, null);
        }

        public string HtmlToPdfMerge(string[] urlList, string fileName = "", int MarginTop = 10, int MarginBotton = 1, int MarginLeft = 10, int MarginRight = 10)
        {
            if (string.IsNullOrEmpty(fileName))
                fileName = $"{Guid.NewGuid()}.pdf";

            // MapPath returns null outside an ASP.NET host, so App_Data under the application base
            // directory is used instead. CreateDirectory does nothing if the folder already
            // exists.
            var rootPath = HostingEnvironment.MapPath("~/App_Data") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
            Directory.CreateDirectory(rootPath);

            var htmlToPdf = CreateConverter(MarginTop, MarginBotton, MarginLeft, MarginRight);
            htmlToPdf.GeneratePdfFromFiles(urlList, null, Path.Combine(rootPath, fileName));
            // Only the bare name is returned; a caller has to combine it with the App_Data path to
            // read the file.
            return fileName;
        }

        private HtmlToPdfConverter CreateConverter(int marginTop, int marginBotton, int marginLeft, int marginRight)
        {
            return new HtmlToPdfConverter
            {
                Margins = new PageMargins
                {
                    Top = marginTop,
                    Bottom = marginBotton,
                    Left = marginLeft,
                    Right = marginRight
                }
            };
        }
    }
}
