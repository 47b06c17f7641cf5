/*
 * Estimates text widths and splits text into lines or pieces for chart drawing, using either fixed
 * tables keyed by string length or per-character weights. The four classifier methods sort a
 * one-character string into width classes. GetSTitleSize, CharacterCenter, Center and the
 * StringCompages methods reuse these classes to sum widths or to place text in a span.
 * StringCompagesMethod uses its own per-character factor table instead. The GetArrayBy methods cut
 * by character counts, and two of them widen pieces by the number of narrow characters that
 * StringSplit.Split reports. The class holds no fields, so no state is carried between calls.
 */
using System;
using System.Text;
using System.Drawing;

namespace DrawChartDLL.PublicMethod
{
    /// <summary>
    /// 画图公用类
    /// </summary>
    public class PublicManager
    {
        /// <summary>
        /// Only getFontSpace and getFontSpaceLen need an instance; every other member is static.
        /// </summary>
        public PublicManager()
        {  
        }


        /// <summary>
        /// 获取中间字符开始位置横坐标
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public static int getSTextLen(string strText)
        {
            int wide = 0;

            // Maps the text length to a fixed value: 1 to 6 characters give 105, and the value
            // then rises step by step up to 250 for 14 to 17 characters. An empty string, or one
            // longer than 17, matches no case and returns 0; a null string throws on Length.
            switch (strText.Length)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    wide = 105;
                    break;
                case 7:
                    wide = 127;
                    break;
                case 8:
                    wide = 140;
                    break;
                case 9:
                    wide = 151;
                    break;
                case 10:
                    wide = 165;
                    break;
                case 11:
                    wide = 195;
                    break;
                case 12:
                    wide = 212;
                    break;
                case 13:
                    wide = 240;
                    break;
                case 14:
                    wide = 250;
                    break;
                case 15:
                    wide = 250;
                    break;
                case 16:
                    wide = 250;
                    break;
                case 17:
                    wide = 250;
                    break;
            }
            return wide;
        }

        /// <summary>
        /// 获取抬头总长度
        /// </summary>
        /// <param name="sText"></param>
        /// <param name="font"></param>
        public static int GetSTitleSize(string sText, Font font)
        {
            int wide = 0;
            string str = "";
            // Sums a width for each character from font.Height, so the result scales with the
            // font. Uppercase letters in isCharacter's set and unclassified characters such as CJK
            // ideographs add a full height. isPoint characters add 0.8, isOtherChar characters 1.1
            // and isOtherPoint characters 0.2, and each is rounded to an int on its own by
            // Convert.ToInt32.
            for (int m = 0; m < sText.Length; m++)
            {
                str = sText.Substring(m, 1);
                // The order of the tests matters: 'j' is in both isPoint and isOtherPoint, and
                // because isPoint is tested first it gets 0.8 rather than 0.2.
                if (isCharacter(str))
                {
                    wide += font.Height;
                }
                else if (isPoint(str))
                {
                    wide += Convert.ToInt32(font.Height * 0.8);
                }
                else if (isOtherChar(str))
                {
                    wide += Convert.ToInt32(font.Height * 1.1);
                }
                else if (isOtherPoint(str))
                {
                    wide += Convert.ToInt32(font.Height * 0.2);
                }
                else
                {
                    wide += font.Height;
                }
            }
            // A fixed 10 is added after the loop. Example with font.Height 20 and "Ab": 20 for A
            // and 16 for b, plus 10, give 46; an empty string gives just 10.
            wide += 10;
            return wide;
        }


        /// <summary>
        /// 获取x轴长度
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        public static string getSTextSize(string sText)
        {
            string wide = "";
            // Returns a run of spaces whose length grows with the text length in buckets: 1 to 3,
            // 4 to 6, then one bucket per length up to 17. An empty text, or one longer than 17,
            // gets an empty string.
            switch (sText.Length)
            {
                case 1:
                case 2:
                case 3:
                    wide = "           ";
                    break;
                case 4:
                case 5:
                case 6:
                    wide = "                  ";
                    break;
                case 7:
                    wide = "                    ";
                    break;
                case 8:
                    wide = "                      ";
                    break;
                case 9:
                    wide = "                        ";
                    break;
                case 10:
                    wide = "                          ";
                    break;
                case 11:
                    wide = "                            ";
                    break;
                case 12:
                    wide = "                              ";
                    break;
                case 13:
                    wide = "                               ";
                    break;
                case 14:
                    wide = "                                 ";
                    break;
                case 15:
                    wide = "                                  ";
                    break;
                case 16:
                    wide = "                                    ";
                    break;
                case 17:
                    wide = "                                      ";
                    break; 
            }
            return wide;
        }

