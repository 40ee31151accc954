/*
 * Carries print settings as public fields: paper size and source, four edge values (up, bottom,
 * left, right), flags for drawing the table, graph and info, landscape by default, report texts, a
 * title, and a tip width of 5.
 */
using System.Drawing.Printing;

namespace DataFlowAnalyse
{
 public  class BasicPrintSet
    {
     public PaperSize papersize ;
     public PaperSource papersouce;
     public int up;
     public int bottom;
     public int left;
     public int right;
     public bool isDrawTable = true;
     public bool isDrawGraph = true;
     public bool isDrawInfo = true;
     public bool isLandScape = true;
     public string strComname = "";
     public string strTester = "";
     public string strTestTime = "";
     public string strReportTime = "";

     public string strNote = "";
     public bool isshowmaintitle = true;
     public string strtitle = "";

     public int tipwidth = 5;
     public BasicPrintSet() 
     {

     }
    }
}
