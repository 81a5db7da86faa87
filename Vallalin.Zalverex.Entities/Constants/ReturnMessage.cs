/*
 * Shared alert type strings and Turkish user-facing messages for service results.
 */
namespace Vallalin.Zalverex.Entities.Constants
{
    public static class ReturnMessage
    {
        /// <summary>
        /// Alert type values; Danger has the same text as the danger literal the plan managers
        /// write into AlertType.
        /// </summary>
        public const string Success = "success";
        public const string Danger = "danger";
        public const string Warning = "warning";

        /// <summary>
        /// Same text the plan managers write as a literal on success, so changing it here does not
        /// change their messages.
        /// </summary>
        public const string ProcessOkMessage = "İşlem Başarıyla Tamamlandı.";
        public const string ProcessExceptionErrorMessage = "İşlem Sırasında Hata ile Karşılaşıldı.";
        public const string ClientNameOrPasswordIsWrong = "Kullanıcı Adı veya Şifre Hatalı.";
        /// <summary>
        /// Same text as the validator's password-mismatch message, which uses its own literal
        /// rather than this constant.
        /// </summary>
        public const string UserPasswordsNotSameMessage = "Girilen Şifreler Aynı Değil.";
        public const string UserEmailAdressInUseMessage = "E-Posta Adresi Başka Bir Kullanıcı Tarafından Kullanılıyor.";
        public const string UserNameInUseMessage = "Kullanıcı Adı Başka Bir Kullanıcı Tarafından Kullanılıyor.";
        public const string UserPasswordUpdateOk = "Şifreniz Başarıyla Güncellendi.";
        public const string RecoverPasswordMessage = "Şifreniz Sıfırlandı.";
        public const string RecoverPasswordExceptionErrorMessage = "Şifre Sıfırlama Sırasında Hata ile Karşılaşıldı.";
        /// <summary>
        /// The paging and plain list failures share one text, so the message alone does not tell
        /// which call failed.
        /// </summary>
        public const string GetUserListPagingExceptionErrorMessage = "Kullanıcıların Listelenmesi Sırasında Hata İle Karşılaşıldı...";
        public const string GetUserListExceptionErrorMessage = "Kullanıcıların Listelenmesi Sırasında Hata İle Karşılaşıldı...";
        public const string GetUserListTotalRowCountExceptionErrorMessage = "Tablo Kayıt Sayısı Alınamadı...";
        public const string GetUserDetailInfoExceptionErrorMessage = "Kullanıcı Bilgileri Getirilirken Hata Oluştu. ";
        public const string WorkOrderAddProductResultUpdateErrorMessage = "Üretim Sonucu Güncelleme Sırasında Hata Alındı.";
    }
}
