/*
 * Shortens text to a display width for previews, counting each character that takes more than one
 * byte in Encoding.Default as width 2, and appends "..." when it cuts.
 */
using System;
using System.Text;

namespace EvleBex.NSec.Core.Util
{
    /// <summary>
    /// 截取代码
    /// </summary>
    public class Truncate
    {
        public static string getDes(string des, int index)
        {
            if (Text_Length(des) >= index)
            {
                return getTruncate(des, index) + "...";
            }
            return des;
        }

        private static string getTruncate(string des, int index)
        {
            String str = des;
            int sum = 0;
            if (Text_Length(des) >= index)
            {
                // Cuts at the last space, or only when there is none at the last '.', ':' or ')',
                // then recurses until the width drops below index. "hello world foo" with index 10
                // becomes "hello world" and then "hello".
                sum = des.LastIndexOf(" ");
                if (sum == -1)
                {
                    sum = des.LastIndexOf(".");
                }
                if (sum == -1)
                {
                    sum = des.LastIndexOf(":");
                }
                if (sum == -1)
                {
                    sum = des.LastIndexOf(")");
                }
                if (sum == -1)
                {
                    // Without such a separator it keeps the first index bytes. A '?' anywhere in
                    // the decoded prefix, such as one the decoder substitutes when the cut splits
                    // a multi-byte character, makes it keep one more byte.
                    byte[] arrChar = Encoding.Default.GetBytes(des);
                    str = Encoding.Default.GetString(arrChar, 0, index);
                    if (str.LastIndexOf("?") != -1)
                    {
                        str = Encoding.Default.GetString(arrChar, 0, index + 1);
                    }
                    return str;
                }
                str = des.Substring(0, sum);
                str = getTruncate(str, index);
            }
            return str;
        }

        private static int Text_Length(string Text)
        {
            int Sum = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                byte[] Chars = Encoding.Default.GetBytes(Text.Substring(i, 1));
                if (Chars.Length > 1)
                {
                    Sum += 2;
                }
                else
                {
                    Sum += 1;
                }
            }
            return Sum;
        }
    }
}
