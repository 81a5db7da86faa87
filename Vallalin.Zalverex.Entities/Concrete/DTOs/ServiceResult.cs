using Vallalin.Zalverex.Entities.Constants;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    /// <summary>
    /// İstenilen methoda mesaj göndermek için kullanılıyır
    /// <returns>Method dönüş değeri, bool dönebilir, string dönebilir, int dönebilir</returns>
    /// </summary>
    public class ServiceResult
    {
        /// <summary>
        /// Clear sets ReturnCode back to ProcessOk (0) but leaves ReturnMessage and AlertType
        /// empty. A new instance instead starts with the success message and
        /// ServiceAlertStyles.Success.
        /// </summary>
        public void Clear()
        {
            ReturnCode = ReturnResult.ProcessOk;
            ReturnMessage = string.Empty;                 
            AlertType = string.Empty;
            ResultValue = null;
        }
        /// <summary>
        /// default 0
        /// </summary>
        public int ReturnCode { get; set; }

        public string ReturnMessage { get; set; } = "İşleminiz Başarıyla Tamamlanmıştır";
       
        /// <summary>
        /// default success
        /// </summary>
        public string AlertType { get; set; } = ServiceAlertStyles.Success;
        
        /// <summary>
        /// default null
        /// </summary>
        public object ResultValue { get; set; }
    }

    /// <summary>
    /// Error is "danger", not "error". Success, Warning and Error use the same strings as
    /// ReturnMessage.Success, Warning and Danger.
    /// </summary>
    public static class ServiceAlertStyles
    {
        public const string Success = "success";

        public const string Information = "info";

        public const string Warning = "warning";

        public const string Error = "danger";
    }
}
