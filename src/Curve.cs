/*
 * Holds the settings for one plotted series: its Y values, pen width, caption and font, and a
 * single or two-colour scheme. SetChartColor sets the colours and the ColorType flag together, as
 * in Chart. Here ColorType also has a public setter, so the flag can change without the colours.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DataFlowAnalyse
{
    public class Curve
    {
        private Color chartColor = Color.Yellow;
        /// <summary>
        /// The pen width defaults to 1 and is not checked.
        /// </summary>
        private int pensize = 1;
        private bool colorType = true;
        
        private Pen charpen;
        private string caption = "测试";
        /// <summary>
        /// This stays default(Color) until the two-colour SetChartColor runs.
        /// </summary>
        private Color chartColor2;
        private Font captionFont = new Font("宋体", 11);

        public Font CaptionFont
        {
            get { return captionFont; }
            set { captionFont = value; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }
        /// <summary>
        /// 是否是渐变色
        /// </summary>
        public bool ColorType
        {
            get { return colorType; }
            // Setting the flag directly leaves both colours untouched, so it can disagree with
            // what SetChartColor last stored.
            set { colorType = value; }
        }


        /// <summary>
        /// This starts null, so callers must assign a list before reading values. The setter stores
        /// the list reference itself, so later changes to that list show through here.
        /// </summary>
        private List<float> yvalue;

        public List<float> Yvalue
        {
            get { return yvalue; }
            set { yvalue = value; }
        }

        public int Pensize
        {
            get { return pensize; }
            set { pensize = value; }
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        /// <param name="color"></param>
        public void SetChartColor(Color color)
        {
            chartColor = color;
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
            // Choosing a pair sets the flag to false. The one-argument overload sets it back to
            // true but keeps chartColor2.
            colorType = false;

        }

        public void SetChartPen(Pen pen)
        {
            charpen = pen;
        }
        /// <summary>
        /// 颜色空间1
        /// </summary>
        public Color ChartColor
        {
            get { return chartColor; }
        }

        /// <summary>
        /// 颜色空间2
        /// </summary>
        public Color ChartColor2
        {
            get { return chartColor2; }
        }

    }
}
