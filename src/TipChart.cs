/*
 * Draws a bar chart in which each bar shows how much YValue changed across one group of
 * XValueInterval readings. Bars step right from Beginx by Interval and are a third of Interval
 * wide. LOCALTYPE decides whether a bar rises from Beginy, hangs from it, or hangs from Beginy
 * minus YLength. DrawUpDn runs after all bars, so its output lies on top of them.
 */
using System;
using System.Drawing;
namespace DataFlowAnalyse
{
  public  class TipChart:ChartFactory
    {
      public static int  LENGTH = 2;
      int xvalueinterval = 1;
      public int XValueInterval
      {
          get { return xvalueinterval; }
          set { xvalueinterval = value; }
      }
      int width = 0;
      public int  Width
      {
          get { return width; }
          set { width = value; }
      }
      public  TIPTYPE LOCALTYPE;
      public override void DrawChart(Graphics g)
      {
          // With no values the method returns before DrawUpDn, so nothing at all is drawn.
          if (YValue.Count <= 0)
          {
              return;
          }
          if (this.DrawPen == null)
          {
               DrawPen = new Pen(DrawColor);
          }
         
          int x1 = 0;
          int y1 = 0;
          float y_value_length = 0;
          int yindex = 0;

          // Rounds the group count up, and XValueInterval must be positive because zero throws
          // DivideByZeroException. Example: 8 values with an interval of 3 give 2 remainder 2, so
          // 3 groups.
          int groupCount = YValue.Count / XValueInterval;
          if (YValue.Count % XValueInterval != 0)
          {
              groupCount++;
          }


          Width = (int)(Interval * 0.33);
          int preindex = 0;
          for (int p = 1; p < groupCount + 1; p++)
          {
              // Stops once the last value has been used as a group end. For the 8-value example,
              // the groups compare indexes 0→3, 3→6 and 6→7, with 9 clamped to 7.
              if (yindex == YValue.Count - 1)
              {
                  break;
              }
              
              yindex = p * XValueInterval;

              preindex = (p - 1) * XValueInterval;
              if (yindex >= YValue.Count)
              {
                  yindex = YValue.Count - 1;
              }
              x1 = (int)(Beginx + (p - 1) * Interval);
              // FROM_MIDDLE uses the signed difference and FROM_BOTTOM its absolute value.
              // FROM_TOP passes the signed difference to GetRelativeHeight_N.
              if (LOCALTYPE == TIPTYPE.FROM_MIDDLE)
              {
                  y_value_length = GetRelativeHeight(YValue[yindex] - YValue[preindex], largersize);
              }
              else
              {
                  if (LOCALTYPE ==  TIPTYPE.FROM_BOTTOM )
                  {
                      y_value_length = GetRelativeHeight_P(System.Math.Abs (YValue[yindex] - YValue[preindex]), largersize);
                  }
                  else 
                  {
                      y_value_length = GetRelativeHeight_N(YValue[yindex] - YValue[preindex], largersize);   
                  }


              }
          


              // A non-negative length puts the bar's top above Beginy so it rises. A negative
              // length puts the top at Beginy so the bar extends downward by its absolute height.
              if (LOCALTYPE != TIPTYPE.FROM_TOP)
              {
                  if (y_value_length >= 0)
                  {
                      y1 = (int)(Beginy - y_value_length);
                  }
                  else
                  {
                      y1 = (int)Beginy;
                  }
              }
              else
              {
                  y1 = (int)(Beginy - YLength);
              }
              using (SolidBrush brush = new SolidBrush(DrawColor))
              {
                  g.FillRectangle(brush, new Rectangle(x1, y1, Width,
                     System.Math.Abs((int)y_value_length)));
              }

              // The outline uses the same rectangle as the fill, so it frames the bar in DrawPen.
              g.DrawRectangle(DrawPen, new Rectangle(x1, y1, Width, System.Math.Abs((int)y_value_length)));
          }
          DrawUpDn(g);
      }
    }
}
