using System.Collections.Generic;
using System.Drawing;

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

        public void DrawXY(Graphics g)
        {
            g.Clear(Color.White);
            LASTPOINT = new Point(LeftDistance, ImgHeight - DownDistance);
        }
    }
}
