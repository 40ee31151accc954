/*
 * Describes one chart element: its size, fill, caption and bottom label, all as plain settings for
 * the drawing code. The fill is either one colour or a pair of colours. ColorType tells which: the
 * one-argument SetChartColor sets it true, and the two-argument one sets it false. ChartColor and
 * ChartColor2 have no setters, so fill changes must go through SetChartColor, which keeps the flag
 * and the colours in step.
 */
using System.Drawing;

namespace DataFlowAnalyse
{
    public class Chart
    {
        /// <summary>
        /// Width and Height default to 30 and 150. Neither setter checks its value, so zero or
        /// negative sizes pass through unchanged.
        /// </summary>
        private int width = 30;

        /// <summary>
        /// 宽
        /// </summary>
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        private int height = 150;

        /// <summary>
        /// 高
        /// </summary>
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// This holds the single fill colour, or the first colour of the pair when ColorType is
        /// false.
        /// </summary>
        private Color chartColor = Color.Yellow;
        /// <summary>
        /// 设置颜色
        /// </summary>
        /// <param name="color"></param>
        public void SetChartColor(Color color)
        {
            chartColor = color;
            // This marks the fill as single-colour but leaves chartColor2 as it was. Readers must
            // check ColorType before using ChartColor2.
            colorType = true;
        }
        /// <summary>
        /// 设置成线性颜色
        /// </summary>
        /// <param name="color1"></param>
        /// <param name="color2"></param>
        public void SetChartColor(Color color1, Color color2)
        {
            chartColor = color1;
            chartColor2 = color2;
            // A pair sets the flag to false. Calling the one-argument overload later switches it
            // back without clearing chartColor2.
            colorType = false;
        }
        /// <summary>
        /// The flag starts true, matching the default single yellow fill. It has no setter, so only
        /// the two SetChartColor overloads change it.
        /// </summary>
        private bool colorType = true;
        /// <summary>
        /// 是否是渐变色
        /// </summary>
        public bool ColorType
        {
            get { return colorType; }
        }

        private string caption = "测试";

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// 颜色空间1
        /// </summary>
        public Color ChartColor
        {
            get { return chartColor; }
        }
        /// <summary>
        /// This stays default(Color) until the two-colour overload first runs.
        /// </summary>
        private Color chartColor2;
        /// <summary>
        /// 颜色空间2
        /// </summary>
        public Color ChartColor2
        {
            get { return chartColor2; }
        }
        private Color captionColor = Color.Red;
        /// <summary>
        /// 标题文本颜色
        /// </summary>
        public Color CaptionColor
        {
            get { return captionColor; }
            set { captionColor = value; }
        }
        private Font captionFont = new Font("宋体", 11);
        /// <summary>
        /// 标题文字字体
        /// </summary>
        public Font CaptionFont
        {
            get { return captionFont; }
            set { captionFont = value; }
        }
        /// <summary>
        /// 边界颜色
        /// </summary>
        private Color borderColor = Color.Black;
        /// <summary>
        /// BorderColor is independent of the fill settings and defaults to black.
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }
        private string bottomText = "ACCP";
        /// <summary>
        /// 底部文本值
        /// </summary>
        public string BottomText
        {
            get { return bottomText; }
            set { bottomText = value; }
        }
        private Color bottomTextColor = Color.Red;
        /// <summary>
        /// 底部文本颜色
        /// </summary>
        public Color BottomTextColor
        {
            get { return bottomTextColor; }
            set { bottomTextColor = value; }
        }
        private Font bottomTextFont = new Font("宋体", 11);

        public Font BottomTextFont
        {
            get { return bottomTextFont; }
            set { bottomTextFont = value; }
        }

    }
}
