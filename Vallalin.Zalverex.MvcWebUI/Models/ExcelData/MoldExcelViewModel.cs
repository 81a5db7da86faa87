/*
 * Holds a single string field named excelFile.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.ExcelData
{
    public class MoldExcelViewModel
    {
        public string excelFile { get; set; }
    }
}
