/*
 * Builds fixed lists of vertical line segments, each a Line holding pixel coordinates, for several
 * chart layouts. Every method replaces arr with a fresh ArrayList before filling it, so a list
 * returned earlier is not changed by later calls and the caller owns it.
 */
using System.Collections;

namespace DrawChartDLL
{
    public class LineArray
    {
        private ArrayList arr;

        public LineArray()
        {
            this.arr = new ArrayList();
        }

        //右眼直线
        public ArrayList LineArray_defend_right()
        {
            arr = new ArrayList();
            Line line = new DrawChartDLL.Line(120, 115, 120, 180);
            arr.Add(line);
            line = new DrawChartDLL.Line(220, 115, 220, 180);
            arr.Add(line);
            line = new DrawChartDLL.Line(340, 115, 340, 180);
            arr.Add(line);
            return arr;
        }

        /// <summary>
        /// Two vertical segments from y 115 to 180, at x 540 and 600, further right than the three
        /// built by the previous method.
        /// </summary>
        public ArrayList LineArray_defend_left()
        {
            arr = new ArrayList();
            Line line = new DrawChartDLL.Line(540, 115, 540, 180);
            arr.Add(line);
            line = new DrawChartDLL.Line(600, 115, 600, 180);
            arr.Add(line);

            return arr;
        }

        //眼疾治疗
        public ArrayList LineArray_illCure()
        {
            arr = new ArrayList();
            Line line = new DrawChartDLL.Line(120, 115, 120, 180);
            arr.Add(line);
            line = new DrawChartDLL.Line(220, 115, 220, 180);
            arr.Add(line);
            line = new DrawChartDLL.Line(360, 115, 360, 180);
            arr.Add(line);
            line = new DrawChartDLL.Line(480, 115, 480, 180);
            arr.Add(line);
            // Starts at y 137 instead of 115, so this segment is 43 pixels long against 65 for the
            // other four.
            line = new DrawChartDLL.Line(600, 137, 600, 180);
            arr.Add(line);

            return arr;
        }

        public ArrayList LineArray_Secondly()
        {
            arr = new ArrayList();
            Line line = new DrawChartDLL.Line(105, 105, 105, 170);
            arr.Add(line);
            // Starts at y 128 while the first segment starts at 105, so this one and the next are
            // 42 pixels long against 65.
            line = new DrawChartDLL.Line(155, 128, 155, 170);
            arr.Add(line);
            line = new DrawChartDLL.Line(205, 128, 205, 170);
            arr.Add(line);
            line = new DrawChartDLL.Line(265, 105, 265, 170);
            arr.Add(line);
            line = new DrawChartDLL.Line(560, 105, 560, 170);
            arr.Add(line);
            return arr;
        }
    }
}
