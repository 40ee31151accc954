using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DataFlowAnalyse
{
    /// <summary>
    /// The frame of a chart: image size, margins, axes, scales, grid lines and titles.
    /// </summary>
    public class ImageChart
    {
        public int ImgWidth = 800;
        public int ImgHeight = 550;
        public int UpDistance = 50;
        public int DownDistance = 50;
        public int LeftDistance = 50;
        public int RightDistance = 50;
        public bool IsNeedXLine;
        public bool IsNeedYLine;
        public bool IsNeedXFd;
        public bool IsNeedYFd;
        public bool IsShowTitle;
        public string Title = "";
        public bool IsShowXTitle;
        public string XText = "";
        public bool IsShowYTitle;
        public string YText = "";
        public float XMinValue;
        public float XInterval = 1;
        public int XSplitNum = 1;
        public float YMinValue;
        public float YInterval = 1;
        public int YSplitNum = 1;
        /// <summary>
        /// X labels are numbers from XMinValue by XInterval, else the strings of XStrFd.
        /// </summary>
        public bool IsNumberX = true;
        public List<string> XStrFd = new List<string>();
        /// <summary>
        /// Left where the next part of the image starts: the left margin, below the X labels.
        /// </summary>
        public Point LASTPOINT;

        /// <summary>
        /// The top of the Y scale.
        /// </summary>
        public float YMaxValue
        {
            get { return YMinValue + YInterval * YSplitNum; }
        }

        /// <summary>
        /// Draws the frame: white background, axes along the left and bottom margins, Y scale
        /// labels YMinValue + k * YInterval (k = 0..YSplitNum) with their grid lines, X labels at
        /// the series' positions (LeftDistance + 10 + k * Interval, Interval = plot width /
        /// XSplitNum) with their grid lines, and the titles. Labels too wide for Interval are
        /// broken at their spaces and, when still too wide, only every n-th one is drawn.
        /// </summary>
        public void DrawXY(Graphics g)
        {
            g.Clear(Color.White);
            int left = LeftDistance;
            int right = ImgWidth - RightDistance;
            int top = UpDistance;
            int bottom = ImgHeight - DownDistance;
            Font font = new Font("宋体", 9);
            Pen gridpen = new Pen(Color.LightGray);
            gridpen.DashStyle = DashStyle.Dash;
            Brush brush = Brushes.Black;
            StringFormat center = new StringFormat();
            center.Alignment = StringAlignment.Center;
            StringFormat rightalign = new StringFormat();
            rightalign.Alignment = StringAlignment.Far;
            rightalign.LineAlignment = StringAlignment.Center;

            // Y scale and grid lines
            int ysplit = YSplitNum > 0 ? YSplitNum : 1;
            for (int k = 0; k <= ysplit; k++)
            {
                float y = bottom - k * (bottom - top) / (float)ysplit;
                if (IsNeedYLine && k > 0)
                {
                    g.DrawLine(gridpen, left, y, right, y);
                }
                if (IsNeedYFd)
                {
                    g.DrawLine(Pens.Black, left - 4, y, left, y);
                    g.DrawString(System.Math.Round((double)(YMinValue + k * YInterval), 4).ToString(), font, brush, left - 5, y, rightalign);
                }
            }

            // X labels and grid lines, at the x positions of the series' points
            int xsplit = XSplitNum > 0 ? XSplitNum : 1;
            int beginx = left + 10;
            int interval = (right - left) / xsplit;
            List<string> labels = new List<string>();
            if (IsNumberX)
            {
                for (int k = 0; k < XSplitNum; k++)
                {
                    labels.Add((XMinValue + k * XInterval).ToString());
                }
            }
            else
            {
                labels.AddRange(XStrFd);
            }
            SizeF size = MeasureWidest(g, labels, font);
            if (size.Width + 4 > interval)
            {
                // e.g. "2011-01-03 12:00:01" becomes a date line and a time line
                for (int k = 0; k < labels.Count; k++)
                {
                    labels[k] = labels[k].Replace(' ', '\n');
                }
                size = MeasureWidest(g, labels, font);
            }
            int step = (int)System.Math.Ceiling((size.Width + 4) / System.Math.Max(interval, 1));
            step = System.Math.Max(step, 1);
            for (int k = 0; k < labels.Count; k += step)
            {
                int x = beginx + k * interval;
                if (IsNeedXLine)
                {
                    g.DrawLine(gridpen, x, top, x, bottom);
                }
                if (IsNeedXFd)
                {
                    g.DrawLine(Pens.Black, x, bottom, x, bottom + 4);
                    g.DrawString(labels[k], font, brush, x, bottom + 5, center);
                }
            }

            // axes
            g.DrawLine(Pens.Black, left, top, left, bottom);
            g.DrawLine(Pens.Black, left, bottom, right, bottom);

            // titles
            int nexty = bottom + 5;
            if (IsNeedXFd && labels.Count > 0)
            {
                nexty += (int)size.Height + 2;
            }
            if (IsShowTitle)
            {
                Font titlefont = new Font("宋体", 12, FontStyle.Bold);
                float h = g.MeasureString(Title, titlefont).Height;
                g.DrawString(Title, titlefont, brush, (left + right) / 2, System.Math.Max(2, (top - h) / 2), center);
            }
            if (IsShowYTitle)
            {
                g.DrawString(YText, font, brush, 2, System.Math.Max(2, top - font.GetHeight(g) - 6));
            }
            if (IsShowXTitle)
            {
                g.DrawString(XText, font, brush, (left + right) / 2, nexty, center);
                nexty += (int)g.MeasureString(XText, font).Height + 2;
            }
            LASTPOINT = new Point(left, nexty + 5);
        }

        private static SizeF MeasureWidest(Graphics g, List<string> labels, Font font)
        {
            SizeF widest = new SizeF(0, 0);
            for (int k = 0; k < labels.Count; k++)
            {
                SizeF size = g.MeasureString(labels[k], font);
                widest = new SizeF(System.Math.Max(widest.Width, size.Width), System.Math.Max(widest.Height, size.Height));
            }
            return widest;
        }
    }
}
