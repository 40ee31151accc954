/*
 * Describes and draws a chart legend box: a column of colored square swatches, each followed by
 * its label, with optional label rows above and below the box. Height follows from the number of
 * colors (ResetHeight), width from the longest label in the legend font (setWidth), and the
 * top-left corner from the image margins and the chosen position (GetBeginXY, which needs the
 * height first). DrawSerIns and DrawSerUD paint from those stored values, so they should run after
 * size and position are computed. The swatch count is serinum, refreshed whenever SeriColor is
 * read or ResetHeight runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DataFlowAnalyse
{
    public class SerialChartAttr
    {
        private int beginx;
        private int beginy;
        private int width;
        private int height;
        private int serinum;

        private List<Color> sericolor = new List<Color>();
        private List<string> seritext = new List<string>();
        private List<string> seriup = new List<string>();
        private List<string> seridn = new List<string>();
        private Font serifont = new Font("宋体", 8);

        private ChartType chartType;
        private ChartPos chartPos;

        /// <summary>
        /// Side of each square swatch in pixels; INTERVAL is the padding between and around
        /// swatches, and UPDN_INTER is the gap between the box and the label rows of DrawSerUD. All
        /// size and position formulas below use these.
        /// </summary>
        public int LENGTH = 8;
        public int INTERVAL = 4;
        public int UPDN_INTER = 20;
        private bool isdraw = true;

        private Color RegtangleColr = Color.FromArgb(120, 183, 242);

        //legend的上标签集
        public List<string> SeriUp
        {
            get
            {
                return this.seriup;
            }

            set
            {
                this.seriup = value;
            }
        }
        //legend的下标签集
        public List<string> SeriDn
        {
            get
            {
                return this.seridn;
            }

            set
            {
                this.seridn = value;
            }
        }

        //是否画图集
        public bool IsDraw
        {
            get
            {
                return isdraw;
            }

            set
            {
                isdraw = value;
            }
        }
        //图集的位置
        public ChartPos Pos
        {
            get
            {
                return this.chartPos;
            }

            set
            {
                this.chartPos = value;
            }
        }
        //SeriFont的font
        public Font SeriFont
        {
            get
            {
                return this.serifont;
            }

            set
            {
                this.serifont = value;
            }
        }

        //图集的标签名集
        public List<string> SeriText
        {
            get
            {
                return this.seritext;
            }

            set
            {
                this.seritext = value;
            }
        }
        //图集的颜色集
        public List<Color> SeriColor
        {
            get
            {
                this.serinum = sericolor.Count;
                return this.sericolor;
            }

            set
            {
                this.sericolor = value;
            }
        }

        //由颜色的数量确定高度
        public void ResetHeight()
        {
            this.serinum = sericolor.Count;
            // Each swatch takes LENGTH plus one INTERVAL above it, with one extra INTERVAL below
            // the last: for 3 colors, 3*8 + 4*4 = 40 pixels.
            this.height = this.Serinum * LENGTH + INTERVAL * (Serinum + 1);
        }

        //获取宽度
        public int Width
        {
            get
            {
                return this.width;
            }

            set
            {
                this.width = value;
            }
        }

        //获取高度
        public int Height
        {
            get
            {
                return this.height;
            }

            set
            {
                this.height = value;
            }
        }

        //图集的坐标
        public int Beginx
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

        public int Beginy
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

        public int Serinum
        {
            get
            {
                return this.serinum;
            }

            set
            {
                this.serinum = value;
            }
        }

        public ChartType Type
        {
            get
            {
                return this.chartType;
            }

            set
            {
                this.chartType = value;
            }
        }

        //根据图像的大小和所有text来确定矩形的宽度，使图集的大小适应矩形
        public void setWidth(Graphics g)
        {

            int seritext_len = 0;

            for (int i = 0; i < SeriText.Count; i++)
            {

                // MeasureString gives a fractional width; the running maximum is truncated to
                // whole pixels at each step.
                SizeF sizef = g.MeasureString(SeriText[i], SeriFont);

                //获取最长的text的
                seritext_len = (int)(seritext_len > sizef.Width ? seritext_len : sizef.Width);


            }

            // With the defaults the label starts 20 pixels in (see DrawSerIns), which equals
            // LENGTH + 3*INTERVAL, so a longest label of 50 pixels gives a width of 70 and ends at
            // the right border.
            this.Width = LENGTH + 3 * INTERVAL + seritext_len;
        }
        //画图集
        public void DrawSerIns(Graphics g)
        {

            // 画外矩形           
            using (Pen pen = new Pen(RegtangleColr))
            {
                // Uses the stored Beginx, Beginy, Width and Height, so ResetHeight, setWidth and
                // GetBeginXY must already have run; SeriColor and SeriText need at least Serinum
                // entries for the loop below.
                g.DrawRectangle(pen, new Rectangle(Beginx, Beginy, Width, Height));
            }

            //Serinum是多个个颜色块
            for (int i = 0; i < Serinum; i++)
            {

                // 内矩形块
                using (SolidBrush brush = new SolidBrush(SeriColor[i]))
                {
                    // Row i starts at Beginy + i*LENGTH + INTERVAL*(i+1), the spacing ResetHeight
                    // assumes: with the defaults rows sit at offsets 4, 16 and 28, and the swatch
                    // spans x from Beginx+4 to Beginx+12.
                    g.FillRectangle(brush, new Rectangle(Beginx + INTERVAL, Beginy + i * LENGTH + INTERVAL * (i + 1), LENGTH, LENGTH));
                }

                //内矩形块的外边框线条颜色
                g.DrawRectangle(Pens.Black, new Rectangle(Beginx + INTERVAL, Beginy + i * LENGTH + INTERVAL * (i + 1), LENGTH, LENGTH));

                //绘制颜色块对应的标签名
                g.DrawString(SeriText[i], SeriFont, Brushes.Black, Beginx + INTERVAL + 2 * LENGTH, Beginy + i * LENGTH + INTERVAL * (i + 1));
            }

        }

        /// <summary>
        /// The SeriUp column starts Height + UPDN_INTER above the box top and the SeriDn column
        /// UPDN_INTER below its bottom, with the row spacing of DrawSerIns and each swatch's color
        /// as text color; with Beginy 100 and Height 40 the first labels sit at y 44 and 164.
        /// SeriUp and SeriDn need at least Serinum entries.
        /// </summary>
        public void DrawSerUD(Graphics g)
        {

            
            
            // 上面的标签集
            for (int i = 0; i < Serinum; i++)
                using (SolidBrush brush = new SolidBrush(SeriColor[i]))
                    g.DrawString(SeriUp[i], SeriFont, brush, Beginx + INTERVAL, Beginy - Height - UPDN_INTER + i * LENGTH + INTERVAL * (i + 1));

            //下面的标签集

            for (int i = 0; i < Serinum; i++)
                using (SolidBrush brush = new SolidBrush(SeriColor[i]))
                    g.DrawString(SeriDn[i], SeriFont, brush, Beginx + INTERVAL, Beginy + Height + UPDN_INTER + i * LENGTH + INTERVAL * (i + 1));
        }

        //知道高度后计算出图集的坐标
        public void GetBeginXY(ImageChart imgchart)
        {
            // The left edge is placed 2*INTERVAL (8 pixels by default) to the right of ImgWidth -
            // RightDistance.
            this.beginx = imgchart.ImgWidth - imgchart.RightDistance + 2 * INTERVAL;

            if (this.chartPos == ChartPos.up)
            {
                this.beginy = imgchart.UpDistance;
            }
            else if (this.chartPos == ChartPos.md)
            {
                // Centers the box between UpDistance and ImgHeight - DownDistance using
                // this.height: ImgHeight 400, UpDistance 30, DownDistance 50 and height 40 give 30
                // + (400-30-50-40)/2 = 170, with integer division.
                this.beginy = imgchart.UpDistance + (imgchart.ImgHeight - imgchart.UpDistance - imgchart.DownDistance - this.height) / 2;
            }
            else if (this.chartPos == ChartPos.dn)
            {
                // Aligns the box bottom with ImgHeight - DownDistance, so the numbers above give
                // 310; any other position only prints a message and leaves beginy unchanged.
                this.beginy = imgchart.ImgHeight - imgchart.DownDistance - this.height;
            }
            else { Console.WriteLine("Error!"); }
        }

    }
}
