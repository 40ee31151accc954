/*
 * Holds the settings for one chart image and the text fields of a print header. ChartSetting
 * carries the image size and margins, the title and axis switches, the selected series and the X
 * labels. PrtStruction is five plain strings.
 */
namespace DataFlowAnalyse
{
    using System.Collections.Generic;

    public class ChartSetting
    {
        public int ImgWidth;
        public int ImgHeight;
        public int ImgUp;
        public int ImgDown;
        public int ImgLeft;
        public int ImgRight;
        public List<ItemOption> SelItems = new List<ItemOption>();
        public bool IsShowTitle = true;
        public string Title = "Flow Chart";
        public bool IsShow_X_Title;
        public bool IsShow_Y_Title;
        public string X_Title = "";
        public string Y_Title = "";
        public bool IsShow_X_Text = true;
        public bool IsShow_X_Line;
        public bool IsShow_Y_Text = true;
        public bool IsShow_Y_Line = true;
        public bool IsShow_Ins = true;
        public ChartPos Ins_Pos;
        public int Tip_Width = 5;
        public bool IsNumberX = true;
        public List<string> XValue = new List<string>();
        /// <summary>
        /// YMin and YMax start inverted, with YMin far above YMax.
        /// </summary>
        public float YMin = 999999f;
        public float YMax = -1000f;
        public bool IsUse_CurveRec = true;

        /// <summary>
        /// Copies every field into an existing target, so to must not be null. SelItems and XValue
        /// are reference assignments: afterwards both settings share the same two lists, and adding
        /// or removing items through either one shows in the other.
        /// </summary>
        public void CopyTo(ref ChartSetting to)
        {
            to.ImgDown = this.ImgDown;
            to.ImgHeight = this.ImgHeight;
            to.ImgLeft = this.ImgLeft;
            to.ImgRight = this.ImgRight;
            to.ImgUp = this.ImgUp;
            to.ImgWidth = this.ImgWidth;
            to.SelItems = this.SelItems;
            to.IsShowTitle = this.IsShowTitle;
            to.Title = this.Title;
            to.IsShow_X_Title = this.IsShow_X_Title;
            to.X_Title = this.X_Title;
            to.IsShow_Y_Title = this.IsShow_Y_Title;
            to.Y_Title = this.Y_Title;
            to.IsShow_X_Text = this.IsShow_X_Text;
            to.IsShow_X_Line = this.IsShow_X_Line;
            to.IsShow_Y_Text = this.IsShow_Y_Text;
            to.IsShow_Y_Line = this.IsShow_Y_Line;
            to.IsShow_Ins = this.IsShow_Ins;
            to.Ins_Pos = this.Ins_Pos;
            to.Tip_Width = this.Tip_Width;
            to.IsNumberX = this.IsNumberX;
            to.XValue = this.XValue;
            to.YMin = this.YMin;
            to.YMax = this.YMax;
            to.IsUse_CurveRec = this.IsUse_CurveRec;
        }
    }

    public class PrtStruction
    {
        public string CompanyName;
        public string Tester;
        public string TestTime;
        public string RptTime;
        public string Note;
    }
}
