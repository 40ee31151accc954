/*
 * Draws one table cell with GDI+: the text is placed at a small inset from the top-left corner,
 * then a black rectangle outlines the cell. The full constructor stores the geometry and draws at
 * once; the empty constructor leaves drawing to a later DrawCell call.
 */
using System.Drawing;


namespace DataFlowAnalyse
{
    public class Cell
    {
        private int beginx;
        private int beginy;
        private int width;
        private int height;
        private string text = "";
        private Font textfont = new Font("宋体", 10);
        private Color FONTCOLOR = Color.Black;
        private int LEFT = 2;//左侧空隙
        private int UP = 2;//上侧空隙

        /// <summary>
        /// Drawing happens during construction, so g must already be usable here.
        /// </summary>
        public Cell(int x, int y, int w,int h,string cont, Graphics g)
        {
            beginx = x;
            beginy = y;
            width = w;
            height = h;
            text = cont;

            DrawCell(g);
        }

        /// <summary>
        /// Geometry stays zero and text empty until the properties are set.
        /// </summary>
        public Cell()
        { }

       

        public int Beginx
        {
            get{ return beginx;}
            set{ beginx = value;}
        }

        public int Beginy
        {
            get{ return beginy;}
            set{ beginy = value;}
        }

       

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public Font TextFont
        {
            get { return textfont; }
            set { textfont = value; }
        }
        public void DrawCell(Graphics g)
        {
            // The brush is disposed after each draw, but the shared Pens.Black is not.
            using (SolidBrush brush = new SolidBrush(FONTCOLOR))
            {
                // The text is inset by LEFT and UP, so a cell at (10,20) starts its text at
                // (12,22).
                g.DrawString(text, TextFont, brush, Beginx + LEFT, Beginy + UP);
            }
            // The border is drawn after the text, so it sits on top of any text that runs past the
            // edge.
            g.DrawRectangle(Pens.Black, new Rectangle(Beginx, Beginy, Width, Height));//划出外框
                      
        }

    }
}
