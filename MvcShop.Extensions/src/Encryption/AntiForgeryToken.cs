using System;
using System.Web;

namespace MvcShop.Extensions.Encryption
{
    /// <summary>
    /// A form token that carries the encrypted time at which the form was made and a key kept in the
    /// visitor's session; AntiForgeryFilter rejects a post whose token is missing, unreadable, made
    /// in another session or older than its minutes.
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
            get { return _symmetric.Encrypto(generateTicks() + "|" + SessionKey); }
        }

        /// <summary>
        /// The time in the token, or null when the token was made in another session.
        /// </summary>
        public string DecrypTick(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            var parts = _symmetric.Decrypto(value).Split('|');
            return parts.Length == 2 && parts[1] == SessionKey ? parts[0] : null;
        }

        /// <summary>
        /// A random key made once for each session.
        /// </summary>
        private static string SessionKey
        {
            get
            {
                var session = HttpContext.Current.Session;
                if (session[TicksName] == null) session[TicksName] = Guid.NewGuid().ToString("N");
                return (string)session[TicksName];
            }
        }

        public long generateTicks()
        {
            return DateTime.Now.Ticks;
        }
    }
}
