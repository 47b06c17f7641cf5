/*
 * Paints a fixed-size page onto the Graphics given at construction: a background fill, then an
 * optional image stretched to 800 by 1160, then a border on top. SetParamter should run before
 * Draw, or Draw uses default colors and draws no image.
 */
using System.Drawing;

namespace DrawChartDLL
{
    public class DocumentPage
    {
        private Graphics gra;
        private Image img;
        private Color backColor;
        /// <summary>
        /// Shifts only the border sideways; the image always starts at x 0.
        /// </summary>
        private int startX;
        private Color boardColor;
        private float boardWidth;

        public DocumentPage(Graphics g)
        {
            gra = g;
        }

        public void SetParamter(Image img, Color backColor, int startX, Color boardColor, int boardWidth)
        {
            this.img = img;
            this.backColor = backColor;
            this.startX = startX;
            this.boardColor = boardColor;
            this.boardWidth = boardWidth;
        }

        public void Draw()
        {
            gra.FillRectangle(new SolidBrush(backColor), 0, 0, 800, 1600);
            if (img != null)
            {
                gra.DrawImage(img, 0, 0, 800, 1160);
            }
            Pen boardPen = new Pen(boardColor, boardWidth);
            // The border is drawn last so the image cannot cover it.
            gra.DrawRectangle(boardPen, startX, 0, 800, 1160);
            boardPen.Dispose();
        }
    }
}