        /// <summary>
        /// 获取字间距
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        public int getFontSpace(string sText)
        {
            int wide = 0;
            // Uses the same bucket scheme as getSTextLen but with its own values: 1 to 3
            // characters give 80, 4 to 6 give 105, and the value rises to 263 for 15 to 17; any
            // other length returns 0.
            switch (sText.Length)
            {
                case 1:
                case 2:
                case 3:
                    wide = 80;
                    break;
                case 4:
                case 5:
                case 6:
                    wide = 105;
                    break;
                case 7:
                    wide = 127;
                    break;
                case 8:
                    wide = 144;
                    break;
                case 9:
                    wide = 161;
                    break;
                case 10:
                    wide = 178;
                    break;
                case 11:
                    wide = 195;
                    break;
                case 12:
                    wide = 212;
                    break;
                case 13:
                    wide = 239;
                    break;
                case 14:
                    wide = 246;
                    break;
                case 15:
                    wide = 263;
                    break;
                case 16:
                    wide = 263;
                    break;
                case 17:
                    wide = 263;
                    break;
            }
            return wide;
        }

        /// <summary>
        /// 获取字间距
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        public string getFontSpaceLen(string sText)
        {
            string wide = "";
            // Uses the same length buckets and the same space strings as getSTextSize, so both
            // return equal results for equal input.
            switch (sText.Length)
            {
                case 1:
                case 2:
                case 3:
                    wide = "           ";
                    break;
                case 4:
                case 5:
                case 6:
                    wide = "                  ";
                    break;
                case 7:
                    wide = "                    ";
                    break;
                case 8:
                    wide = "                      ";
                    break;
                case 9:
                    wide = "                        ";
                    break;
                case 10:
                    wide = "                          ";
                    break;
                case 11:
                    wide = "                            ";
                    break;
                case 12:
                    wide = "                              ";
                    break;
                case 13:
                    wide = "                               ";
                    break;
                case 14:
                    wide = "                                 ";
                    break;
                case 15:
                    wide = "                                  ";
                    break;
                case 16:
                    wide = "                                    ";
                    break;
                case 17:
                    wide = "                                      ";
                    break; 
            }
            return wide;
        }


        /// <summary>
        /// 计算字符串左右坐标
        /// </summary>
        /// <param name="start"></param>
        /// <param name="over"></param>
        /// <param name="sText"></param>
        /// <returns></returns>
        public static int CharacterCenter(int start, int over, string sText)
        {
            // Only the empty string returns start early; a null sText reaches sText.Length and
            // throws.
            if (sText == "")
                return start;
            int x = 0;

            // The midpoint is taken over the span less 10, with integer division; for example,
            // start 0 and over 110 give size 100 and s 50.
            int size = over - 10 - start;
            int s = start + size / 2;
            x = s;
            // Texts longer than five characters are first moved 20 to the right. Each uppercase
            // letter from isCharacter's set then moves x left by 5, and any other character by 10.
            // With start 0 and over 110, "AB" lands at 40 and "abc" at 20.
            if (sText.Length > 5)
            {
                x += 20;
            }
            for (int m = 0; m < sText.Length; m++)
            {
                string ss = sText.Substring(m, 1);
                if (isCharacter(ss))
                {
                    x -= 5;
                }
                else
                {
                    x -= 10;
                }
            }
            // A text too long for the span would put x left of start, so x is clamped to start.
            if (x < start)
            {
                x = start;
            }
            return x;
        }

