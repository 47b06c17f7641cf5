/*
 * Wraps a string into lines by a width budget. Cased letters, digits, spaces, symbols and ASCII
 * punctuation count 0.5 each, and other characters, such as CJK ideographs, count 1. Each method
 * walks the characters once, builds the lines in an ArrayList and returns an enumerator over it.
 * The three-argument methods give the first line the length limit and later lines the size limit.
 * Every call resets the static count, and a call sets len when its first line fills. Count and
 * length therefore describe the most recent call.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace DrawChartDLL.PublicMethod
{
    public class StringCut
    {
        public StringCut()
        {
           
        }

        /// <summary>
        /// Rounds the stored first-line width to a whole number with decimal.Round's default
        /// to-even rule, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public static decimal length
        {
            get
            {
                return decimal.Round(len,0);
            }
        }

        /// <summary>
        /// Holds the number of lines the last call closed inside its loop. The final line, appended
        /// after the loop, is not counted, so Count is one less than the number of entries
        /// returned.
        /// </summary>
        public static int Count
        {
            get
            {
              return count;
            }
        }

        /// <summary>
        /// Holds the width units of the first line when it first filled up. It is not reset at the
        /// start of a call, so a call whose text never fills a line leaves the previous call's
        /// value.
        /// </summary>
        private static decimal len = 0.0M;

        private static int count = 0;

        /// <summary>
        /// 按字符串能占用的长度，截取字符串的方法，第一个参数是长度
        /// </summary>
        /// <param name="length">能占用的最大长度</param>
        /// <param name="Str">要分析的字符串</param>
        /// <returns></returns>
        public static IEnumerator StringCutLength(int length, string Str)
        {
            // Only count is reset here; len keeps its old value until a line fills.
            count = 0;
            int jishu = 0;//行间计数
            decimal TempLen = 0.0M;//当前行能够显示的长度
            string strTemp = "";
            ArrayList al = new ArrayList();
            char[] chars = Str.ToCharArray();
            // Example with length 2 and "ab中文c": a and b add 0.5 each and 中 adds 1, which reaches
            // 2. 文 then fails the test, so len becomes 2, TempLen resets and 文 is read again. That
            // closes "ab中" and starts "文c", so the result is "ab中" and "文c" with Count 1.
            for (int i = 0; i < chars.Length; i++)
            {
                // A line is pushed only when the next character starts a new one, so a full line
                // is closed one iteration after it fills.
                if (TempLen == 0.0M)//是否是一行的第一个字符
                {
                    if (strTemp != "")
                    {
                        count++;
                        al.Add(strTemp);//添加上一行
                        strTemp = "";//将当前要放的字符串设为空
                    }
                }
                // A line that has reached length takes no more characters.
                if (TempLen < length)//是否能够在一行里面放的下
                {
                    // Cased letters, decimal digits, either half of a surrogate pair, separators
                    // such as space, Unicode symbols and the listed ASCII punctuation count 0.5.
                    // Anything else, such as a CJK ideograph or a full-width comma, counts 1. A
                    // surrogate pair therefore counts 1 in total.
                    if (Char.IsDigit(chars[i]) || Char.IsLower(chars[i]) ||
                       Char.IsSurrogate(chars[i]) || 
                        Char.IsSeparator(chars[i]) || Char.IsSymbol(chars[i]) ||
                        Char.IsUpper(chars[i]) ||
                        chars[i] == '%' || chars[i] == '@' || chars[i] == '!' || chars[i] == '#' ||
                       chars[i] == '$' || chars[i] == '^' || chars[i] == '&' ||
                       chars[i] == '*' || chars[i] == '(' || chars[i] == ')' || chars[i] == '-' ||
                       chars[i] == '_' || chars[i] == '+' || chars[i] == '=' || chars[i] == '\\' ||
                       chars[i] == '|' || chars[i] == '\'' || chars[i] == '"' || chars[i] == ':' ||
                       chars[i] == ';' || chars[i] == '<' || chars[i] == '>' || chars[i] == ',' ||
                       chars[i] == '.' || chars[i] == '?' || chars[i] == '/')
                    {
                        TempLen += 0.5M;//当前行可显示长度为加0.5字符
                        strTemp += chars[i].ToString();//将当前字符加入到返回数组
                    }
                    else//中文的情况
                    {

                        // Only the width before the character is tested, so a 1-unit character
                        // accepted at length - 0.5 takes the line to length + 0.5.
                        TempLen += 1;
                        strTemp += chars[i].ToString();
                    }
                }
                else
                {
                    if (jishu == 0) len = TempLen;//将第一次超过一行时的内容加入返回行数组

                    jishu++;
                    TempLen = 0.0M;//重新计算当前行能够显示的长度
                    // Stepping i back makes the loop read the same character again with TempLen 0.
                    // That closes the current line first and then starts the next line with this
                    // character.
                    i -= 1;
                }

            }//循环结束，表明已经 分析完毕
            // The last line is appended without changing count; an empty Str gives a single empty
            // entry.
            al.Add(strTemp);
            return al.GetEnumerator();
        }
        public static IEnumerator StringCutLength(int length, int size, string Str)
        {
            count = 0;
            int jishu = 0;//行间计数
            decimal TempLen = 0.0M;//当前行能够显示的长度
            string strTemp = "";
            ArrayList al = new ArrayList();
            char[] chars = Str.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                // Until the first line is closed, while count is still 0, the limit is length;
                // after that, every line is checked against size. Both tests use <=.
                if (count == 0)
                {
                    if (TempLen == 0.0M)//是否是一行的第一个字符
                    {
                        if (strTemp != "")
                        {
                            count++;
                            al.Add(strTemp);//添加上一行
                            strTemp = "";//将当前要放的字符串设为空
                        }

                    }
                    // Because the test is <=, a character is still accepted when TempLen equals
                    // the limit, so a line can exceed the limit by up to 1. For example, length 2
                    // and "中中中" put all three characters on the first line, reaching 3.
                    if (TempLen <= length)//是否能够在一行里面放的下
                    {
                        if (Char.IsDigit(chars[i]) || Char.IsLower(chars[i]) ||
                           Char.IsSurrogate(chars[i]) || 
                            Char.IsSeparator(chars[i]) || Char.IsSymbol(chars[i]) ||
                            Char.IsUpper(chars[i]) ||
                            chars[i] == '%' || chars[i] == '@' || chars[i] == '!' || chars[i] == '#' ||
                           chars[i] == '$' || chars[i] == '^' || chars[i] == '&' ||
                           chars[i] == '*' || chars[i] == '(' || chars[i] == ')' || chars[i] == '-' ||
                           chars[i] == '_' || chars[i] == '+' || chars[i] == '=' || chars[i] == '\\' ||
                           chars[i] == '|' || chars[i] == '\'' || chars[i] == '"' || chars[i] == ':' ||
                           chars[i] == ';' || chars[i] == '<' || chars[i] == '>' || chars[i] == ',' ||
                           chars[i] == '.' || chars[i] == '?' || chars[i] == '/')
                        {
                            TempLen += 0.5M;//当前行可显示长度为加0.5字符
                            strTemp += chars[i].ToString();//将当前字符加入到返回数组
                        }
                        else//中文的情况
                        {

                            TempLen += 1;
                            strTemp += chars[i].ToString();
                        }
                    }
                    else
                    {
                        if (jishu == 0) len = TempLen;//将第一次超过一行时的内容加入返回行数组

                        jishu++;
                        TempLen = 0.0M;//重新计算当前行能够显示的长度
                        i -= 1;
                    }
                }
                else
                {
                    if (TempLen == 0.0M)//是否是一行的第一个字符
                    {
                        if (strTemp != "")
                        {
                            count++;
                            al.Add(strTemp);//添加上一行
                            strTemp = "";//将当前要放的字符串设为空
                        }

                    }
                    // Later lines go through the same steps, with size as the limit.
                    if (TempLen <= size)//是否能够在一行里面放的下
                    {
                        if (Char.IsDigit(chars[i]) || Char.IsLower(chars[i]) ||
                           Char.IsSurrogate(chars[i]) || 
                            Char.IsSeparator(chars[i]) || Char.IsSymbol(chars[i]) ||
                            Char.IsUpper(chars[i]) ||
                            chars[i] == '%' || chars[i] == '@' || chars[i] == '!' || chars[i] == '#' ||
                           chars[i] == '$' || chars[i] == '^' || chars[i] == '&' ||
                           chars[i] == '*' || chars[i] == '(' || chars[i] == ')' || chars[i] == '-' ||
                           chars[i] == '_' || chars[i] == '+' || chars[i] == '=' || chars[i] == '\\' ||
                           chars[i] == '|' || chars[i] == '\'' || chars[i] == '"' || chars[i] == ':' ||
                           chars[i] == ';' || chars[i] == '<' || chars[i] == '>' || chars[i] == ',' ||
                           chars[i] == '.' || chars[i] == '?' || chars[i] == '/')
                        {
                            TempLen += 0.5M;//当前行可显示长度为加0.5字符
                            strTemp += chars[i].ToString();//将当前字符加入到返回数组
                        }
                        else//中文的情况
                        {

                            TempLen += 1;
                            strTemp += chars[i].ToString();
                        }
                    }
                    else
                    {
                        if (jishu == 0) len = TempLen;//将第一次超过一行时的内容加入返回行数组

                        jishu++;
                        TempLen = 0.0M;//重新计算当前行能够显示的长度
                        i -= 1;
                    }
                }

            }//循环结束，表明已经 分析完毕
            al.Add(strTemp);
            return al.GetEnumerator();
        }


        public static IEnumerator StringCutSize(int length, int size, string Str)
        {
            // Runs the same loop as the three-argument StringCutLength, with length for the first
            // line and size for the rest.
            count = 0;
            int jishu = 0;//行间计数
            decimal TempLen = 0.0M;//当前行能够显示的长度
            string strTemp = "";
            ArrayList al = new ArrayList();
            char[] chars = Str.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                if (count == 0)
                {
                    if (TempLen == 0.0M)//是否是一行的第一个字符
                    {
                        if (strTemp != "")
                        {
                            count++;
                            al.Add(strTemp);//添加上一行
                            strTemp = "";//将当前要放的字符串设为空
                        }

                    }
                    if (TempLen <= length)//是否能够在一行里面放的下
                    {
                        if (Char.IsDigit(chars[i]) || Char.IsLower(chars[i]) ||
                           Char.IsSurrogate(chars[i]) ||
                            Char.IsSeparator(chars[i]) || Char.IsSymbol(chars[i]) ||
                            Char.IsUpper(chars[i]) ||
                            chars[i] == '%' || chars[i] == '@' || chars[i] == '!' || chars[i] == '#' ||
                           chars[i] == '$' || chars[i] == '^' || chars[i] == '&' ||
                           chars[i] == '*' || chars[i] == '(' || chars[i] == ')' || chars[i] == '-' ||
                           chars[i] == '_' || chars[i] == '+' || chars[i] == '=' || chars[i] == '\\' ||
                           chars[i] == '|' || chars[i] == '\'' || chars[i] == '"' || chars[i] == ':' ||
                           chars[i] == ';' || chars[i] == '<' || chars[i] == '>' || chars[i] == ',' ||
                           chars[i] == '.' || chars[i] == '?' || chars[i] == '/')
                        {
                            TempLen += 0.5M;//当前行可显示长度为加0.5字符
                            strTemp += chars[i].ToString();//将当前字符加入到返回数组
                        }
                        else//中文的情况
                        {

                            TempLen += 1;
                            strTemp += chars[i].ToString();
                        }
                    }
                    else
                    {
                        if (jishu == 0) len = TempLen;//将第一次超过一行时的内容加入返回行数组

                        jishu++;
                        TempLen = 0.0M;//重新计算当前行能够显示的长度
                        i -= 1;
                    }
                }
                else
                {
                    if (TempLen == 0.0M)//是否是一行的第一个字符
                    {
                        if (strTemp != "")
                        {
                            count++;
                            al.Add(strTemp);//添加上一行
                            strTemp = "";//将当前要放的字符串设为空
                        }

                    }
                    if (TempLen <= size)//是否能够在一行里面放的下
                    {
                        if (Char.IsDigit(chars[i]) || Char.IsLower(chars[i]) ||
                           Char.IsSurrogate(chars[i]) || 
                            Char.IsSeparator(chars[i]) || Char.IsSymbol(chars[i]) ||
                            Char.IsUpper(chars[i]) ||
                            chars[i] == '%' || chars[i] == '@' || chars[i] == '!' || chars[i] == '#' ||
                           chars[i] == '$' || chars[i] == '^' || chars[i] == '&' ||
                           chars[i] == '*' || chars[i] == '(' || chars[i] == ')' || chars[i] == '-' ||
                           chars[i] == '_' || chars[i] == '+' || chars[i] == '=' || chars[i] == '\\' ||
                           chars[i] == '|' || chars[i] == '\'' || chars[i] == '"' || chars[i] == ':' ||
                           chars[i] == ';' || chars[i] == '<' || chars[i] == '>' || chars[i] == ',' ||
                           chars[i] == '.' || chars[i] == '?' || chars[i] == '/')
                        {
                            TempLen += 0.5M;//当前行可显示长度为加0.5字符
                            strTemp += chars[i].ToString();//将当前字符加入到返回数组
                        }
                        else//中文的情况
                        {

                            TempLen += 1;
                            strTemp += chars[i].ToString();
                        }
                    }
                    else
                    {
                        if (jishu == 0) len = TempLen;//将第一次超过一行时的内容加入返回行数组

                        jishu++;
                        TempLen = 0.0M;//重新计算当前行能够显示的长度
                        i -= 1;
                    }
                }

            }//循环结束，表明已经 分析完毕
            al.Add(strTemp);
            return al.GetEnumerator();
        }

   

        /// <summary>
        /// Adds 0.2 for a space instead of 0.5. The first line uses the length limit, and every
        /// later line uses size.
        /// </summary>
        public static IEnumerator StringCutSizeTest(int length, int size, string Str)
        {
            count = 0;
            int jishu = 0;//行间计数
            decimal TempLen = 0.0M;//当前行能够显示的长度
            string strTemp = "";
            ArrayList al = new ArrayList();
            char[] chars = Str.ToCharArray();

            for (int i = 0; i < chars.Length; i++)
            {
                if (count == 0)
                {
                    if (TempLen == 0.0M)//是否是一行的第一个字符
                    {
                        if (strTemp != "")
                        {
                            count++;
                            al.Add(strTemp);//添加上一行
                            strTemp = "";//将当前要放的字符串设为空
                        }

                    }
                    if (TempLen <= length)//是否能够在一行里面放的下
                    {
                        if (Char.IsDigit(chars[i]) || Char.IsLower(chars[i]) ||
                           Char.IsSurrogate(chars[i]) || 
                            Char.IsSeparator(chars[i]) || Char.IsSymbol(chars[i]) ||
                            Char.IsUpper(chars[i]) ||
                            chars[i] == '%' || chars[i] == '@' || chars[i] == '!' || chars[i] == '#' ||
                           chars[i] == '$' || chars[i] == '^' || chars[i] == '&' ||
                           chars[i] == '*' || chars[i] == '(' || chars[i] == ')' || chars[i] == '-' ||
                           chars[i] == '_' || chars[i] == '+' || chars[i] == '=' || chars[i] == '\\' ||
                           chars[i] == '|' || chars[i] == '\'' || chars[i] == '"' || chars[i] == ':' ||
                           chars[i] == ';' || chars[i] == '<' || chars[i] == '>' || chars[i] == ',' ||
                           chars[i] == '.' || chars[i] == '?' || chars[i] == '/')
                        {
                            // Only the plain space character counts 0.2; other separators, such as
                            // the ideographic space, still count 0.5 through this branch.
                            if (chars[i].ToString() == " ") TempLen += 0.2M;
                            else TempLen += 0.5M;//当前行可显示长度为加0.5字符
                            strTemp += chars[i].ToString();//将当前字符加入到返回数组
                        }
                        else//中文的情况
                        {

                            TempLen += 1;
                            strTemp += chars[i].ToString();
                        }
                    }
                    else
                    {
                        if (jishu == 0) len = TempLen;//将第一次超过一行时的内容加入返回行数组

                        jishu++;
                        TempLen = 0.0M;//重新计算当前行能够显示的长度
                        i -= 1;
                    }
                }
                else
                {
                    if (TempLen == 0.0M)//是否是一行的第一个字符
                    {
                        if (strTemp != "")
                        {
                            count++;
                            al.Add(strTemp);//添加上一行
                            strTemp = "";//将当前要放的字符串设为空
                        }

                    }
                    if (TempLen <= size)//是否能够在一行里面放的下
                    {
                        if (Char.IsDigit(chars[i]) || Char.IsLower(chars[i]) ||
                           Char.IsSurrogate(chars[i]) ||
                            Char.IsSeparator(chars[i]) || Char.IsSymbol(chars[i]) ||
                            Char.IsUpper(chars[i]) ||
                            chars[i] == '%' || chars[i] == '@' || chars[i] == '!' || chars[i] == '#' ||
                           chars[i] == '$' || chars[i] == '^' || chars[i] == '&' ||
                           chars[i] == '*' || chars[i] == '(' || chars[i] == ')' || chars[i] == '-' ||
                           chars[i] == '_' || chars[i] == '+' || chars[i] == '=' || chars[i] == '\\' ||
                           chars[i] == '|' || chars[i] == '\'' || chars[i] == '"' || chars[i] == ':' ||
                           chars[i] == ';' || chars[i] == '<' || chars[i] == '>' || chars[i] == ',' ||
                           chars[i] == '.' || chars[i] == '?' || chars[i] == '/')
                        {
                            if (chars[i].ToString() == " ") TempLen += 0.2M;
                            else TempLen += 0.5M;//当前行可显示长度为加0.5字符
                            strTemp += chars[i].ToString();//将当前字符加入到返回数组
                        }
                        else//中文的情况
                        {

                            TempLen += 1;
                            strTemp += chars[i].ToString();
                        }
                    }
                    else
                    {
                        if (jishu == 0) len = TempLen;//将第一次超过一行时的内容加入返回行数组

                        jishu++;
                        TempLen = 0.0M;//重新计算当前行能够显示的长度
                        i -= 1;
                    }
                }

            }//循环结束，表明已经 分析完毕
            al.Add(strTemp);
            return al.GetEnumerator();
        }
    }
}
