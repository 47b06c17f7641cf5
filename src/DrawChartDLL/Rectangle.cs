/*
 * Draws rectangle outlines on a Graphics using a Pen, both given at construction.
 */
using System.Drawing;

namespace DrawChartDLL
{
    public class Rectangle
    {
        private System.Drawing.Graphics gra;
        private System.Drawing.Pen pen;
        private System.Drawing.Font font;
        private System.Drawing.Brush brush;

        public Rectangle(Graphics gra, Pen pen,Brush brush, Font font)
        {
            this.gra = gra;
            this.pen = pen;
            this.font = font;
            this.brush = brush;
        }

        /// <summary>
        /// x1 and y1 are the top-left corner; only the outline is drawn, not filled.
        /// </summary>
        public void DrawRectangle(int x1,int y1, int width, int height)
        {   
            gra.DrawRectangle(pen, x1, y1, width, height);
        }
    }
}