        /// <summary>
        /// 计算字符串左右坐标
        /// </summary>
        /// <param name="start"></param>
        /// <param name="over"></param>
        /// <param name="sText"></param>
        /// <returns></returns>
        public static int Center(int start, int over, string sText)
        {
            // Unlike CharacterCenter, null is caught here too, since comparing a null string with
            // == does not throw.
            if (sText == ""||sText==null)
                return start;
            int x = 0;

            int size = over - start  ;
            int sumWidth = 0;
            // Widths are summed per character: 8 for isCharacter's uppercase set, 4 for isPoint
            // characters and 17 for everything else. Everything else includes CJK ideographs, the
            // isOtherChar characters and the isOtherPoint characters other than 'j'.
            for (int m = 0; m < sText.Length; m++)
            {
                string ss = sText.Substring(m, 1);
                if (isCharacter(ss))
                {
                    sumWidth += 8;
                }
                else if (isPoint(ss))
                {
                    sumWidth += 4;
                }
                else
                {
                    sumWidth += 17;
                }
            }
            // The leftover space is halved and added to start to center the text. Example: start
            // 100, over 200 and "ab" give sumWidth 8, leftover 92 and x 146. A text wider than the
            // span gives a negative leftover and is clamped to start below.
            x = size - sumWidth;
            x = start + x / 2;
            if (x < start)
            {
                x = start;
            }
            return x;
        }

        /// <summary>
        /// 判断是否为大写字母
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool isCharacter(string s)
        {
            char[] ss = new char[]{'A','S','D','F','G','H','J','K','L','Q','E','R','T','Y','U','O','P',
                'Z','X','C','V','B','N'};
            bool bl = false;
            for (int m = 0; m < ss.Length; m++)
            {
                string chars = ss[m].ToString().Trim();
                if (s == chars)
                {
                    bl = true;
                }
            }

            return bl;
        }

        /// <summary>
        /// 判断是否为小写字母
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>

        public static bool isPoint(string s)
        {
            // Matches a single character among the lowercase letters other than i and l, the
            // digits other than 1, space, '≥' and a set of ASCII brackets and symbols. Strings of
            // any other length return false.
            char[] ss = new char[]{'a','s','d','f','g','h','j','k','q','w','e','r','t',
                'y','u','o','p','z','x','c','v','b','n','m','0','2','3','4','5',
                '6','7','8','9','<','>','/','?','{','}','[',']','≥',' ',':','@','%','^',
                '&','#','(',')','+','=','-'
            };
            bool bl = false;
            for (int m = 0; m < ss.Length; m++)
            {
                string chars = ss[m].ToString();
                if (s == chars)
                {
                    bl = true;
                }
            }

            return bl;
        }
        public static bool isOtherChar(string s)
        {
            // Matches M, W, full-width punctuation, circled digits and the digit-with-period
            // forms; the callers that test this class give these characters 1.1 of font height.
            char[] ss = new char[]{'M','）','（','、','？',
                '“','〈','〉','。','，','：','W',/*带圈学号*/'①','②','③','④','⑤',
                '⑥','⑦','⑧','⑨','⒈','⒉','⒊','⒋','⒌','⒍','⒎','⒏','⒐','⒑'};
            bool bl = false;
            for (int m = 0; m < ss.Length; m++)
            {
                string chars = ss[m].ToString();
                if (s == chars)
                {
                    bl = true;
                }
            }

            return bl;
        }
        public static bool isOtherPoint(string s)
        {
            // This is the narrowest class, given 0.2 of font height by its callers. 'j' is also in
            // isPoint, and GetSTitleSize and both classifying StringCompages methods test isPoint
            // first, so in those methods 'j' gets the isPoint width.
            char[] ss = new char[]{'j','l','i','I','1','|'};
            bool bl = false;
            for (int m = 0; m < ss.Length; m++)
            {
                string chars = ss[m].ToString();
                if (s == chars)
                {
                    bl = true;
                }
            }

            return bl;
        }

