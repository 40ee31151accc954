/*
 * Lays out a grid of strings as cells on a Graphics surface. DrawTable chooses the layout from
 * IsUseFixed. In the fixed layout, rows of TableValue are stacked FixedHeight apart starting at
 * BeginY, and each cell is passed to Cell with its rectangle, its text and the Graphics object.
 * Afterwards LASTPOINT holds a position below the table.
 */
namespace DataFlowAnalyse
{
    using System.Collections.Generic;
    using System.Drawing;

    public class TableChart
    {
        private int beginx;
        private int beginy;
        private int fixedwidth = 50;
        private int fixedheight = 15;
        private bool isUseFixed = true;
        private bool isUseTime = true;
        /// <summary>
        /// Set during the fixed layout. X becomes BeginX, and Y lands two row heights below the top
        /// of the last row, which is one row height below its bottom. With no rows, only X changes.
        /// </summary>
        public Point LASTPOINT = new Point();
        /// <summary>
        /// Widths of the first two columns; every later column uses FixedWidth.
        /// </summary>
        public int FirstColWidth = 40;
        public int TimeColWidth = 140;
        private List<List<string>> tablevalue = new List<List<string>>();
        private Font textfont = new Font("宋体", 10f);
        private Color FONTCOLOR = Color.Black;

        public bool IsUseTime
        {
            get
            {
                return this.isUseTime;
            }
            set
            {
                this.isUseTime = value;
            }
        }

        public bool IsUseFixed
        {
            get
            {
                return this.isUseFixed;
            }
            set
            {
                this.isUseFixed = value;
            }
        }

        public int FixedWidth
        {
            get
            {
                return this.fixedwidth;
            }
            set
            {
                this.fixedwidth = value;
            }
        }

        public int FixedHeight
        {
            get
            {
                return this.fixedheight;
            }
            set
            {
                this.fixedheight = value;
            }
        }

        public List<List<string>> TableValue
        {
            get
            {
                return this.tablevalue;
            }
            set
            {
                this.tablevalue = value;
            }
        }

        public Font TextFont
        {
            get
            {
                return this.textfont;
            }
            set
            {
                this.textfont = value;
            }
        }

        public int BeginX
        {
            get
            {
                return this.beginx;
            }
            set
            {
                this.beginx = value;
            }
        }

        public int BeginY
        {
            get
            {
                return this.beginy;
            }
            set
            {
                this.beginy = value;
            }
        }

        public void DrawTable(Graphics g)
        {
            if (this.isUseFixed)
            {
                this.DrawFixedTable(g);
            }
            else
            {
                this.DrawAutoTable(g);
            }
        }

		private void DrawFixedTable(Graphics g)
		{
			int height = 0, width = 0, y = 0, x = 0;
			 LASTPOINT.X = this.beginx;
			for (var row = 0; row < this.tablevalue.Count; row++)
			{
				var rowLeft = this.beginx;
				// All rows share FixedHeight, so with BeginY 10 and height 15 the third row (index
				// 2) starts at 10 + 2*15 = 40.
				var rowTop = this.beginy + (row * this.fixedheight);
				height = this.fixedheight;width = this.fixedwidth;
				List<string> rowValues = this.tablevalue[row];
				LASTPOINT.Y = rowTop + (this.fixedheight * 2);
				// Each row is laid out on its own, so a row with fewer strings simply ends sooner;
				// no column count is enforced.
				for (int i = 0; i < rowValues.Count; i++)
				{
					if (i == 0)
					{
						width = this.FirstColWidth;
						x = rowLeft;
					}
					else if (1 == i)
					{
						width = this.TimeColWidth;
						x = rowLeft + this.FirstColWidth;
					}
					else
					{
						width = this.fixedwidth;
						// Later columns start after the first two. With the defaults (FixedWidth
						// 50, FirstColWidth 40, TimeColWidth 140) and BeginX 0, column 3 gets x =
						// 0 + 1*50 + 40 + 140 = 230.
						x = rowLeft + ((i - 2) * this.fixedwidth) + this.FirstColWidth + this.TimeColWidth;
					}
					y = rowTop;
					// The Cell object is not stored; only its construction with g is used here.
					new Cell(x, y, width, height, rowValues[i], g);
				}
			}
		}

        private void DrawAutoTable(Graphics g)
        {
        }
    }
}
