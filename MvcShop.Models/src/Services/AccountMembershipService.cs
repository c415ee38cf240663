/*
 * Handles account membership: sign-in checks, role lookup, registration and password changes. Each
 * public method first rejects null or empty strings through ValidationUtil. Any password is then
 * hashed with the FormsAuthenticationService helper and the hash is handed to UsersService or, for
 * registration, to UserRepository, so only hashed passwords reach the stores. The two attributes
 * below are DataAnnotations rules: one compares two named properties of a whole object, the other
 * enforces a minimum password length.
 */
using System;
using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations;
using System.Web.Security;
using MvcShop.Models.Repositories;
using System.Web;
using MvcShop.Models;

namespace MvcShop.Models.Services
{
    public class AccountMembershipService : IMembershipService
    {
        private readonly UsersService _provider;
        private readonly UserRepository _userRep;
        
        //hashing utility
        private FormsAuthenticationService _formsAS;
        /// <summary>
        /// Passes nulls, so all three collaborators get default instances and the fields are never
        /// null after construction.
        /// </summary>
        public AccountMembershipService()
            : this(null, null,null)
        {
        }

        public AccountMembershipService(UsersService provider,UserRepository userRep,FormsAuthenticationService formsAS)
        {            
            _provider = provider ?? new MvcShop.Models.Services.UsersService();
            _userRep = userRep ?? new UserRepository();
            _formsAS = formsAS ?? new FormsAuthenticationService();
        }

        public int MinPasswordLength
        {
            // Comes from UsersService, not from Membership.Provider, which is where
            // ValidatePasswordLengthAttribute reads its minimum.
            get { return _provider.MinRequiredPasswordLength; }
        }

        public bool ValidateUser(string userName, string password,out int userId)
        {
            
            // Both checks throw ArgumentException before any hashing or lookup when a value is
            // null or empty.
            ValidationUtil.ValidateRequiredStringValue(userName, "userName");
            ValidationUtil.ValidateRequiredStringValue(password, "password");

            // The store is compared against the hash, so stored passwords must have been hashed
            // the same way, as CreateUser and ChangePassword do. userId is whatever UsersService
            // returns.
            return _provider.ValidateUser(userName, _formsAS.HashPasswordForStoringInConfigFile(password),out userId);
        }

        public bool ValidateRole(int userId, out Role role)
        {
            return _provider.ValidateRole(userId, out role);
        }
        

        public MembershipCreateStatus CreateUser(RegisterModel register)
        {
            
            ValidationUtil.ValidateRequiredStringValue(register.UserName, "userName");
            ValidationUtil.ValidateRequiredStringValue(register.Password, "password");
            ValidationUtil.ValidateRequiredStringValue(register.Email, "email");
            MembershipCreateStatus status=MembershipCreateStatus.Success;
            // Both checks always run; if the name and the email are both taken, the email check
            // runs second, so DuplicateEmail is the status returned.
            if (_userRep.FindUserByName(register.UserName))
            {
                status = MembershipCreateStatus.DuplicateUserName;
            }
            if (_userRep.FindUserByEmail(register.Email))
            {
                status = MembershipCreateStatus.DuplicateEmail;
            }
            // The user is written only when neither duplicate was found; otherwise the status is
            // returned and nothing is saved.
            if(status==MembershipCreateStatus.Success)
            {
              try
              {
                User newUser = new User();
                newUser.UserName = register.UserName;
                newUser.Password = _formsAS.HashPasswordForStoringInConfigFile(register.Password);
                newUser.Email = register.Email;
                // Reads HttpContext.Current, so registration must run inside a web request.
                newUser.LastLoginIP = CustomerIP.GetIP();
                newUser.LastLoginTime = DateTime.Now;
                // The new user starts with one login, and the logout time is set 30 minutes after
                // creation.
                newUser.LastLogoutTime = DateTime.Now.AddMinutes(30);
                newUser.LoginTimes = 1;
                _userRep.Add(newUser);
                _userRep.SaveChanges();
              }
              catch(Exception e)
              {
                  // Any failure while building or saving the user surfaces as a plain Exception
                  // that carries only the original message.
                  throw new Exception(e.Message);
              }
            }
            return status;
            
        }

        public bool ChangePassword(string userName, string oldPassword, string newPassword)
        {
            // These checks sit outside the try, so an empty argument throws ArgumentException
            // instead of returning false.
            ValidationUtil.ValidateRequiredStringValue(userName, "userName");
            ValidationUtil.ValidateRequiredStringValue(oldPassword, "oldPassword");
            ValidationUtil.ValidateRequiredStringValue(newPassword, "newPassword");


            try
            {
                // Both passwords are hashed, so UsersService compares and stores hashes. An
                // ArgumentException or MembershipPasswordException from it becomes false; other
                // exceptions propagate.
                return _provider.ChangePassword(userName, _formsAS.HashPasswordForStoringInConfigFile(oldPassword), _formsAS.HashPasswordForStoringInConfigFile(newPassword));
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (MembershipPasswordException)
            {
                return false;
            }
        }
    }