        /// <summary>
        /// 折叠字符串
        /// </summary>
        /// <param name="sValue"></param>
        /// <param name="x"></param>
        /// <param name="xlen"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        public static System.Collections.ArrayList StringCompages(string sValue, int x, int xlen, Font f)
        {
            // x is both the starting value of the running position and the value it is reset to
            // for each new line, and xlen is the limit it is compared with, so a larger x leaves
            // less room on every line.
            double width = xlen;
            double xStr = x;
            double len;
            string str = "";
            System.Collections.ArrayList result = new System.Collections.ArrayList();

            string strValue = "";

            // Characters are added one at a time. The character that pushes the running width past
            // the limit stays at the end of the line being closed. An empty sValue gives an empty
            // list.
            for (int m = 0; m < sValue.Length; m++)
            {
                str = sValue.Substring(m, 1);
                strValue += str;
                if (isCharacter(str))
                {
                    len = f.Height * 0.8;
                }
                else if (isPoint(str))
                {
                    len = f.Height * 0.6;
                }
                else if (isOtherPoint(str))
                {
                    len = f.Height * 0.2;
                }
                else if (isOtherChar(str))
                {
                    len = f.Height * 1.1;
                }

                else
                {
                    len = f.Height;
                }

                // The width added to xStr is the number of bytes the character takes in
                // Encoding.Default.
                len = System.Text.Encoding.Default.GetByteCount(str);

                xStr += len;

                // Example with x 0, xlen 4 and one byte per character: "abcdef" reaches 5 at e, so
                // "abcde" is closed and xStr goes back to 0. f then brings xStr to 1 and is added
                // as "f" by the tail test below.
                if (xStr > width)
                {
                    result.Add(strValue);
                    xStr = x;
                    strValue = "";
                }


                // The single & evaluates both sides, which does no harm here. The tail is flushed
                // when the running width is within the limit, including a last character that
                // brings xStr to exactly width.
                if (m == sValue.Length - 1 & xStr <= width)
                {
                    result.Add(strValue);
                    xStr = x;
                    strValue = "";
                }




            }
            return result;
        }

        /// <summary>
        /// 折叠字符串
        /// </summary>
        /// <param name="sValue"></param>
        /// <param name="x"></param>
        /// <param name="xlen"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        public static System.Collections.ArrayList StringCompagesTitle(string sValue, Font f, int x, int xTitle, int width)
        {
            double height = width;
            string str = "";
            System.Collections.ArrayList result = new System.Collections.ArrayList();
            // The first line starts at xTitle and every later line restarts at x, and both are
            // measured against width, so xTitle sets how much room the first line has.
            double xStr = xTitle;
            string strValue = "";
            double len;
            for (int m = 0; m < sValue.Length; m++)
            {
                str = sValue.Substring(m, 1);
                strValue += str;
                // Widths come from font height: 0.8 for isCharacter letters, 0.6 for isPoint, 0.2
                // for isOtherPoint, 1.1 for isOtherChar and a full height for anything else.
                if (isCharacter(str))
                {
                    len = f.Height * 0.8;
                }
                else if (isPoint(str))
                {
                    len = f.Height * 0.6;
                }
                else if (isOtherPoint(str))
                {
                    len = f.Height * 0.2;
                }
                else if (isOtherChar(str))
                {
                    len = f.Height * 1.1;
                }

                else
                {
                    len = f.Height;
                }

                xStr += len;
                double s = len / 2;

                // A line is closed after the character that crosses width; the second test is
                // equivalent to xStr < len / 2. Example with f.Height 20, xTitle 50, x 0 and width
                // 100: three CJK characters bring xStr to 70, 90 and 110, so all three go on the
                // first line.
                if (xStr > height || height - s < height - xStr)
                {
                    xStr = x;
                    result.Add(strValue);
                    xStr = x;
                    strValue = "";
                }


                // The tail is flushed when it is within the limit, also when a final character
                // lands exactly on it.
                if (m == sValue.Length - 1 & xStr <= height)
                {
                    xStr = x;
                    result.Add(strValue);
                    xStr = x;
                    strValue = "";
                }




            }
            return result;
        }



