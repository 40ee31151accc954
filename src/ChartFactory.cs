using System.Collections.Generic;
using System.Drawing;

namespace DataFlowAnalyse
{
    /// <summary>
    /// One data series drawn on the frame of an ImageChart. Beginx and Beginy are the left end and
    /// the bottom of the plotting area; value i is drawn at Beginx + i * Interval.
    /// </summary>
    public abstract class ChartFactory
    {
        public int Beginx;
        public int Beginy;
        public int XLength;
        public int YLength;
        public int Interval;
        public float YMaxValue;
        public float YMinValue;
        public List<float> YValue = new List<float>();
        public float UpValue;
        public float DnValue;
        public bool IsDrawUpLine;
        public bool IsDrawDnLine;
        public Pen Drawupdnpen;
        public Pen DrawPen;
        public Color DrawColor = Color.Black;
        public int LimitX;
        public int LimitToX;
        /// <summary>
        /// The scale handed to StaticMethod.Comparefloat, from StaticMethod.GetLargerSize.
        /// </summary>
        public int largersize = StaticMethod.LARGER;

        /// <summary>
        /// Pixels of a change measured from 0 on this Y scale; negative for a negative change.
        /// </summary>
        public float GetRelativeHeight(float value, int larger)
        {
            if (StaticMethod.Comparefloat(YMaxValue, YMinValue, larger) == 0)
            {
                return 0;
            }
            return value * YLength / (YMaxValue - YMinValue);
        }

        /// <summary>
        /// Pixels of a value measured up from the bottom of the scale (YMinValue).
        /// </summary>
        public float GetRelativeHeight_P(float value, int larger)
        {
            return GetRelativeHeight(value - YMinValue, larger);
        }

        /// <summary>
        /// Pixels of a value measured down from the top of the scale (YMaxValue).
        /// </summary>
        public float GetRelativeHeight_N(float value, int larger)
        {
            return GetRelativeHeight(YMaxValue - value, larger);
        }

        /// <summary>
        /// Draws the up and down limit lines from LimitX to LimitToX when they are asked for.
        /// </summary>
        public void DrawUpDn(Graphics g)
        {
            Pen pen = Drawupdnpen ?? new Pen(DrawColor);
            if (IsDrawUpLine)
            {
                int y = (int)(Beginy - GetRelativeHeight_P(UpValue, largersize));
                g.DrawLine(pen, LimitX, y, LimitToX, y);
            }
            if (IsDrawDnLine)
            {
                int y = (int)(Beginy - GetRelativeHeight_P(DnValue, largersize));
                g.DrawLine(pen, LimitX, y, LimitToX, y);
            }
        }

        public abstract void DrawChart(Graphics g);
    }
}
