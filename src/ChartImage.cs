/*
 * Renders chart pictures with GDI+. GetImage builds a fixed 800 by 550 bitmap. It fills an
 * ImageChart with hard-coded margins, titles and axis steps, sizes a five-entry legend and widens
 * the right margin to fit it, draws the axes and the legend, then builds five CurveChart objects
 * from generated values and draws them in order. The private helpers draw from the ImageAtt
 * settings and the Block and BrokenLine lists: DrawBlock checks that all bars fit and places each
 * block before DrawChart paints its bars, DrawBorderAndCaption draws the caption, frame and ruler
 * ticks, and DrawBrokenLine draws labelled horizontal lines. All helpers share bottomTextHeight
 * and the caption placement, which shift their coordinates away from the caption strip and the
 * bottom band.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace DataFlowAnalyse
{
    /// <summary>
    /// 创建图片的类
    /// </summary>
    public class ChartImage
    {
        /// <summary>
        /// Supplies the width, height, caption text, font, colour and placement, ruler spacing and
        /// graduation value read by the private drawing helpers; CPlace decides which edge holds
        /// the caption strip, which is CaptionFont height plus 2 pixels wide.
        /// </summary>
        private ImageAttribute imageAtt = new ImageAttribute();
        /// <summary>
        /// Curves appended by the ChartCount setter.
        /// </summary>
        private List<Curve> chartItem = new List<Curve>();
        /// <summary>
        /// Bar groups filled through BlockCount or BlockChart; DrawBlock lays them out left to
        /// right in list order.
        /// </summary>
        private List<Block> chartBlock = new List<Block>();
        /// <summary>
        /// Lines that DrawBrokenLine draws across the picture, each with its own pen.
        /// </summary>
        private List<BrokenLine> brokenLineItem = new List<BrokenLine>();
        /// <summary>
        /// Left x of the first block in DrawBlock, measured from the picture's left edge; every
        /// later block is placed relative to it.
        /// </summary>
        private int startx = 30;//image起始

        /// <summary>
        /// Axis layout object reused by GetImage; each call sets its size, margins and axis
        /// settings again before drawing.
        /// </summary>
        private ImageChart imagechart = new ImageChart();
        /// <summary>
        /// Height of a band at the bottom of the picture; the helpers subtract it from the image
        /// height, so lines, bars, frame and Y ticks sit above that band.
        /// </summary>
        private int bottomTextHeight;

        /// <summary>
        /// 获取图片类型
        /// </summary>
        public ImageAttribute ImageAtt
        {
            get { return imageAtt; }
        }
        /// <summary>
        /// 获取图片画图的开始x的坐标,该坐标从当前图片的最左边开始，而不是
        /// 图片上的y轴开始
        /// </summary>
        public int StartX
        {
            get { return startx; }
            set { startx = value; }
        }
        /// <summary>
        /// 柱状图的集合
        /// </summary>
        public List<Block> BlockChart
        {
            get { return chartBlock; }
        }
        /// <summary>
        /// 柱状图的多少
        /// </summary>
        public int BlockCount
        {
            get { return chartBlock.Count; }
            // Setting adds that many new blocks to the ones already there rather than resizing:
            // setting 3 when 2 exist leaves 5, and zero or a negative value adds nothing.
            set
            {
                for (int i = 0; i < value; i++)
                {
                    chartBlock.Add(new Block());
                }
            }
        }


        /// <summary>
        /// 获取Item集合
        /// </summary>
        public List<Curve> ChartItems
        {
            get { return chartItem; }
        }
        /// <summary>
        /// 获取数值图（包含柱状、Curve）的总数量
        /// </summary>
        public int ChartCount
        {
            get { return chartItem.Count; }
            // Like BlockCount, the setter appends value new curves, so reading it back gives the
            // old count plus value.
            set
            {
                for (int i = 0; i < value; i++)
                {
                    chartItem.Add(new Curve());
                }
            }
        }
        /// <summary>
        /// 获取画条状线的集合
        /// </summary>
        public List<BrokenLine> BrokenLineItems
        {
            get { return brokenLineItem; }
        }
        /// <summary>
        /// 获取图像
        /// </summary>
        /// <returns></returns>
        public Bitmap GetImage()
        {

            // Any exception raised while drawing is caught and thrown again, so callers see the
            // same exception type.
            try
            {
                // The picture size is fixed here; the curve origin and lengths in the loop below
                // are derived from these two values and the margins.
                imagechart.ImgHeight = 550;
                imagechart.ImgWidth = 800;

                Bitmap img = new Bitmap(imagechart.ImgWidth, imagechart.ImgHeight);
                // The same Graphics measures the legend text and draws everything, and it is
                // disposed just before returning, so the caller receives only the bitmap and is
                // responsible for disposing it.
                Graphics g = Graphics.FromImage(img);


                #region 向imagechart添加必要数据
                // Margins in pixels; RightDistance is provisional and is replaced once the legend
                // width is known.
                imagechart.DownDistance = 50;
                imagechart.UpDistance = 50;
                imagechart.LeftDistance = 50;
                imagechart.RightDistance = 100;

                imagechart.IsNeedYLine = true;    //设置是否需要画线  
                imagechart.IsNeedXLine = true;    //设置是否需要画线
                imagechart.IsNeedXFd = true;      //设置是否需要标注数据
                imagechart.IsNeedYFd = true;      //设置是否需要标注数据 

                imagechart.IsShowTitle = true;
                imagechart.Title = "test";


                imagechart.IsShowXTitle = true;
                imagechart.XText = "test";


                imagechart.IsShowYTitle = true;
                imagechart.YText = "test";


                // XSplitNum set below also divides the plot width into the point spacing used by
                // every curve.
                imagechart.XMinValue = 1;
                imagechart.YMinValue = 10f;

                imagechart.XInterval = 1;
                imagechart.YInterval = 20f;

                imagechart.XSplitNum = 5;

                imagechart.YSplitNum = 6;

                imagechart.IsNumberX = true;
         
                // Five label strings, one for each X split; all five hold the same text.
                List<string> list = new List<string>();
                list.Add("2011-01-03 12:00:01");
                list.Add("2011-01-03 12:00:01");
                list.Add("2011-01-03 12:00:01");
                list.Add("2011-01-03 12:00:01");
                list.Add("2011-01-03 12:00:01");
                imagechart.XStrFd = list;

                #endregion

                #region 数据图例测试数据准备


                // Colours are indexed by curve number in the loop below, so the list needs at
                // least as many entries as curves drawn, five here; the legend receives the same
                // list.
                List<Color> colorlist = new List<Color>();
                colorlist.Add(Color.LightBlue);
                colorlist.Add(Color.Blue);
                colorlist.Add(Color.YellowGreen);
                colorlist.Add(Color.RosyBrown);
                colorlist.Add(Color.PowderBlue);

                // Legend texts, paired with colorlist by position and of the same length.
                List<string> strlist = new List<string>() {
                    "Test1",
                    "测试1",
                    "Test211111111",
                    "Test3",
                    "测试5",
                };
                #endregion

                #region 数据图例测试

                /*-----------定义数据图控件-----------------*/
                List<CurveChart> ccl = new List<CurveChart>();

                /*-----------定义数据图绘制对象集合-----------------*/
                CurveChart curvechart;

                /*-----------定义数据图例绘制对象-----------------*/
                DataDraw ddchart = new DataDraw();

                #region 数据图例

                /*------------数据指标实例化对应序列--------------*/
                ddchart.SerIns.SeriColor = colorlist;
                // Order matters: ResetHeight and setWidth measure the legend with g, the right
                // margin is widened from that width, and only then do GetBeginXY, DrawXY and the
                // curve lengths run, so they all see the final margin.
                ddchart.SerIns.SeriText = strlist;
                ddchart.SerIns.ResetHeight();
                /*------------计算宽度--------------*/
                ddchart.SerIns.setWidth(g);
                /*------------改变右侧边距--------------*/
                imagechart.RightDistance = ddchart.SerIns.Width + ddchart.SerIns.INTERVAL * 4;

                /*------------设置数据指标位置--------------*/
                ddchart.SerIns.Pos = ChartPos.dn;//设置数据指标在左下部分绘制
                // The legend position is computed from imagechart after the margin change; the
                // axes are drawn next and the legend is painted over them.
                ddchart.SerIns.GetBeginXY(imagechart);


                /*-----------绘制坐标系--------------*/
                imagechart.DrawXY(g);

                /*-----------绘制数据指标--------------*/
                ddchart.SerIns.DrawSerIns(g);
                #endregion

                /*-----------数据图个数--------------*/

                //根据数据空间的数量循环生产数据控件
                for (int i = 0; i < 5; i++)
                {
                    // Each pass builds one curve; all five share the same origin and axis lengths
                    // and differ only in values and colour.
                    curvechart = new CurveChart();
                    /*-----------绘制控件坐标系位置--------------*/
                    //图片中应减去边距 ,数据区域应减去间隔
                    curvechart.Beginx = imagechart.LeftDistance + 10;
                    //图片下端应减去下边距
                    curvechart.Beginy = imagechart.ImgHeight - imagechart.DownDistance;
                    // Every curve copies the Y range from imagechart, so all curves scale their
                    // values against the same axis.
                    curvechart.YMaxValue = imagechart.YMaxValue;
                    curvechart.YMinValue = imagechart.YMinValue;
                    // With the fixed size and 50 pixel margins, every curve's origin is (60, 500)
                    // and its Y length is 550 - 50 - 50 = 450.
                    curvechart.YLength = imagechart.ImgHeight - imagechart.UpDistance - imagechart.DownDistance;//图片高度-上下边距
                    curvechart.XLength = imagechart.ImgWidth - imagechart.LeftDistance - imagechart.RightDistance;//图片宽度-左右边距
                    // Point spacing is the plot width divided by XSplitNum, truncated: if the
                    // legend sets RightDistance to 140, XLength is 800 - 50 - 140 = 610 and
                    // Interval is 122.
                    curvechart.Interval = (int)(curvechart.XLength / imagechart.XSplitNum);
                    // Four Y values per curve, shifted by the curve index; curve 2 gets 50, 70, 54
                    // and 82.
                    List<float> ys = new List<float>();
                    ys.Add(40 + i * 5);
                    ys.Add(60 + i * 5);
                    ys.Add(48 + i * 3);
                    ys.Add(88 - i * 3);

                    // The upper and lower values set next move apart as the index grows: curve 0
                    // gets 80 and 40, curve 4 gets 120 and 20.
                    curvechart.YValue = ys;

                    //图片最高端值（应从最上边经上边距，数据上方空白区分离，显示该控件的XY坐标轴上端的值
                    curvechart.UpValue = 80 + i * 10;

                    curvechart.IsDrawDnLine = true;
                    //图片最低端值（应从最上边经上边距，数据上方空白区和控件空白区分离
                    curvechart.DnValue = 40 - i * 5;

                    curvechart.IsDrawUpLine = true;

                    // Each curve gets its own pens in its legend colour, a 2 pixel one for the
                    // upper and lower lines and a 1 pixel one for the curve; they must stay
                    // undisposed until that curve is drawn.
                    curvechart.Drawupdnpen = new Pen(colorlist[i], 2);
                    curvechart.DrawPen = new Pen(colorlist[i]);

                    curvechart.DrawColor = colorlist[i];
                    // Horizontal bounds run from the left margin, 50, to the end of the plot
                    // width.
                    curvechart.LimitX = imagechart.LeftDistance;
                    curvechart.LimitToX = curvechart.LimitX + curvechart.XLength;

                    curvechart.IsDrawPoint = true;
                    ccl.Add(curvechart);
                }

                // Curves are drawn in creation order, so later curves paint over earlier ones;
                // each curve's pens are disposed only after its DrawChart call returns.
                for (int i = 0; i < 5; i++)
                {
                    ccl[i].DrawChart(g);
                    ccl[i].Drawupdnpen.Dispose();
                    ccl[i].DrawPen.Dispose();
                }

                #endregion
                // Only the Graphics is released; the returned bitmap keeps the finished drawing.
                g.Dispose();
                return img;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 绘制折线
        /// </summary>
        /// <param name="g">图片</param>
        private void DrawBrokenLine(Graphics g)
        {
            Pen p;

            // Each line sits BrokenLineY pixels above the bottom band, at y = Height -
            // bottomTextHeight - BrokenLineY; with Height 300, band 20 and BrokenLineY 100 that is
            // y 180.
            foreach (BrokenLine bl in this.BrokenLineItems)
            {
                p = new Pen(bl.BrokenLineColor);
                p.DashStyle = bl.DashStyle;
                //绘制折线
                if (this.ImageAtt.CPlace == CaptionPlace.Bottom)
                {
                    // With Bottom placement the caption occupies a rotated strip on the left, so
                    // the line starts right of that strip and the text x is offset by the strip
                    // width.
                    g.DrawLine(p, this.ImageAtt.CaptionFont.GetHeight() + 2, this.ImageAtt.Height - bottomTextHeight - bl.BrokenLineY, this.ImageAtt.Width, this.ImageAtt.Height - bottomTextHeight - bl.BrokenLineY);
                    // If the label would run past the right edge, TextX is rewritten on the
                    // BrokenLine itself and the change persists: with Width 400, strip 14, text
                    // width 100 and TextX 300, 414 exceeds 400, so TextX becomes 286.
                    if (this.ImageAtt.CaptionFont.GetHeight() + 2 + bl.TextX + g.MeasureString(bl.Text, bl.TextFont).Width > this.ImageAtt.Width)
                    {
                        bl.TextX = (int)(this.ImageAtt.Width - g.MeasureString(bl.Text, bl.TextFont).Width - this.ImageAtt.CaptionFont.GetHeight() - 2);
                    }
                    // Top puts the text's bottom on the line, Bosom centres it vertically on the
                    // line, and any other placement starts it 2 pixels below.
                    if (bl.TextPlace == TextPlace.Top)
                    {
                        g.DrawString(bl.Text, bl.TextFont, new SolidBrush(bl.TextColor), this.ImageAtt.CaptionFont.GetHeight() + 2 + bl.TextX, this.ImageAtt.Height - bottomTextHeight - bl.BrokenLineY - bl.TextFont.GetHeight());

                    }
                    else if (bl.TextPlace == TextPlace.Bosom)
                    {
                        g.DrawString(bl.Text, bl.TextFont, new SolidBrush(bl.TextColor), this.ImageAtt.CaptionFont.GetHeight() + 2 + bl.TextX, this.ImageAtt.Height - bottomTextHeight - bl.BrokenLineY - bl.TextFont.GetHeight() / 2);
                    }
                    else
                    {
                        g.DrawString(bl.Text, bl.TextFont, new SolidBrush(bl.TextColor), this.ImageAtt.CaptionFont.GetHeight() + 2 + bl.TextX, this.ImageAtt.Height - bottomTextHeight - bl.BrokenLineY + 2);
                    }

                }
                else
                {
                    // With the caption on top the line spans the full width from x 0; otherwise it
                    // stops before the right caption strip and TextX is clamped against the width
                    // minus that strip.
                    if (this.ImageAtt.CPlace == CaptionPlace.Top)
                    {
                        g.DrawLine(p, 0, this.ImageAtt.Height - bottomTextHeight - bl.BrokenLineY, this.ImageAtt.Width, this.ImageAtt.Height - bottomTextHeight - bl.BrokenLineY);
                        if (bl.TextX + g.MeasureString(bl.Text, bl.TextFont).Width > this.ImageAtt.Width)
                        {
                            bl.TextX = this.ImageAtt.Width - (int)g.MeasureString(bl.Text, bl.TextFont).Width;
                        }
                    }
                    else
                    {
                        g.DrawLine(p, 0, this.ImageAtt.Height - bottomTextHeight - bl.BrokenLineY, this.ImageAtt.Width - this.ImageAtt.CaptionFont.GetHeight() - 2, this.ImageAtt.Height - bottomTextHeight - bl.BrokenLineY);
                        if (bl.TextX + g.MeasureString(bl.Text, bl.TextFont).Width + this.ImageAtt.CaptionFont.GetHeight() + 2 > this.ImageAtt.Width)
                        {
                            bl.TextX = (int)(this.ImageAtt.Width - g.MeasureString(bl.Text, bl.TextFont).Width - this.ImageAtt.CaptionFont.GetHeight() - 2);
                        }
                    }

                    // Same vertical placement as the bottom-caption branch, but the text starts at
                    // TextX with no strip offset.
                    if (bl.TextPlace == TextPlace.Top)
                    {
                        g.DrawString(bl.Text, bl.TextFont, new SolidBrush(bl.TextColor), bl.TextX, this.ImageAtt.Height - bottomTextHeight - bl.BrokenLineY - bl.TextFont.GetHeight());

                    }
                    else if (bl.TextPlace == TextPlace.Bosom)
                    {
                        g.DrawString(bl.Text, bl.TextFont, new SolidBrush(bl.TextColor), bl.TextX, this.ImageAtt.Height - bottomTextHeight - bl.BrokenLineY - bl.TextFont.GetHeight() / 2);
                    }
                    else
                    {
                        g.DrawString(bl.Text, bl.TextFont, new SolidBrush(bl.TextColor), bl.TextX, this.ImageAtt.Height - bottomTextHeight - bl.BrokenLineY + 2);
                    }

                }
            }

        }
        /// <summary>
        /// 绘制柱状图
        /// </summary>
        /// <param name="g">图片</param>
        /// <param name="startx">开始绘制的位置</param>
        /// <param name="currblock">当前要绘制的block</param>
        private void DrawChart(Graphics g, int startx, Block currblock)
        {

            // With zero spacing the bars of one block touch each other.
            int chartspace = 0;
            int tempStartX = startx;
            //绘制柱子
            if (this.ImageAtt.CPlace == CaptionPlace.Top)
            {
                tempStartX = startx;
            }
            else if (this.ImageAtt.CPlace == CaptionPlace.Right)
            {
                tempStartX = startx;
            }
            else
            {
                tempStartX = (int)(startx + this.ImageAtt.CaptionFont.GetHeight() + 2);
            }

            // One-based bar number used in the error message.
            int i = 1;
            foreach (Chart item in currblock.ChartItems)
            {
                // A bar's height plus its own caption font height must fit in the image height,
                // plus the caption strip when the caption is on top; the first bar that fails
                // throws, and bars before it stay drawn.
                if (this.ImageAtt.CPlace == CaptionPlace.Top)
                {
                    if (item.Height + item.CaptionFont.GetHeight() + this.ImageAtt.CaptionFont.GetHeight() + 2> this.ImageAtt.Height)
                    {
                        throw new Exception("绘制的第" + i + "个柱形加标题文字的高度超过了图片的高度,无法绘制!");
                    }
                }
                else
                {
                    if (item.Height + item.CaptionFont.GetHeight()  > this.ImageAtt.Height)
                    {
                        throw new Exception("绘制的第" + i + "个柱形加标题文字的高度超过了图片的高度,无法绘制!");
                    }
                }



                // ColorType true gives a solid fill; false gives a left-to-right gradient from
                // ChartColor to ChartColor2, and with angle 0 only the brush rectangle's x and
                // width affect the colours.
                if (item.ColorType)
                {
                    // Bars stand on the bottom band with their top at Height - bar height -
                    // bottomTextHeight; the fill is 2 pixels shorter than the border drawn after
                    // it.
                    g.FillRectangle(new SolidBrush(item.ChartColor), new Rectangle(tempStartX, this.ImageAtt.Height - item.Height - bottomTextHeight, item.Width, item.Height - 2));

                }
                else
                {
                    LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(tempStartX, this.ImageAtt.Height - item.Height, item.Width, item.Height - 2), item.ChartColor, item.ChartColor2, 0.0f);
                    g.FillRectangle(lgb, new Rectangle(tempStartX, this.ImageAtt.Height - item.Height - bottomTextHeight, item.Width, item.Height - 2));
                }

                //绘制柱子外观
                g.DrawRectangle(new Pen(item.BorderColor), new Rectangle(tempStartX, this.ImageAtt.Height - item.Height - bottomTextHeight - 1, item.Width, item.Height));

                // The next bar starts directly after this one.
                tempStartX += item.Width + chartspace;
                i++;
            }

        }
        private void DrawCurve(Graphics g)
        {

        }
        private void DrawChart(Graphics g, Curve curve)
        {

        }
        private void DrawInstruction(Graphics g, int x, int y)
        {

        }
        private void DrawInstruction(Graphics g, Block block, int x, int y)
        {

        }
        /// <summary>
        /// 绘制集合里所有的柱状图
        /// </summary>
        /// <param name="g">图片</param>
        private void DrawBlock(Graphics g)
        {

            // Ten pixels per gap, with one gap more than there are blocks: three blocks need 40.
            int sumspace = 10 * (BlockCount + 1);
            int totalwidth = 0;
            int totalitem = 0;
            // Totals of bar count and bar width across all blocks, used for the fit check and the
            // spacing below.
            for (int i = 0; i < BlockCount; i++)//BlockCount个列数
            {
                totalitem += chartBlock[i].ChartItems.Count;
                for (int j = 0; j < chartBlock[i].ChartItems.Count; j++)
                {
                    totalwidth += chartBlock[i].ChartItems[j].Width;
                }
            }
            //计算总图片的宽度
            if (this.ImageAtt.CPlace == CaptionPlace.Top)
            {
                if (sumspace + totalwidth > this.ImageAtt.Width)
                {
                    //超过图片宽度
                    throw new Exception("要绘制的柱形宽度总和无法在该尺寸的图片中绘制,柱形宽度总和超过图片宽度,绘制失败!");
                }
            }
            else//标题在侧边时计算宽度时需要考虑到标题高度
            {
                if (sumspace + totalwidth + this.ImageAtt.CaptionFont.GetHeight() + 2 > this.ImageAtt.Width)
                {
                    //超过图片宽度
                    throw new Exception("要绘制的柱形宽度总和无法在该尺寸的图片中绘制,柱形宽度总和超过图片宽度,绘制失败!");
                }
            }

            int chartitemwidth = 0;
            // Leftover width is shared among the bar count plus one: Width 800 with bars totalling
            // 200 pixels in five bars gives 600 / 6 = 100, truncated by integer division; with no
            // blocks the divisor is 1.
            int wordwidth = (this.ImageAtt.Width - totalwidth) / (totalitem + 1);

            for (int i = 0; i < BlockCount; i++)
            {
                // The first block starts at StartX. Each later block moves right by 30 per
                // ChartCount of the block before it plus wordwidth. For example, ChartCount 2
                // with wordwidth 100 adds 160.
                if (i == 0)
                {
                    chartitemwidth = this.StartX;
                }
                else
                {
                    chartitemwidth += chartBlock[i - 1].ChartCount * 30 + wordwidth;
                }

                // DrawChart may shift this x further right for a left caption strip.
                this.DrawChart(g, chartitemwidth, chartBlock[i]);

            }
        }
        /// <summary>
        /// 绘制边框、标题、YX轴
        /// </summary>
        /// <param name="g">图片</param>
        private void DrawBorderAndCaption(Graphics g)
        {

            // The caption's measured width centres it along whichever edge it runs on.
            SizeF size = g.MeasureString(this.ImageAtt.Caption, this.ImageAtt.CaptionFont);

            //标题在侧边时需要旋转坐标系
            if (this.ImageAtt.CPlace == CaptionPlace.Bottom)
            {
                // Bottom placement rotates -90 degrees about the bottom-left corner, so text runs
                // upward along the left edge and (Height - text width) / 2 centres it vertically;
                // the transform is undone in reverse order so the frame and ticks use unrotated
                // coordinates.
                float strtpoint = (this.ImageAtt.Height - size.Width) / 2;
                g.TranslateTransform(0, this.ImageAtt.Height);
                g.RotateTransform(-90);

                g.DrawString(this.ImageAtt.Caption, this.ImageAtt.CaptionFont, new SolidBrush(this.ImageAtt.CaptionColor), strtpoint, 0);

                g.RotateTransform(90);
                g.TranslateTransform(0, -this.ImageAtt.Height);
                // The frame starts right of the caption strip and ends above the bottom band.
                g.DrawRectangle(new Pen(Color.Black, 2), new Rectangle((int)(this.ImageAtt.CaptionFont.GetHeight() + 2), 0, (int)(this.ImageAtt.Width - (this.ImageAtt.CaptionFont.GetHeight() + 2)), this.ImageAtt.Height - bottomTextHeight));

            }
            else if (this.ImageAtt.CPlace == CaptionPlace.Right)
            {
                // Right placement rotates 90 degrees about the top-right corner, so text runs
                // downward along the right edge with glyphs extending leftward into the picture,
                // centred vertically the same way.
                float strtpoint = (this.ImageAtt.Height - size.Width) / 2;

                g.TranslateTransform(this.ImageAtt.Width, 0);
                g.RotateTransform(90);

                g.DrawString(this.ImageAtt.Caption, this.ImageAtt.CaptionFont, new SolidBrush(this.ImageAtt.CaptionColor), strtpoint, 0);

                g.RotateTransform(-90);
                g.TranslateTransform(-this.ImageAtt.Width, 0);
                // The frame leaves the caption strip free on the right.
                g.DrawRectangle(new Pen(Color.Black, 2), new Rectangle(0, 0, (int)(this.ImageAtt.Width - (this.ImageAtt.CaptionFont.GetHeight() + 2)), this.ImageAtt.Height - bottomTextHeight));

            }
            else
            {
                //计算开始绘制书的x坐标
                float strtpoint = (this.ImageAtt.Width - size.Width) / 2;

                // With the caption on top it is centred horizontally at y 0, and the frame starts
                // below the caption band.
                g.DrawString(this.ImageAtt.Caption, this.ImageAtt.CaptionFont, new SolidBrush(this.ImageAtt.CaptionColor), strtpoint, 0);

                g.DrawRectangle(new Pen(Color.Black, 2), new Rectangle(0, (int)(this.ImageAtt.CaptionFont.GetHeight() + 2), this.ImageAtt.Width, (int)(this.ImageAtt.Height - (this.ImageAtt.CaptionFont.GetHeight() + 2 + bottomTextHeight))));
            }


            // Tick label font, released after the Y ticks; the X ticks draw no text.
            Font tickfont = new Font("宋体", 8);
            //绘制Y轴上的点
            for (int i = 1; this.ImageAtt.Height - (this.ImageAtt.BorderDistance * i) > 0; i++)
            {
                // Y ticks step BorderDistance pixels up from the bottom band, so BorderDistance
                // must be positive for the loop to end; every fifth tick is red, 8 pixels long and
                // labelled LeftGraduationValue times i / 5 in integer division, so tick 10 shows
                // twice the value, and the rest are black and 6 pixels.
                if (this.ImageAtt.CPlace == CaptionPlace.Bottom)
                {
                    if (i % 5 == 0)//红色的间隔为5
                    {
                        //绘制轴上的点
                        g.DrawLine(Pens.Red, this.ImageAtt.CaptionFont.GetHeight() + 2, this.ImageAtt.Height - bottomTextHeight - (this.ImageAtt.BorderDistance * i), this.ImageAtt.CaptionFont.GetHeight() + 2 + 8, this.ImageAtt.Height - bottomTextHeight - (this.ImageAtt.BorderDistance * i));
                        //绘制轴上的值
                        g.DrawString("" + this.ImageAtt.LeftGraduationValue * (i / 5), tickfont, Brushes.Red, this.ImageAtt.CaptionFont.GetHeight() + 2 + 8, this.ImageAtt.Height - bottomTextHeight - (this.ImageAtt.BorderDistance * i) - (tickfont.GetHeight() / 2));
                    }
                    else
                    {
                        g.DrawLine(Pens.Black, this.ImageAtt.CaptionFont.GetHeight() + 2, this.ImageAtt.Height - bottomTextHeight - (this.ImageAtt.BorderDistance * i), this.ImageAtt.CaptionFont.GetHeight() + 2 + 6, this.ImageAtt.Height - bottomTextHeight - (this.ImageAtt.BorderDistance * i));
                    }
                }
                else
                {
                    if (this.ImageAtt.CPlace == CaptionPlace.Top)
                    {
                        // With the caption on top, stop once a tick would rise into the caption
                        // band.
                        if (this.ImageAtt.Height - bottomTextHeight - (this.ImageAtt.BorderDistance * i) - (this.ImageAtt.CaptionFont.GetHeight() + 2) < 0)
                        {
                            break;
                        }
                    }

                    if (i % 5 == 0)//红色的间隔为5
                    {
                        //绘制轴上的点
                        g.DrawLine(Pens.Red, 0, this.ImageAtt.Height - bottomTextHeight - (this.ImageAtt.BorderDistance * i), 8, this.ImageAtt.Height - bottomTextHeight - (this.ImageAtt.BorderDistance * i));
                        //绘制轴上的值
                        g.DrawString("" + this.ImageAtt.LeftGraduationValue * (i / 5), tickfont, Brushes.Red, 8, this.ImageAtt.Height - bottomTextHeight - (this.ImageAtt.BorderDistance * i) - (tickfont.GetHeight() / 2));
                    }
                    else
                    {
                        g.DrawLine(Pens.Black, 0, this.ImageAtt.Height - bottomTextHeight - (this.ImageAtt.BorderDistance * i), 6, this.ImageAtt.Height - bottomTextHeight - (this.ImageAtt.BorderDistance * i));
                    }
                }


                // Writes the same graduation product to the console for every tick, labelled or
                // not.
                Console.WriteLine("" + this.ImageAtt.LeftGraduationValue * (i / 5));
            }
            tickfont.Dispose();

            //绘制x轴上的点
            for (int i = 1; this.ImageAtt.BorderDistance * i < this.ImageAtt.Width; i++)
            {
                // X ticks hang down from the top edge every BorderDistance pixels, every fifth red
                // and 10 pixels long, the rest 6; with Bottom placement they are offset by the
                // left strip, and return ends the whole method once a tick passes the right edge.
                if (this.ImageAtt.CPlace == CaptionPlace.Bottom)
                {
                    if ((this.ImageAtt.CaptionFont.GetHeight() + 2 + (this.ImageAtt.BorderDistance * i)) > this.ImageAtt.Width)
                    {
                        return;
                    }

                    if (i % 5 == 0)//红色的间隔为5
                    {
                        g.DrawLine(Pens.Red, this.ImageAtt.CaptionFont.GetHeight() + 2 + (this.ImageAtt.BorderDistance * i), 0, this.ImageAtt.CaptionFont.GetHeight() + 2 + (this.ImageAtt.BorderDistance * i), 10);
                    }
                    else
                    {
                        g.DrawLine(Pens.Black, this.ImageAtt.CaptionFont.GetHeight() + 2 + (this.ImageAtt.BorderDistance * i), 0, this.ImageAtt.CaptionFont.GetHeight() + 2 + (this.ImageAtt.BorderDistance * i), 6);
                    }
                }
                else
                {
                    // With the caption on top the ticks hang from the bottom of the caption band;
                    // with Right placement they start at x 0 and stop once the tick plus the strip
                    // width passes the image width.
                    if (this.ImageAtt.CPlace == CaptionPlace.Top)
                    {
                        if (i % 5 == 0)//红色的间隔为5
                        {
                            g.DrawLine(Pens.Red, (this.ImageAtt.BorderDistance * i), this.ImageAtt.CaptionFont.GetHeight() + 2, (this.ImageAtt.BorderDistance * i), this.ImageAtt.CaptionFont.GetHeight() + 12);
                        }
                        else
                        {
                            g.DrawLine(Pens.Black, (this.ImageAtt.BorderDistance * i), this.ImageAtt.CaptionFont.GetHeight() + 2, (this.ImageAtt.BorderDistance * i), this.ImageAtt.CaptionFont.GetHeight() + 8);
                        }
                    }
                    else
                    {
                        if ((this.ImageAtt.CaptionFont.GetHeight() + 2 + (this.ImageAtt.BorderDistance * i)) > this.ImageAtt.Width)
                        {
                            return;
                        }

                        if (i % 5 == 0)//红色的间隔为5
                        {
                            g.DrawLine(Pens.Red, (this.ImageAtt.BorderDistance * i), 0, (this.ImageAtt.BorderDistance * i), 10);
                        }
                        else
                        {
                            g.DrawLine(Pens.Black, (this.ImageAtt.BorderDistance * i), 0, (this.ImageAtt.BorderDistance * i), 6);
                        }
                    }
                }


            }
        }
    }
}
