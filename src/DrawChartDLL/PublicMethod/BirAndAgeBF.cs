using System;

namespace DrawChartDLL.PublicMethod
{
    /// <summary>
    /// 用于生日和年龄互换
    /// </summary>
    public class BirAndAgeBF
    {
        /// <summary>
        /// 通过生成日来得到岁数
        /// </summary>
        /// <param name="birthday">生日日期</param>
        /// <returns></returns>
        public int BirToAge(DateTime birthday)
        {
            DateTime today = DateTime.Now;
            int year = today.Year;
            int birYear = birthday.Year;
            // The year difference, less one while this year's birthday is still to come.
            int nowAge = year - birYear;
            if (birthday.AddYears(nowAge) > today) nowAge--;
            return nowAge;
        }

        /// <summary>
        /// 通过年龄得到生日
        /// </summary>
        /// <param name="age">年龄</param>
        /// <returns>生日</returns>
        public DateTime AgeToBir(int age)
        {
            DateTime today = DateTime.Now;
            int year = today.Year;
            int birYear = year - age;
            // The month and day are lost, so the result is always 1 January of the year that gives
            // that year-difference age.
            DateTime bir = new DateTime(birYear, 1, 1);
            return bir;
        }

        /// <summary>
        /// 字符串转换周岁
        /// </summary>
        /// <param name="birthday"></param>
        /// <returns></returns>
        public string BirToAge(string birthday)
        {
            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it cannot parse.
            return BirToAge(Convert.ToDateTime(birthday)).ToString();
        }
    }
}
