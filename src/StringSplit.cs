/*
 * Counts narrow characters in a string and turns groups of hex digits into characters.
 */
using System;
using System.Globalization;

    public class StringSplit
    {
        public StringSplit()
        { }



        /// <summary>
        /// 以字判断截取多少
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        public static int Split(string sText)
        {
            int Result = 0;

            // Each character of sText found in this set is counted: digits, lowercase ASCII
            // letters, space, '≥' and some ASCII punctuation. For example, "ab中1" gives 3.
            char[] chars = "0123456789!.*@^&#()-+=|\"<>/?{}[]≥ asdfghjklqwertyuiopzxcvbnm".ToCharArray();

            for (int i = 0; i < sText.Length; i++)
            {
                for (int j = 0; j < chars.Length; j++)
                {
                    if (sText.Substring(i, 1) == chars[j].ToString())
                    {
                        Result++;
                        break;
                    }
                }
            }

            return Result;

        }

        public static string UCSUnCode(string szPdu)
        {
            string result = "";
            // Each group of four hex digits becomes one char code; for example, "0041" gives 'A'.
            for (int i = 0; i < szPdu.Length - 1; i += 4)
            {
                string s = szPdu.Substring(i, 4);

                int n = Int32.Parse(s, NumberStyles.AllowHexSpecifier);
                result += Convert.ToChar(n);
            }
            return result;
        }
    }
