using System;

namespace MvcShop.Extensions.Encryption
{
    /// <summary>
    /// A form token that carries the encrypted time at which the form was made; AntiForgeryFilter
    /// rejects a post whose token is missing, unreadable or older than its minutes.
    /// </summary>
    public class AntiForgeryToken
    {
        /// <summary>
        /// Name of the hidden form field that carries the token.
        /// </summary>
        public const string TicksName = "__RequestTicks";

        private readonly SymmetricMethod _symmetric = new SymmetricMethod();

        public string Value
        {
            get { return _symmetric.Encrypto(generateTicks().ToString()); }
        }

        public string DecrypTick(string value)
        {
            return string.IsNullOrEmpty(value) ? value : _symmetric.Decrypto(value);
        }

        public long generateTicks()
        {
            return DateTime.Now.Ticks;
        }
    }
}
