/*
 * Produces random strings from a cryptographic random number generator. NextRandom draws uniform
 * integers below a bound, and the string methods map those numbers to letters and digits.
 */
using System;
using System.Linq;
using System.Web;
using System.Text;
using System.Security.Cryptography;

namespace MvcShop.MVC.Extension
{
    public class RandomStrings
    {
        private char getRandomChar()
        {
            // Draws from 0–122 and redraws until the code is a digit (48–57), an uppercase letter
            // (65–90) or a lowercase letter (97–122), so 62 characters are possible.
            int iRandom = NextRandom(123);
            while (iRandom < 48 || (iRandom > 57 && iRandom < 65) || (iRandom > 90 && iRandom < 97))
            {
                iRandom = NextRandom(123);
            }
            return (char)iRandom;
        }

        public string getRandomString(int length) 
        {
            // 在 .NET 中是使用 StringBuilder 类型，平常在串接大量字符串时，
            // 也建议你使用 StringBuilder 类型来进行
            StringBuilder c = new StringBuilder(length);
            for (int i = 0; i < length; i++)
            {
                c.Append(getRandomChar());
            }
            return c.ToString();
        }

        /// <summary>
        /// Picks each character from the 26 uppercase letters followed by the 10 digits. Characters
        /// may repeat, and zero or negative input gives an empty string.
        /// </summary>
        internal string SelectRandomWord(int numberOfChars)
        {
            // 26 位英文及 10 位数字
            if (numberOfChars > 36)
            {
                throw new InvalidOperationException("随机字符不能超过36位。");
            }
            char[] chs = new char[36];
            // 大写英文
            for (int j = 65; j < 91; j++)
                chs[j - 65] = (char)j;
            // 0 - 9 数字
            for (int j = 48; j <= 57; j++)
                chs[26 + (j - 48)] = (char)j;
            // 建立随机字符
            StringBuilder str = new StringBuilder();
            for (int k = 0; k < numberOfChars; k++)
            {
                str.Append(chs[NextRandom(36)].ToString());
                
            }
            return str.ToString();
        }

        private int NextRandom(int maxValue)
        {
            var buffer = new byte[4];
            uint range = (uint)maxValue;
            // Values at or above limit are redrawn, so every result is equally likely. For 123,
            // uint.MaxValue % 123 is 36, so limit is 4294967259: exactly 34918433 full runs of
            // 0–122.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            uint value;
            do
            {
                m_rnd.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(value % range);
        }

        private readonly RandomNumberGenerator m_rnd = RandomNumberGenerator.Create();
    }
}