        /// <summary>
        /// 折叠字符串
        /// </summary>
        /// <param name="sValue"></param>
        /// <param name="x"></param>
        /// <param name="xlen"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        public static System.Collections.ArrayList StringCompagesMethod(string sValue, int x, int xlen, Font f)
        {
            // Uses the same line-closing scheme as StringCompages, with the running position
            // starting and restarting at x and compared with xlen, but each character's advance
            // comes from the table below.
            double width = xlen;
            double xStr = x;
            double len = 0;
            string str = "";
            System.Collections.ArrayList result = new System.Collections.ArrayList();

            string strValue = "";

            for (int m = 0; m < sValue.Length; m++)
            {
                str = sValue.Substring(m, 1);


                strValue += str;

                // len is reset for each character, and every case of the switch sets it, including
                // default.
                len = 0;
                // Every ASCII letter and digit, the listed punctuation and space add f.Height
                // times their own factor. Any other character, such as a CJK ideograph or '@',
                // adds a full f.Height.
                switch (str)
                {
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                    case "0":
                    case "a":
                        len = f.Height * 0.66666666666666663;
                        break;
                    case "b":
                    case "k":
                    case "p":
                        len = f.Height * 0.71333333333333337;
                        break;
                    case "c":
                    case "d":
                    case "e":
                    case "y":
                        len = f.Height * 0.64;
                        break;
                    case "f":
                        len = f.Height * 0.7200000000000001;
                        break;
                    case "g":
                        len = f.Height * 0.44;
                        break;
                    case "h":
                    case "n":
                    case "u":
                        len = f.Height * 0.7466666666666667;
                        break;
                    case "i":
                    case "j":
                    case "l":
                        len = f.Height * 0.37333333333333335;
                        break;
                    case "m":
                        len = f.Height * 1.1266666666666667;
                        break;
                    case "o":
                    case "q":
                        len = f.Height * 0.6733333333333333;
                        break;
                    case "r":
                    case "s":
                        len = f.Height * 0.58;
                        break;
                    case "t":
                        len = f.Height * 0.5133333333333333;
                        break;
                    case "v":
                        len = f.Height * 0.62;
                        break;
                    case "w":
                        len = f.Height * 0.8266666666666667;
                        break;
                    case "x":
                        len = f.Height * 0.68;
                        break;
                    case "z":
                        len = f.Height * 0.6066666666666667;
                        break;
                    case "A":
                        len = f.Height * 0.62;
                        break;
                    case "B":
                        len = f.Height * 0.62;
                        break;
                    case "C":
                        len = f.Height * 0.7133333333333334;
                        break;
                    case "D":
                        len = f.Height * 0.7400000000000001;
                        break;
                    case "E":
                        len = f.Height * 0.7066666666666667;
                        break;
                    case "F":
                        len = f.Height * 0.68;
                        break;
                    case "G":
                        len = f.Height * 0.7799999999999999;
                        break;
                    case "H":
                        len = f.Height * 0.82;
                        break;
                    case "I":
                        len = f.Height * 0.37333333333333335;
                        break;
                    case "J":
                        len = f.Height * 0.5066666666666667;
                        break;
                    case "K":
                        len = f.Height * 0.82;
                        break;
                    case "L":
                        len = f.Height * 0.6133333333333334;
                        break;
                    case "M":
                        len = f.Height * 0.8466666666666667;
                        break;
                    case "N":
                        len = f.Height * 0.7866666666666666;
                        break;
                    case "O":
                    case "P":
                    case "Q":
                    case "R":
                        len = f.Height * 0.7533333333333333;
                        break;
                    case "S":
                        len = f.Height * 0.6733333333333333;
                        break;
                    case "T":
                        len = f.Height * 0.6466666666666666;
                        break;
                    case "U":
                        len = f.Height * 0.8133333333333334;
                        break;
                    case "V":
                        len = f.Height * 0.6866666666666666;
                        break;
                    case "W":
                        len = f.Height * 0.82;
                        break;
                    case "X":
                        len = f.Height * 0.6866666666666666;
                        break;
                    case "Y":
                        len = f.Height * 0.7200000000000001;
                        break;
                    case "Z":
                        len = f.Height * 0.6733333333333333;
                        break;
                    case ",":
                    case ".":
                    case ":":
                    case ";":
                        len = f.Height * 0.3333333333333333;
                        break;
                    case ">":
                    case "<":
                        len = f.Height * 0.8066666666666666;
                        break;
                    case "=":
                        len = f.Height * 0.8733333333333334;
                        break;
                    case "?":
                        len = f.Height * 0.6066666666666667;
                        break;
                    case "!":
                        len = f.Height * 0.3333333333333333;
                        break;
                    case "%":
                        len = f.Height * 0.8066666666666666;
                        break;
                    case "(":
                    case ")":
                        len = f.Height * 0.47333333333333333;
                        break;
                    case "-":
                    case "+":
                        len = f.Height * 0.8733333333333334;
                        break;
                    case "{":
                    case "}":
                    case "[":
                    case "]":
                        len = f.Height * 0.47333333333333333;
                        break;
                    case " ":
                        len = f.Height * 0.7133333333333334;
                        break;
                    default:
                        len = f.Height;
                        break;
                }


                xStr += len;

                // Here the line closes when xStr reaches width, not only when it passes it.
                // Example with f.Height 15, x 0 and xlen 30: each 'a' adds 10, so "aaa" reaches
                // exactly 30 and is closed as one line.
                if (xStr >= width)
                {
                    result.Add(strValue);
                    xStr = x;
                    strValue = "";
                }


                // The tail test uses < to match the >= above, so a tail that ends exactly on width
                // is added by the first test instead.
                if (m == sValue.Length - 1 & xStr < width)
                {
                    result.Add(strValue);
                    xStr = x;
                    strValue = "";
                }
            }
            return result;
        }


