namespace Vallalin.Zalverex.Entities.Constants
{
    /// <summary>
    /// 0 means success. Codes are grouped: 100–113 for general errors, login and user checks,
    /// 185–188 for user listing, and 668 for the work order product result update.
    /// </summary>
    public static class ReturnResult
    {
        public const int ProcessOk = 0;
        public const int ProcessExceptionError = 100;
        public const int ClientNameOrPasswordIsWrong = 110;
        public const int UserPasswordsNotSame = 111;
        public const int UserEmailAdressInUse = 112;
        public const int UserNameInUse = 113;
        public const int GetUserListPagingExceptionError = 185;
        public const int GetUserListExceptionError = 186;
        public const int GetUserListTotalRowCountExceptionError = 187;
        public const int GetUserDetailInfoExceptionError = 188;
        public const int WorkOrderAddProductResultUpdateError = 668;
    }
}