    internal static class ValidationUtil
    {
        private const string _stringRequiredErrorMessage = "值不能为空。";

        /// <summary>
        /// Throws ArgumentException with the fixed message and the given parameterName for null or
        /// empty values; whitespace-only strings pass.
        /// </summary>
        public static void ValidateRequiredStringValue(string value, string parameterName)
        {
            if (String.IsNullOrEmpty(value))
            {
                throw new ArgumentException(_stringRequiredErrorMessage, parameterName);
            }
        }
    }
    /// <summary>
    /// 判定两个验证属性是否一致：本类通过继承System.ComponentModel.DataAnnotations.ValidationAttribute实现,
    /// 可以根据实际的应用来修改相关属性进行使用
    /// 
    /// 功能说明：
    /// 本验证类主要是，一般发给安全性考虑，所以一般会增加二次输入的验证功能，也就是在RegisterModel注册模型中添加
    /// ConfirmPassword验证属性。用二次验证属性将主属性的值的作判定，如果主验证属性与第二验证属性一致条件满足
    /// [PropertiesMustMatch( "NewPassword", "ConfirmPassword")]表示主验证属性为NewPassword，第二验证属性为ConfirmPassword
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class PropertiesMustMatchAttribute : ValidationAttribute
    {
        private const string _defaultErrorMessage = "'{0}' 和 '{1}' 不匹配。";
        /// <summary>
        /// 构造函数
        /// </summary>
        public PropertiesMustMatchAttribute( string originalProperty, string confirmProperty)
            : base(_defaultErrorMessage)
        {
            OriginalProperty = originalProperty;
            ConfirmProperty = confirmProperty;
        }
        /// <summary>
        /// 第二验证属性
        /// </summary>
        public string ConfirmProperty { get; private set; }
        /// <summary>
        /// 主验证属性
        /// </summary>
        public string OriginalProperty { get; private set; }

        /// <summary>
        /// 格式化错误信息
        /// </summary>
        public override string FormatErrorMessage(string name)
        {
            // The name argument is ignored: {0} and {1} are always filled with OriginalProperty
            // and ConfirmProperty.
            return string.Format(System.Globalization.CultureInfo.CurrentUICulture,  ErrorMessageString, OriginalProperty, ConfirmProperty);
        }
        /// <summary>
        /// 验证方法
        /// </summary>
        public override bool IsValid(object value)
        {
            //获得实体类的属性集
            System.ComponentModel.PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(value);
            // The attribute is applied to a class, so value is the whole model; both properties
            // are found by name, ignoring case.
            object originalValue = properties.Find( OriginalProperty, /*ignoreCase*/true).GetValue(value);
            object confirmValue = properties.Find(ConfirmProperty, /*ignoreCase*/true).GetValue(value);
            // object.Equals treats two nulls as a match. For example, NewPassword "abc" and
            // ConfirmPassword "abc" give true, while "abc" and "abd" give false.
            return object.Equals(originalValue, confirmValue);
        }
    }

    /// <summary>
    /// 密码验证长度：本类通过继承System.ComponentModel.DataAnnotations.ValidationAttribute实现，
    /// 最小长度读取成员资格服务提供程序MembershipProvider的配置。
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ValidatePasswordLengthAttribute : ValidationAttribute
    {
        /// <summary>
        /// {0} is the member name, and {1} is the minimum length read from Membership.Provider when
        /// the attribute is created.
        /// </summary>
        private const string _defaultErrorMessage = "'{0}' 必须至少 {1} 个字符。";
        //读取获得最小的密码长度系统配置
        private readonly int _minCharacters = Membership.Provider.MinRequiredPasswordLength;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ValidatePasswordLengthAttribute()
            : base(_defaultErrorMessage)
        {
        }

        //formatting an error message based on the name of the Model property
        public override string FormatErrorMessage(string name)
        {
            return string.Format(System.Globalization.CultureInfo.CurrentUICulture,
                                ErrorMessageString, name, _minCharacters);
        }

        /// <summary>
        /// 验证密码长度（验证用户输入的密码字符，大于等于验证类最小验证长度 ）
        /// </summary>
        public override bool IsValid(object value)
        {
            // Non-string values become null here and pass, just like null or empty strings. With a
            // minimum of 6, "abc12" (5 characters) fails and "abc123" passes.
            string valueAsString = value as string;
            //如果为空：返回真
            //如果非空：返回截真的长度与字符串长度比较，长度满足大于最小验证密码长度
            return (string.IsNullOrEmpty(valueAsString)) || (valueAsString.Length >= _minCharacters);
        }
    }
}
