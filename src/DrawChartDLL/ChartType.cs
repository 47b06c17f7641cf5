namespace DrawChartDLL
{
    /// <summary>
    /// 个人报告基本样式类型（分为四页版样式，五页版样式）
    /// </summary>
    public class ChartType
    {
        /// <summary>
        /// The five-page layout is the old style, and the four-page layout is the new one.
        /// </summary>
        private enum ChartTypeEnum
        {
            /// <summary>
            /// 老样式：五页（中、英文）
            /// </summary>
            fivePage,

            /// <summary>
            /// 新样式：四页（民族、汉族）
            /// </summary>
            fourPage
        }
    }
}
