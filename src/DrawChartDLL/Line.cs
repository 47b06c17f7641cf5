/*
 * Draws straight segments on a stored Graphics with a stored Pen, or just records one segment's
 * start and end points, depending on the constructor. The coordinate constructor sets no drawing
 * objects, and the drawing constructor leaves the coordinates at zero.
 */
using System.Drawing;

namespace DrawChartDLL
{
    public class Line
    {
        private System.Drawing.Graphics gra;
        private System.Drawing.Pen pen;
        private System.Drawing.Font font;
        private System.Drawing.Brush brush;
        private int xStart = 0;
        private int yStart = 0;
        private int xOver = 0;
        private int yOver = 0;

        public Line() { }

        public Line(int xStart, int yStart,int xOver,int yOver) {
            this.xStart = xStart;
            this.yStart = yStart;
            this.xOver = xOver;
            this.yOver = yOver;
        }

        public Line(Graphics gra, Pen pen, Brush brush, Font font)
        {
            this.gra = gra;
            this.pen = pen;
            this.font = font;
            this.brush = brush;
        }

        /// <summary>
        /// Uses its own arguments, not the stored coordinates, and needs the Graphics constructor
        /// so that gra is set.
        /// </summary>
        public void DrawLine(int xStart, int yStart, int xOver,int yOver)
        {
            gra.DrawLine(pen, xStart, yStart, xOver, yOver);
        }
    }
}
