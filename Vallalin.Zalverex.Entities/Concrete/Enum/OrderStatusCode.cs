namespace Vallalin.Zalverex.Entities.Concrete.Enum
{
    using System;
    using System.ComponentModel.DataAnnotations;
    /// <summary>
    /// Teklif aşamaları
    /// </summary>
    public enum OrderStatusCode
    {
        /// <summary>
        /// Giriş Onayı
        /// </summary>
        GirisOnayi = 1,

        /// <summary>
        /// Müşteri Onayı
        /// </summary>
        MusteriOnayi = 2,

        /// <summary>
        /// Tasarımcı Onayı
        /// </summary>
        TasarimciOnayi = 3,

        /// <summary>
        /// Genel Müdür Onayı
        /// </summary>
        GenelMudurOnayi = 4,

        /// <summary>
        /// Üretim Onayı
        /// </summary>
        UretimOnayi = 5,

        /// <summary>
        /// Tamamlandı
        /// </summary>
        Tamamlandi = 6,
    }
}
