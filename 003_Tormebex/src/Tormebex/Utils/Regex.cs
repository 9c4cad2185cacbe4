/*
 * Static checks for numeric strings and for single typed characters, plus a hex formatter for byte
 * arrays.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Tormebex.Utils
{
    /// <summary>
    /// 正则表达式
    /// </summary>
    public class Regex
    {
        /// <summary>
        /// 验证所有数字的正则表达式
        /// </summary>
        public static bool IsDecimalNumber(string strNumber)
        {
            // The pattern needs a decimal point: "1.5", "-.5" and "12." match, while "12" does
            // not.
            return System.Text.RegularExpressions.Regex.Match(strNumber, @"^([-+]{0,1}\d+\.\d*|[-+]{0,1}\d*\.\d+)$").Success;
        }

        /// <summary>
        /// 验证所有数字的正则表达式
        /// </summary>
        public static bool IsAllNumber(string strNumber)
        {
            // Accepts only the ASCII digits 0 to 9, with no sign or point; an empty string fails.
            return System.Text.RegularExpressions.Regex.Match(strNumber, @"^[0-9]+$").Success;
        }

        /// <summary>
        /// 验证所有负数的正则表达式
        /// </summary>
        public static bool IsNegativeDecimal(string strNumber)
        {
            return System.Text.RegularExpressions.Regex.Match(strNumber, @"^-(\d+\.\d*|\d*\.\d+)$").Success;
        }

        /// <summary>
        /// 验证所有数字的正则表达式
        /// </summary>
        public static bool IsNumberChar(char testChar)
        {
            // 48 to 57 are the character codes of '0' to '9', and 8 is backspace, so digits and
            // deletion pass.
            return (testChar >= 48 && testChar <= 57)|| testChar==8;
        }

        public static bool IsDecimalChar(char testChar)
        {
            // Adds 46, the code of '.', to the digits and backspace.
            return (testChar >= 48 && testChar <= 57) ||testChar==46 || testChar == 8;
        }

        public static string BytesToString(byte[] bTargets)
        {
            // Each byte becomes two uppercase hex digits followed by a space, so { 0x0A, 0xFF }
            // gives "0A FF " with a trailing space.
            return String.Concat(bTargets.Select(k => Convert.ToString(k, 16).ToUpper().PadLeft(2, '0') + " ").ToArray<string>());
        }
    }
}