        /// <summary>
        /// 实现截取想要的字符串
        /// </summary>
        /// <param name="stext"></param>
        /// <param name="size"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public static string[] GetArrayByString( string stext, int size, int step)
        {
            int len = stext.Length;
            int count = 0;//用来记录创建对象的数量
            // This first pass only sizes the array. It counts one piece of step characters, then
            // pieces of size characters until fewer than size remain, which make one more piece,
            // and it stops after 100 rounds. Example: 25 characters with step 10 and size 8 leave
            // 15, then 7, so count is 3. If step exceeds the length, len goes negative and adds
            // one more slot.
            for (int i = 0; i < 100; i++)
            {
                if (i == 0)
                {
                    len = len - step; count++;
                }
                else
                {
                    if (len == 0) break;
                    if (len < size) { count++; break; }
                    len = len - size; count++;
                }

            }
            string[] myarr = new string[count];
            len = stext.Length;
            int temp = 0;//剩余长度即将参与运算的长度

            int tempStep = 0;
            // The second pass fills the slots from temp, the start index of the next piece. The
            // first piece aims at step characters and later pieces at size.
            for (int j = 0; j <= count - 1; j++)
            {

                if (j == 0)
                {
                    tempStep = step;
                }
                else
                {
                    tempStep = size;
                }
                // A piece starts at the target length and grows one character at a time until its
                // length, minus 0.6 for each narrow character counted by StringSplit.Split,
                // exceeds the target. With no narrow characters that is the target plus 1, for
                // example 5 for step 4. With only narrow characters, 0.4 × i must exceed 4, which
                // gives 11.
                for (int i = tempStep; i < 100; i++)
                {
                    if ((len - temp) <= i)
                    {
                        // Once the rest of the text fits, it becomes this piece and the method
                        // returns at once, leaving any later slots null.
                        myarr[j] = stext.Substring(temp, len - temp);
                        return myarr;
                    }
                    else
                    {
                        myarr[j] = stext.Substring(temp, i);
                        int k = StringSplit.Split(myarr[j]);
                        if (i - k * 0.6 > tempStep)
                        {
                            temp += i; break;
                        }
                        else
                            continue;
                    }
                }
            }

            return myarr;
        }


