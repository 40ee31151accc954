/*
 * Turns a series' values into pixel points, joins them as a polyline, optionally marks each point,
 * and finishes with the limit lines that ChartFactory draws.
 */
using System.Drawing;

namespace DataFlowAnalyse
{
    /// <summary>
    /// A curve: the values joined as a polyline, with a mark at each point when IsDrawPoint.
    /// </summary>
    public class CurveChart : ChartFactory
    {
        public bool IsDrawPoint;

        public override void DrawChart(Graphics g)
        {
            if (YValue.Count <= 0)
            {
                return;
            }
            if (DrawPen == null)
            {
                DrawPen = new Pen(DrawColor);
            }
            Point[] points = new Point[YValue.Count];
            for (int i = 0; i < YValue.Count; i++)
            {
                // Value i lands at x = Beginx + i * Interval, and y counts up from Beginy; e.g.
                // Beginy 300 and a value 20 pixels above YMinValue give y 280.
                points[i] = new Point(Beginx + i * Interval, (int)(Beginy - GetRelativeHeight_P(YValue[i], largersize)));
            }
            // DrawLines needs at least two points, so a single value gets only its mark.
            if (points.Length > 1)
            {
                g.DrawLines(DrawPen, points);
            }
            if (IsDrawPoint)
            {
                for (int i = 0; i < points.Length; i++)
                {
                    // A 5 by 5 square centred on the point, its corner 2 pixels up and left.
                    g.FillRectangle(new SolidBrush(DrawColor), points[i].X - 2, points[i].Y - 2, 5, 5);
                }
            }
            DrawUpDn(g);
        }
    }
}
