/*
 * Checks a login by hashing the user name joined to the supplied password text and looking for a
 * stored record with that hash and the user's Id.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class PasswordManager : IPasswordService
    {
        private readonly IPasswordDal _passwordDal;

        public PasswordManager(IPasswordDal passwordDal)
        {
            _passwordDal = passwordDal;
        }

        public bool CheckUserPassword(UserInfoDTO loginUserInfoDto)
        {
            // The user name is prefixed before hashing, so user "a" with password "b1" hashes
            // "ab1", and one password hashes differently for different users.
            var hashData = HashPassword(loginUserInfoDto.User.UserName + loginUserInfoDto.Password.PasswordHash);
            var userPasswordModel =_passwordDal.Get(x => x.PasswordHash == hashData && x.UserId== loginUserInfoDto.User.Id);
            return userPasswordModel != null;
        }


        public string HashPassword(string cleanPassword)
        {

            var sha1 = new SHA1CryptoServiceProvider();
            // SHA-1 over the UTF-8 bytes, Base64-encoded: the 20-byte digest becomes a
            // 28-character string that must equal the stored PasswordHash.
            return Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(cleanPassword)));

        }
    }
}
