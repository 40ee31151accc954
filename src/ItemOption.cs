/*
 * Holds one plotted series: its name, its colors, whether its Up and Dn lines are drawn, and two
 * float lists. All three colors start as opaque pure red.
 */
namespace DataFlowAnalyse
{
    using System.Collections.Generic;
    using System.Drawing;

    public class ItemOption
    {
        public string ItemName = "";
        public bool IsDrawUpLine;
        public bool IsDrawDnLine;
        public Color DrawColor = Color.FromArgb(0xff, 0, 0);
        public Color DrawUpLineColor = Color.FromArgb(0xff, 0, 0);
        public Color DrawDnLineColor = Color.FromArgb(0xff, 0, 0);
        public List<float> YValue = new List<float>();
        public List<float> YValue_Com = new List<float>();
    }
}
