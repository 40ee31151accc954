/*
 * Builds a chart image on a new Bitmap sized by ExportImage. It draws the axes first, then either
 * the tip bars or the curves, as SerIns.Type picks, then the SerIns block. An optional table is
 * placed from the point where the chart drawing stopped, and an optional footer follows the table
 * or the chart. The Graphics of the latest image is kept in imggraphics and disposed by the next
 * build or by FreeResource. GetImage() honours IsDrwChart, IsUseLastPosition and the footer;
 * GetImage(ref) always draws the chart, drops the table NEXTINTVERAL lower and hands its Graphics
 * to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DataFlowAnalyse
{
   public  class DataDraw
    {
       /// <summary>
       /// When false, GetImage() skips axes, series and SerIns but may still draw the table and
       /// footer; GetImage(ref) ignores this flag.
       /// </summary>
       bool isDrwChart = true;
       public bool IsDrwChart
       {
           get { return isDrwChart; }
           set { isDrwChart = value; }
       }

       SerialChartAttr serins = new SerialChartAttr();
       public  SerialChartAttr SerIns
       {
           get { return serins; }
           set { serins = value; }
       }

       ImageChart exportimage = new ImageChart();
       public ImageChart ExportImage
       {
           get { return exportimage; }
           set { exportimage = value; }
       }

       /// <summary>
       /// Only the list that matches SerIns.Type is drawn; the other list is left untouched.
       /// </summary>
       List<TipChart> listtip = new List<TipChart>();
       public List<TipChart> ListTip
       {
           get { return listtip; }
           set { listtip = value; }
       }

       List<CurveChart> listcurve = new List<CurveChart>();
       public List<CurveChart> ListCurve
       {
           get { return listcurve; }
           set { listcurve = value; }
       }

       bool isdrawserins = true;
       public bool IsDrawSerins
       {
           get { return isdrawserins; }
           set { isdrawserins = value; }
       }

       TableChart tabchart = new TableChart();
       /// <summary>
       /// Off by default, so no table is drawn unless a caller turns it on.
       /// </summary>
       bool isdrawtable = false;
       public  TableChart TabChart
        {
            get { return tabchart; }
            set { tabchart = value; }
        }
      public bool IsDrawTable
       {
           get { return isdrawtable; }
           set { isdrawtable = value; }
       }
       PrtStruction prttext = new PrtStruction();
       public PrtStruction PrtText
       {
           get { return prttext; }
           set { prttext = value; }
       }
       /// <summary>
       /// Gap added below ExportImage.LASTPOINT.Y before the table, used only by GetImage(ref);
       /// GetImage() uses LASTPOINT.Y with no gap.
       /// </summary>
       int NEXTINTVERAL = 30;
       /// <summary>
       /// Footer text is drawn only by GetImage(), never by GetImage(ref).
       /// </summary>
       bool isdrawPrintTail = false;
       public bool IsDrawPrintTail
       {
           get { return isdrawPrintTail; }
           set { isdrawPrintTail = value; }
       }
       /// <summary>
       /// When true, GetImage() overwrites TabChart's BeginX, BeginY and IsUseTime from
       /// ExportImage; when false, whatever the caller set on TabChart is kept.
       /// </summary>
       bool isUseLastPosition = true;
       public bool IsUseLastPosition
       {
           get { return isUseLastPosition; }
           set { isUseLastPosition = value; }
       }
       /// <summary>
       /// Holds the Graphics of the last built image so FreeResource can dispose it; each call
       /// disposes the previous one before it keeps its own.
       /// </summary>
       Graphics imggraphics;
      public Bitmap GetImage()
       {
           try
           {
               // ImgWidth and ImgHeight must both be positive, otherwise the Bitmap constructor
               // throws ArgumentException.
               Bitmap img = new Bitmap(ExportImage.ImgWidth, ExportImage.ImgHeight);
               Graphics g = Graphics.FromImage(img);

               if (IsDrwChart)
               {
                   // Axes are drawn before the series, so bars, curves and the SerIns block paint
                   // over them.
                   ExportImage.DrawXY(g);
                   // Type holds one enum value, so at most one of these two loops runs.
                   if (SerIns.Type == ChartType.tip)
                   {
                       for (int p = 0; p < ListTip.Count; p++)
                       {
                           ListTip[p].DrawChart(g);
                       }
                   }
                   if (SerIns.Type == ChartType.curve)
                   {
                       for (int p = 0; p < ListCurve.Count; p++)
                       {
                           ListCurve[p].DrawChart(g);
                       }
                   }

                   if (isdrawserins)
                   {
                       // SerIns first receives g, then gets its start point from ExportImage, and
                       // only then paints; DrawSerIns runs after both calls.
                       SerIns.setWidth(g);
                       SerIns.GetBeginXY(ExportImage);
                       SerIns.DrawSerIns(g);
                   }
               }
               if (isdrawtable)
               {
                   if (IsUseLastPosition)
                   {
                       // The table starts where ExportImage's drawing ended, and its time mode
                       // follows whether the X axis is numeric.
                       tabchart.BeginX = exportimage.LASTPOINT.X;
                       tabchart.BeginY = exportimage.LASTPOINT.Y;
                       tabchart.IsUseTime = exportimage.IsNumberX;
                   }
                   tabchart.DrawTable(g);
               }
               if (isdrawPrintTail)
               {
                   int begin_x=0;
                   int begin_y=0;
                   // The footer needs a table or a chart to anchor to; with both off it is skipped
                   // even when IsDrawPrintTail is set.
                   if (isdrawtable || isDrwChart)
                   {
                       // The table takes precedence: the footer starts at the table's end point
                       // when a table was drawn, otherwise at the chart's.
                       if (isdrawtable)
                       {
                           begin_x = tabchart.LASTPOINT.X;
                           begin_y = tabchart.LASTPOINT.Y;
                       }
                       else
                       {
                           begin_x = exportimage.LASTPOINT.X;
                           begin_y = exportimage.LASTPOINT.Y;
                       }

                       Font footfont = new Font("宋体", 10);
                       int verval_distance = 5;
                       // Holds the taller of the first-row text heights, which sets how far down
                       // the second row goes. Example: CompanyName 14 high and RptTime 16 high
                       // give 16, so Tester and TestTime sit at begin_y+21 and Note at begin_y+42.
                       // With both first-row texts empty it stays 0 and the second row sits 5
                       // below begin_y.
                       int cur_interval = 0;
                       if (PrtText.CompanyName != "")
                       {
                           cur_interval = (int)g.MeasureString(PrtText.CompanyName, footfont).Height;
                           g.DrawString(PrtText.CompanyName, footfont,
                               Brushes.Black, begin_x,begin_y);
                       }
                       if (PrtText.RptTime != "")
                       {
                           cur_interval =System.Math.Max ((int)g.MeasureString(PrtText.RptTime, footfont).Height,cur_interval);
                           // The right-hand column starts half the image width to the right of
                           // begin_x.
                           g.DrawString(PrtText.RptTime, footfont,
                               Brushes.Black, begin_x +ExportImage.ImgWidth /2,begin_y);
                       }

                       if (PrtText.Tester != "")
                       {
                           g.DrawString(PrtText.Tester, footfont,
                               Brushes.Black, begin_x, begin_y+verval_distance+cur_interval);
                       }

                       if (PrtText.TestTime != "")
                       {
                           g.DrawString(PrtText.TestTime, footfont,
                               Brushes.Black, begin_x + ExportImage.ImgWidth / 2, begin_y + verval_distance + cur_interval);
                       }

                       if (PrtText.Note != "")
                       {
                           // The note wraps inside a box 100 high that is as wide as the image
                           // minus its left and right distances; text that does not fit is cut
                           // off.
                           RectangleF rect_interval = new RectangleF(begin_x, begin_y + 2 * verval_distance + 2 * cur_interval,
                                                            exportimage.ImgWidth -exportimage.LeftDistance-exportimage.RightDistance ,100);
                          
                           
                           g.DrawString(PrtText.Note, footfont, Brushes.Blue, rect_interval);
                           g.DrawRectangle(Pens.White ,Rectangle.Round(rect_interval));
                       }
                       footfont.Dispose();

                   }

               }
               // Disposes the previous image's Graphics before this one is kept; the returned
               // Bitmap is not tracked, so the caller owns it and must dispose it.
               FreeResource();
               imggraphics = g;
               return img;
           }
           catch (Exception exp)
           {
               throw exp;
           }
       }
       /// <summary>
       /// Can be called repeatedly; after the first call imggraphics is null and later calls do
       /// nothing.
       /// </summary>
       public void FreeResource()
       {
           if (imggraphics != null)
           {
               imggraphics.Dispose();
               imggraphics = null;
           }
       }
      /// <summary>
      /// The Graphics handed back through g is also kept in imggraphics, so the next GetImage call
      /// or FreeResource disposes it; callers must stop using it before then.
      /// </summary>
      public Bitmap GetImage(ref Graphics g)
       {
           try
           {
               Bitmap img = new Bitmap(ExportImage.ImgWidth, ExportImage.ImgHeight);
               g = Graphics.FromImage(img);
               ExportImage.DrawXY(g);
               if (SerIns.Type == ChartType.tip)
               {
                   for (int p = 0; p < ListTip.Count; p++)
                   {
                       ListTip[p].DrawChart(g);
                   }
               }
               if (SerIns.Type == ChartType.curve)
               {
                   for (int p = 0; p < ListCurve.Count; p++)
                   {
                       ListCurve[p].DrawChart(g);
                   }
               }

               if (isdrawserins)
               {
                   SerIns.setWidth(g);
                   SerIns.GetBeginXY(ExportImage);
                   SerIns.DrawSerIns(g);
               }
               if (isdrawtable)
               {
                   tabchart.BeginX = exportimage.LASTPOINT.X;
                   // Unlike GetImage(), the table position is always taken from ExportImage, with
                   // NEXTINTVERAL added below it.
                   tabchart.BeginY = exportimage.LASTPOINT.Y+NEXTINTVERAL;
                   tabchart.DrawTable(g);
               }
               FreeResource();
               imggraphics = g;
               return img;
           }
           catch (Exception exp)
           {
               throw exp;
           }
       }
    }
}
