/*
 * Declares HTML-to-PDF conversion: one url becomes a byte array written against a target folder,
 * or several urls are merged into a string result, with margins defaulting to 10, 1, 10 and 10.
 */
namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IPdfManager
    {
        byte[] HtmlToPdf(string url, string targetFolder, string fileName = "", int MarginTop = 10, int MarginBotton = 1, int MarginLeft = 10, int MarginRight = 10);
        string HtmlToPdfMerge(string[] urlList, string fileName = "", int MarginTop = 10, int MarginBotton = 1, int MarginLeft = 10, int MarginRight = 10);
    }
}