        //第二种画图分割字符串方法
        public static string[] GetArrayByStr( string stext, int size, int step)
        {
            int len = stext.Length;
            int count = 0;
            int subCount = StringSplit.Split(stext);
            // The slot count is the length divided by size, rounded up, and it ignores step; size
            // must not be 0, or the modulo throws.
            if (len % size > 0) count++;
            count = count + len / size;
            string[] myarr = new string[count];
            len = stext.Length;

            int temp2 = 0;
            for (int j = 0; j <= count - 1; j++)
            {
                if (j == 0)
                {
                    // A step longer than the text takes the whole text.
                    if (step > len) step = len;
                    myarr[j] = stext.Substring(0, step);
                    int a = 0;
                    // c counts the narrow characters in the first step characters, and the piece
                    // is widened by a = (int)(c × 0.6) characters. For example, c 4 gives a 2, so
                    // step 6 becomes an 8-character piece and the next piece starts at 8.
                    int c = StringSplit.Split(myarr[j]);
                    if (c > 0)
                    {
                        // When the first piece already covers the whole string, later slots start
                        // at its end.
                        if (step == len) { temp2 = len; continue; }
                        a = (int)(c * 0.6);
                        // When len - a is below step, the first piece is cut to len - a characters
                        // and the next piece starts there.
                        if ((len - a) < step)
                        {
                            if (subCount >= 9)
                            {
                                subCount = subCount - Convert.ToInt32(subCount * 0.4);
                            }
                            myarr[j] = stext.Substring(0, len - a);
                            temp2 = len - a; continue;
                        }
                        myarr[j] = stext.Substring(0, step + a);
                    }
                    // With no narrow characters, a stays 0 and the first piece is exactly step
                    // characters.
                    temp2 =  step + a; continue;
                }


                // For later pieces, a remainder shorter than size, or exactly size long, is taken
                // as it is.
                if (len - temp2 < size)
                {
                    myarr[j] = stext.Substring(temp2, len - temp2);
                }
                else if (len - temp2 == size)
                {
                    myarr[j] = stext.Substring(temp2, size);
                }
                else
                {
                    // Otherwise size characters are taken and widened by b = (int)(c × 0.6), where
                    // c counts the narrow characters among them. For example, size 10 with 5
                    // narrow characters gives b 3 and a 13-character piece.
                    myarr[j] = stext.Substring(temp2, size);
                    int b = 0;
                    int c = StringSplit.Split(myarr[j]);
                    b = (int)(c * 0.6);
                    if (c > 0)
                    {
                        // When the widened piece would run past the end of the text, the whole
                        // rest is taken, and temp2 stops at len below.
                        if ((len - temp2) < size + b)
                        {
                            // Here b becomes the number of characters by which the widened piece
                            // would have run past the end of the text.
                            b = size + b - (len - temp2);
                            if (b >= 9)
                            {
                                b = b - Convert.ToInt32(b * 0.4);
                            }
                            myarr[j] = stext.Substring(temp2, len - temp2);
                        }
                        else
                        {
                            if ((len - temp2) < size + b) { myarr[j] = stext.Substring(temp2, len - temp2); break; }
                            // A widening of 9 or more is cut by 40 percent, rounded; for example,
                            // b 10 becomes 6 and b 15 becomes 9.
                            if (b >= 9)
                            {
                                b = b - Convert.ToInt32(b * 0.4);
                            }
                            myarr[j] = stext.Substring(temp2, size + b);
                        }


                    }
                    temp2 = Math.Min(len, temp2 + size + b);
                }

            }

            return myarr;
        }

        //第三种画图分割字符串方法
        public static string[] GetArrayByString2( string stext, int size)
        {

            int len = stext.Length;
            // Plain fixed-width split: count is the length divided by size, rounded up. All slots
            // but the last hold size characters, and the last holds the rest. Example: 10
            // characters with size 4 give "abcd", "efgh" and "ij". An empty string gives an empty
            // array, and size 0 throws.
            int count = len / size;
            if (len % size > 0) count++;
            string[] myarr = new string[count];
            int b = 0;
            for (int k = 0; k <= count - 1; k++)
            {
                try
                {
                    if (len - b < size)
                    {
                        myarr[k] = stext.Substring(b, len - b);
                        // Only the last slot can take this branch, so b does not need to advance.
                        continue;
                    }
                    else
                    {
                        myarr[k] = stext.Substring(b, size);
                        b = b + size;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }

            return myarr;
        }


        /// <summary>
        /// 现在只是支持中文后跟中文
        /// </summary>
        /// <param name="sTitle"></param>
        /// <returns></returns>
        public static string GetStringTitleLen(string sTitle)
        {
            string result = "";
            // Adds three spaces per character, so a five-character title gives 15 spaces and an
            // empty title gives an empty string.
            for (int m = 0; m < sTitle.Length; m++)
            {
                result += "   ";
            }
            return result;
        }

        /// <summary>
        /// 获取字符串长度范围
        /// </summary>
        /// <param name="sTitle"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static float GetStrLenByFont(string sTitle, Font font)
        {
            // Treats every character as one font.Size wide, in the font's own Unit; for example, 5
            // characters at size 9 give 45.
            return sTitle.Length * font.Size;
        }

    }
}
