/*
 * Holds the settings for one line drawn at a Y coordinate: its colour and dash pattern, plus a
 * text label with its own colour, font, X offset and placement. It only stores values and draws
 * nothing. Whatever renders the line reads these properties.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DataFlowAnalyse
{
    public class BrokenLine
    {
        /// <summary>
        /// Every constructor sets this. There is no parameterless constructor, so a line always
        /// starts with a caller-chosen Y.
        /// </summary>
        private int brokenLineY = 0;

        public int BrokenLineY
        {
            get { return brokenLineY; }
            set { brokenLineY = value; }
        }
        private Color brokenLineColor = Color.Black;

        public Color BrokenLineColor
        {
            get { return brokenLineColor; }
            set { brokenLineColor = value; }
        }
        private string text = "虚线";

        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        private Color textColor = Color.OrangeRed;

        public Color TextColor
        {
            get { return textColor; }
            set { textColor = value; }
        }
        private Font textFont = new Font("宋体", 11);

        public Font TextFont
        {
            get { return textFont; }
            set { textFont = value; }
        }
        /// <summary>
        /// The label's X position is 30 unless the three-argument constructor or the setter changes
        /// it.
        /// </summary>
        private int textX = 30;

        public int TextX
        {
            get { return textX; }
            set { textX = value; }
        }


        private TextPlace textPlace = TextPlace.Bosom;

        public TextPlace TextPlace
        {
            get { return textPlace; }
            set { textPlace = value; }
        }
        /// <summary>
        /// This is the dash pattern for the line. It stays DashDotDot unless reassigned.
        /// </summary>
        private DashStyle dashStyle = DashStyle.DashDotDot;

        public DashStyle DashStyle
        {
            get { return dashStyle; }
            set { dashStyle = value; }
        }
        /// <summary>
        /// Each constructor sets only the fields it takes. The rest keep the initializers above, so
        /// new BrokenLine(120) gets the default label text at X 30.
        /// </summary>
        public BrokenLine(int brokenLineY)
        {
            this.brokenLineY = brokenLineY;
        }
        public BrokenLine(int brokenLineY, string text)
        {
            this.brokenLineY = brokenLineY;
            this.text = text;
        }
        public BrokenLine(int brokenLineY, string text, int textX)
        {
            this.brokenLineY = brokenLineY;
            this.text = text;
            this.textX = textX;
        }


    }
}
