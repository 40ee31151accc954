/*
 * Main window of a flow-meter log viewer: it reads a log into a File, lists the records with limit
 * colouring and statistics, draws curve or tip charts of the checked rows and turns a chart with
 * its data table into a printable report. Opening a log and confirming the display settings
 * replace the shared state (file, showSel and the time or row window), then ShowData rebuilds the
 * record list. DrawChart and GetReportImage both go through BuildDraw, which copies the checked
 * records into the chart list and sets up draw, so a chart follows the rows as last listed and
 * checked. Errors are passed to ErrorHandle with a level instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("DataFlowAnalyse.Tests")]

namespace DataFlowAnalyse
{
    /// <summary>
    /// The main window. It creates ConfigFile, File, ShowSet, DataDraw and ErrorHandle and sets
    /// them going from its menus; each menu handler asks its dialog, then calls the method that
    /// does the job.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        //配置文件、当前日志文件、错误处理
        internal ConfigFile cd;
        /// <summary>
        /// Null until a log has been opened; each job that needs records checks it first.
        /// </summary>
        internal File file;
        private ErrorHandle err = new ErrorHandle();
        //显示设置的结果，showSel 为 null 时显示全部字段
        private List<ITEM> showSel;
        /// <summary>
        /// When true, ShowData cuts the records by the row range nofBegin to nofEnd instead of the
        /// timeBegin to timeEnd window; neither applies until showSel is set.
        /// </summary>
        private bool timeInvalid;
        private string timeBegin = "";
        private string timeEnd = "";
        /// <summary>
        /// Zero-based, inclusive indexes into file.ListData; ShowData clamps them to the list.
        /// </summary>
        private int nofBegin;
        private int nofEnd;
        /// <summary>
        /// Cell backgrounds for values above the up limit (bgColorUp) and below the down limit
        /// (bgColorDn).
        /// </summary>
        private Color bgColorUp = Color.FromArgb(255, 0, 0);
        private Color bgColorDn = Color.FromArgb(0, 0, 255);
        /// <summary>
        /// Read only by OpenLog, so a change takes effect on the next open, not on the log already
        /// shown.
        /// </summary>
        private bool isUseFilter = true;
        //最后一次画的图形种类，报表用它
        private ChartType chartType = ChartType.curve;
        //报表图像，PrintDocument 画它
        private Bitmap reportImage;
        /// <summary>
        /// The DataDraw last built, for the screen or for the report.
        /// </summary>
        internal DataDraw draw;
        //曲线颜色
        private static readonly Color[] COLORS = { Color.Red, Color.Blue, Color.Green, Color.DarkOrange,
            Color.Purple, Color.Brown, Color.Magenta, Color.DarkCyan };
        /// <summary>
        /// Number of Y divisions used both for computing the Y step and minimum and for the image
        /// grid.
        /// </summary>
        private const int YSPLIT = 5;
        /// <summary>
        /// Format of timeBegin and timeEnd; ParseExact throws on any other shape, and ShowData's
        /// catch reports it.
        /// </summary>
        private const string TIME_FORMAT = "yy-MM-dd HH:mm:ss";

        public Form1()
        {
            InitializeComponent();
            cd = new ConfigFile();
            // The error log sits in the Config folder under the program path; SwitchLanguage sets
            // this again after reloading the config.
            err.LPath = cd.EXE_PATH + "\\Config\\" + cd.LOG_FILE_NAME;
            // Minute sampling by default; SetText keeps this index when it refills the items.
            cmbUnit.SelectedIndex = (int)ConditionType.minute;
            SetText();
        }

        //根据多语言设置文字
        private void SetText()
        {
            this.Text = cd.MAIN_TITlE;
            menuFile.Text = cd.MENU_FILE;
            menuFileOpen.Text = cd.MENU_FILE_OPEN;
            menuFileSaveAs.Text = cd.MENU_FILE_SAVEAS;
            menuFilePrtView.Text = cd.MENU_FILE_PRTVIEW;
            menuFilePrt.Text = cd.MENU_FILE_PRT;
            menuFileExit.Text = cd.MENU_FILE_EXIT;
            menuData.Text = cd.MENU_DATA;
            menuDataExportTxt.Text = cd.MENU_DATA_EXPORTTXT;
            menuDataExportXls.Text = cd.MENU_DATA_EXPORTXLS;
            menuDataExportWps.Text = cd.MENU_DATA_EXPORTWPS;
            menuTool.Text = cd.MENU_TOOL;
            menuToolShowSet.Text = cd.MENU_TOOL_SHOWSET;
            menuToolLng.Text = cd.MENU_TOOL_LNG;
            menuGraph.Text = cd.MENU_GRAPH;
            menuGraphCurve.Text = cd.MENU_GRAPH_CURVE;
            menuGraphTip.Text = cd.MENU_GRAPH_TIP;
            menuGraphSavePic.Text = cd.CHART_SAVE_PIC;
            menuHelp.Text = cd.MENU_HELP;
            menuHelpIns.Text = cd.MENU_HELP_INS;
            menuHelpAbout.Text = cd.MENU_HELP_ABOUT;
            btnChkAll.Text = cd.MAIN_CHKALL;
            btnChkClrAll.Text = cd.MAIN_CHKCLRALL;
            chkFilter.Text = cd.MAIN_FILTER;
            lblInterval.Text = cd.MAIN_FILTER_TIMEINTER;
            btnRefresh.Text = cd.STRIP_REFRESH;
            tabData.Text = cd.GROUP_DATA;
            tabChartData.Text = cd.CHART_DATA;
            tabGraph.Text = cd.CHART_GRAPH;
            // The units follow ConditionType: year, month, week, day, hour, minute, second.
            int unit = cmbUnit.SelectedIndex;
            // The items are replaced by the translated names and the index saved above is
            // restored, so it still maps to ConditionType.
            cmbUnit.Items.Clear();
            cmbUnit.Items.AddRange(new object[] { cd.MAIN_FILTER_CONDITION_Y, cd.MAIN_FILTER_CONDITION_M,
                cd.MAIN_FILTER_CONDITION_W, cd.MAIN_FILTER_CONDITION_D, cd.MAIN_FILTER_CONDITION_H,
                cd.MAIN_FILTER_CONDITION_MINU, cd.MAIN_FILTER_CONDITION_S });
            cmbUnit.SelectedIndex = unit;
            //语言菜单：每种语言一项
            menuToolLng.DropDownItems.Clear();
            foreach (ONELNG lng in cd.ALLLNG)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(lng.LNGNAME);
                // Only the language in use gets a check mark.
                item.Checked = lng.LNGNAME == cd.CURRLNGNAME;
                item.Click += new System.EventHandler(this.menuLngItem_Click);
                menuToolLng.DropDownItems.Add(item);
            }
            // Resets the status strip to bare labels with a zero count; the empty list returns
            // before any statistics from file are needed, which matters as no log is open at
            // startup.
            ShowStatus(new List<Data>());
        }

        #region 作业
        /// <summary>
        /// Reads a log with the progress window, drops invalid records when the display settings
        /// say so, and shows it.
        /// </summary>
        internal void OpenLog(string path)
        {
            // The log is read into a new File that replaces the current one only on success, so a
            // failed read leaves the shown log in place.
            File newfile = new File(cd);
            newfile.Filename = path;
            if (newfile.ReadOrgTxt(path) != 0)
            {
                err.HandleError(cd.GetSpecInfo("ID_001") + ": " + path, Level.Error);
                return;
            }
            if (isUseFilter)
            {
                // Invalid records are removed from the File itself, so they are gone for every
                // later view, chart and export of this log.
                newfile.DeleteInvalidData();
            }
            file = newfile;
            ShowData();
        }

        /// <summary>
        /// Takes the results of a confirmed ShowSet and shows the records again.
        /// </summary>
        internal void ApplyShowSet(ShowSet set)
        {
            // showSel becomes non-null here, which switches ShowData on to the time or row window.
            showSel = set.SetResult;
            timeInvalid = set.TimeInvalid;
            timeBegin = set.TimeBegin;
            timeEnd = set.TimeEnd;
            nofBegin = set.NofBegin;
            nofEnd = set.NofEnd;
            bgColorUp = set.BgColorUp;
            bgColorDn = set.BgColorDn;
            isUseFilter = set.IsUseFilter;
            ShowData();
        }

        /// <summary>
        /// Lists the records: the time window or row range of the display settings, then the
        /// sampling of the filter strip; the statistics go to the status strip.
        /// </summary>
        internal void ShowData()
        {
            if (file == null)
            {
                return;
            }
            try
            {
                List<Data> list = file.ListData;
                if (showSel != null && timeInvalid)
                {
                    // Clamped to the list: nofBegin -3 and nofEnd 50 on 10 records give rows 0 to
                    // 9; a begin past the end gives an empty list.
                    int b = Math.Max(nofBegin, 0);
                    int e = Math.Min(nofEnd, list.Count - 1);
                    list = e >= b ? list.GetRange(b, e - b + 1) : new List<Data>();
                }
                else if (showSel != null)
                {
                    DateTime tb = DateTime.ParseExact(timeBegin, TIME_FORMAT, CultureInfo.InvariantCulture);
                    DateTime te = DateTime.ParseExact(timeEnd, TIME_FORMAT, CultureInfo.InvariantCulture);
                    // Records whose time text does not parse are dropped; both ends of the window
                    // are inclusive.
                    list = list.FindAll(d => DateTime.TryParse(d.DATA_TIME, out DateTime t) && t >= tb && t <= te);
                }
                if (chkFilter.Checked)
                {
                    // Sampling runs on the list already windowed above, with the widest possible
                    // time bounds; a null result is shown as an empty list.
                    list = file.FilterData((int)numInterval.Value, (ConditionType)cmbUnit.SelectedIndex,
                        DateTime.MinValue, DateTime.MaxValue, list) ?? new List<Data>();
                }
                // Mono lays out the column headers only of a list on the shown page.
                tabControl1.SelectedTab = tabData;
                // The list and the status strip are built from the same records, so the statistics
                // match what is shown.
                FillList(list);
                ShowStatus(list);
            }
            catch (Exception ex)
            {
                err.HandleError(ex.Message, Level.Excep);
            }
        }

        /// <summary>
        /// Checks or clears every record row (row 0 holds the units).
        /// </summary>
        internal void CheckAll(bool check)
        {
            // Starts at 1 so the units row never gets a check.
            for (int i = 1; i < listView1.Items.Count; i++)
            {
                listView1.Items[i].Checked = check;
            }
        }

        /// <summary>
        /// Draws a curve or tip chart of the checked rows into the picture box.
        /// </summary>
        internal void DrawChart(ChartType type)
        {
            // Remembered so a later report draws the same kind of chart.
            chartType = type;
            tabControl1.SelectedTab = tabGraph;
            try
            {
                // BuildDraw has already warned the user when it returns false, so nothing more is
                // shown here.
                if (BuildDraw(type, false))
                {
                    pictureBox1.Image = draw.GetImage();
                    draw.FreeResource();
                }
            }
            catch (Exception ex)
            {
                err.HandleError(cd.GetSpecInfo("ID_005") + ": " + ex.Message, Level.Excep);
            }
        }

        /// <summary>
        /// Builds the report: the chart like the one on screen, the chart's data table and the
        /// footer of a BasicPrintSet. Returns null when there is nothing to report.
        /// </summary>
        internal Bitmap GetReportImage()
        {
            try
            {
                BasicPrintSet ps = new BasicPrintSet();
                // LNGID 01 picks COM_NAME_CHN, any other id COM_NAME_EN.
                ps.strComname = cd.LNGID == "01" ? cd.COM_NAME_CHN : cd.COM_NAME_EN;
                // With report true BuildDraw leaves room below the chart for the table and footer;
                // it also refills the chart list from the rows checked now.
                if (!BuildDraw(chartType, true))
                {
                    return null;
                }
                ps.strTestTime = file.IniBeginTime + " - " + file.IniEndTime;
                ps.strReportTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ps.strNote = cd.CHART_NOTE_DEFAULT;
                // The show flags come from the defaults of the new BasicPrintSet, as no dialog
                // changes ps here.
                draw.IsDrwChart = ps.isDrawGraph;
                draw.IsDrawTable = ps.isDrawTable;
                draw.IsDrawPrintTail = ps.isDrawInfo;
                draw.PrtText.CompanyName = cd.CHART_PRT_CMPNAME + ": " + ps.strComname;
                draw.PrtText.Tester = cd.CHART_PRT_TESTER + ": " + ps.strTester;
                draw.PrtText.TestTime = cd.CHART_PRT_TESTTIME + ": " + ps.strTestTime;
                draw.PrtText.RptTime = cd.CHART_PRT_RPTTIME + ": " + ps.strReportTime;
                draw.PrtText.Note = cd.CHART_PRT_NOTE + ": " + ps.strNote;
                // The table starts with the column titles; column 0 of the chart list is empty.
                List<string> head = new List<string>();
                // Starts at column 1 to skip the empty column 0; each row below uses the same
                // offset so cells stay under their titles.
                for (int c = 1; c < listView2.Columns.Count; c++)
                {
                    head.Add(listView2.Columns[c].Text);
                }
                draw.TabChart.TableValue.Add(head);
                // The value columns share the width the number and time columns leave.
                draw.TabChart.FixedWidth = Math.Max(draw.TabChart.FixedWidth, (draw.ExportImage.ImgWidth - draw.ExportImage.LeftDistance
                    - draw.TabChart.FirstColWidth - draw.TabChart.TimeColWidth) / Math.Max(head.Count - 2, 1));
                foreach (ListViewItem item in listView2.Items)
                {
                    List<string> row = new List<string>();
                    for (int c = 1; c < item.SubItems.Count; c++)
                    {
                        row.Add(item.SubItems[c].Text);
                    }
                    draw.TabChart.TableValue.Add(row);
                }
                // Set before the image is returned, so preview and print both use this
                // orientation.
                printDocument1.DefaultPageSettings.Landscape = ps.isLandScape;
                Bitmap img = draw.GetImage();
                draw.FreeResource();
                return img;
            }
            catch (Exception ex)
            {
                err.HandleError(cd.GetSpecInfo("ID_005") + ": " + ex.Message, Level.Excep);
                return null;
            }
        }

        /// <summary>
        /// Writes the raw log text to path (File.WriteOrgTxt appends to an existing file).
        /// </summary>
        internal void SaveLogAs(string path)
        {
            // Without a log there is only a warning and nothing is written.
            if (file == null)
            {
                err.HandleError(cd.GetSpecInfo("ID_007"), Level.Warning);
            }
            else if (file.WriteOrgTxt(path) != 0)
            {
                err.HandleError(cd.GetSpecInfo("ID_002") + ": " + path, Level.Error);
            }
        }

        /// <summary>
        /// Writes every record of the log to a text file, one line a record.
        /// </summary>
        internal void ExportTxt(string path)
        {
            if (file == null)
            {
                err.HandleError(cd.GetSpecInfo("ID_007"), Level.Warning);
            }
            else if (file.WriteTxt(path) != 0)
            {
                err.HandleError(cd.GetSpecInfo("ID_003") + ": " + path, Level.Error);
            }
        }

        /// <summary>
        /// Saves the chart picture as a bitmap file.
        /// </summary>
        internal void SaveChartPicture(string path)
        {
            try
            {
                // The menu handler checks for a picture first; any failure here, a null image
                // included, goes to the error handler.
                pictureBox1.Image.Save(path, ImageFormat.Bmp);
            }
            catch (Exception ex)
            {
                err.HandleError(cd.GetSpecInfo("ID_002") + ": " + ex.Message, Level.Excep);
            }
        }

        /// <summary>
        /// Makes the named language the one in use and sets every text again.
        /// </summary>
        internal void SwitchLanguage(string name)
        {
            try
            {
                // The choice is stored in the ini first, then a fresh ConfigFile reads every text
                // again; the open File is given the new config so it no longer holds the old one.
                cd.WriteIniField("UseLngID", "LNGID", cd.GetLngIDFromName(name));
                cd = new ConfigFile();
                err.LPath = cd.EXE_PATH + "\\Config\\" + cd.LOG_FILE_NAME;
                if (file != null)
                {
                    file.Conf = cd;
                }
                SetText();
                // ShowData rebuilds the column titles, which come from the config, in the new
                // language.
                ShowData();
            }
            catch (Exception ex)
            {
                err.HandleError(ex.Message, Level.Excep);
            }
        }
        #endregion

        #region 显示
        //Data 字段名：DATA_TIME ... DATA_ESN
        private static string GetField(Data data, string key)
        {
            // Throws if key is not a public field of Data; every key passed here comes from
            // ShownKeys, which only returns Data field names.
            return (string)typeof(Data).GetField(key).GetValue(data);
        }

        //数值字段有上下限 UD_字段名
        private bool GetUD(string key, out UPDN ud)
        {
            // A field has limits only when ConfigFile has a public field named UD_ plus the field
            // name, e.g. UD_DATA_FLOW would be looked up for DATA_FLOW; otherwise ud is a new UPDN
            // and the result is false.
            System.Reflection.FieldInfo fi = typeof(ConfigFile).GetField("UD_" + key);
            ud = fi == null ? new UPDN() : (UPDN)fi.GetValue(cd);
            return fi != null;
        }

        //显示的字段：未设置时全部
        private List<string> ShownKeys()
        {
            List<string> keys = new List<string>();
            foreach (System.Reflection.FieldInfo fi in typeof(Data).GetFields())
            {
                // With no settings every field shows; otherwise only fields that are listed and
                // selected, in the order of Data's fields, not of showSel.
                if (showSel == null || showSel.Exists(s => s.name == fi.Name && s.isSel))
                {
                    keys.Add(fi.Name);
                }
            }
            return keys;
        }

        /// <summary>
        /// Column 0 empty, then the number, then one column per field; row 0 holds the units.
        /// </summary>
        private void FillList(List<Data> list)
        {
            List<string> keys = ShownKeys();
            listView1.BeginUpdate();
            // Clear drops the columns as well as the rows, so both are rebuilt for the current
            // selection.
            listView1.Clear();
            listView1.Columns.Add("", 30);
            listView1.Columns.Add(cd.OTHER_NO, 50);
            // The units row: empty cells for the check column and the number, then one unit per
            // shown field taken from file.DataUnit.
            ListViewItem units = new ListViewItem(new string[] { "", "" });
            foreach (string key in keys)
            {
                string unit = GetField(file.DataUnit, key);
                // Time gets a wider column; the unit follows the translated name in brackets only
                // when it is not empty.
                listView1.Columns.Add(cd.GetValueFromKey(key) + (unit == "" ? "" : "(" + unit + ")"), key == "DATA_TIME" ? 140 : 90);
                units.SubItems.Add(unit);
            }
            listView1.Items.Add(units);
            //各字段的上下限，每个字段只取一次
            UPDN[] uds = new UPDN[keys.Count];
            // Limits are looked up once per field instead of once per cell; fields without a UD_
            // field keep a new UPDN.
            for (int k = 0; k < keys.Count; k++)
            {
                GetUD(keys[k], out uds[k]);
            }
            for (int i = 0; i < list.Count; i++)
            {
                // Numbers start at 1 and count the records shown, not their place in the log.
                ListViewItem item = new ListViewItem(new string[] { "", (i + 1).ToString() });
                // Without this the sub-item back colours set below would not show.
                item.UseItemStyleForSubItems = false;
                // Every row starts checked, so a chart drawn right after listing uses all rows.
                item.Checked = true;
                for (int k = 0; k < keys.Count; k++)
                {
                    ListViewItem.ListViewSubItem sub = item.SubItems.Add(GetField(list[i], keys[k]));
                    UPDN ud = uds[k];
                    // An up limit of 0 means the field has no limits (fields without limits read 0).
                    if (ud.upvalue != 0 && float.TryParse(sub.Text, out float v))
                    {
                        // The up limit is tested first; e.g. up 100 and down 10: 120 takes
                        // bgColorUp, 5 takes bgColorDn, 50 stays plain. Text that does not parse
                        // is never coloured.
                        if (StaticMethod.Comparefloat(v, ud.upvalue, StaticMethod.LARGER) > 0)
                        {
                            sub.BackColor = bgColorUp;
                        }
                        else if (StaticMethod.Comparefloat(v, ud.dnvalue, StaticMethod.LARGER) < 0)
                        {
                            sub.BackColor = bgColorDn;
                        }
                    }
                }
                listView1.Items.Add(item);
            }
            listView1.EndUpdate();
        }

        //状态栏：记录数、持续时间、平均值、最大最小值及出现时间
        private void ShowStatus(List<Data> list)
        {
            lblRecords.Text = cd.MAIN_SHOW_RECORDS + ": " + list.Count;
            lblTime.Text = cd.MAIN_SHOW_CONTINUE_TIME + ":";
            lblAverFlow.Text = cd.MAIN_SHOW_AVERFLOW + ":";
            lblAverEfr.Text = cd.MAIN_SHOW_AVEREFR + ":";
            lblMax.Text = cd.MAIN_SHOW_MAX + ":";
            lblMin.Text = cd.MAIN_SHOW_MIN + ":";
            if (list.Count == 0)
            {
                return;
            }
            // Fills the File's statistics from this list; the lines below read them back from
            // file.
            file.GetShowData(list);
            // The duration runs from IniBeginTime to IniEndTime as GetShowData leaves them;
            // DateTime.Parse throws if either is not a date, and ShowData's catch reports it.
            lblTime.Text += " " + StaticMethod.SecondsToOther(StaticMethod.TimeSub(DateTime.Parse(file.IniBeginTime), DateTime.Parse(file.IniEndTime)));
            lblAverFlow.Text += " " + file.Ave_FLOW;
            lblAverEfr.Text += " " + file.Ave_EFR;
            lblMax.Text += " " + cd.DATA_FLOW + " " + file.Max_FLOW + " (" + cd.MAIN_SHOW_APPEAR_TIME + " " + file.Max_FLOW_time + "), "
                + cd.DATA_EFR + " " + file.Max_EFR + " (" + cd.MAIN_SHOW_APPEAR_TIME + " " + file.Max_EFR_time + ")";
            lblMin.Text += " " + cd.DATA_FLOW + " " + file.Min_FLOW + " (" + cd.MAIN_SHOW_APPEAR_TIME + " " + file.Min_FLOW_time + "), "
                + cd.DATA_EFR + " " + file.Min_EFR + " (" + cd.MAIN_SHOW_APPEAR_TIME + " " + file.Min_EFR_time + ")";
        }
        #endregion

        #region 图形
        /// <summary>
        /// Fills the chart list from the checked rows and sets up a DataDraw for a curve or tip
        /// chart of the shown numeric fields. For the report the image grows downwards by the
        /// table and the footer. Returns false (after telling the user) when there is nothing to draw.
        /// </summary>
        private bool BuildDraw(ChartType type, bool report)
        {
            if (file == null)
            {
                err.HandleError(cd.GetSpecInfo("ID_007"), Level.Warning);
                return false;
            }
            ChartSetting setting = new ChartSetting();
            // At least 400 by 300, even when the picture box is smaller or not yet laid out.
            setting.ImgWidth = Math.Max(pictureBox1.Width, 400);
            setting.ImgHeight = Math.Max(pictureBox1.Height, 300);
            setting.ImgUp = 40;
            setting.ImgDown = 40;
            setting.ImgLeft = 70;
            setting.Title = type == ChartType.curve ? cd.MENU_GRAPH_CURVE : cd.MENU_GRAPH_TIP;
            List<string> keys = ShownKeys();
            // With time not shown the X labels are record numbers and the chart list has one
            // column fewer before the values.
            setting.IsNumberX = !keys.Contains("DATA_TIME");
            foreach (string key in keys)
            {
                // Only fields with UD_ limits become series, in field order, and no more than
                // MAX_CHART_NUM of them.
                if (GetUD(key, out UPDN ud) && setting.SelItems.Count < cd.MAX_CHART_NUM)
                {
                    ItemOption opt = new ItemOption();
                    opt.ItemName = key;
                    // Colours repeat after eight series.
                    opt.DrawColor = COLORS[setting.SelItems.Count % COLORS.Length];
                    // Limits bound values, not the changes a tip shows.
                    opt.IsDrawUpLine = ud.upvalue != 0 && type == ChartType.curve;
                    opt.IsDrawDnLine = opt.IsDrawUpLine;
                    setting.SelItems.Add(opt);
                }
            }
            listView2.Clear();
            ListView chart = listView2;
            if (setting.SelItems.Count > 0)
            {
                // With no series the chart list stays cleared, so the check below warns.
                StaticMethod.copyData(listView1, ref chart, setting, cd);
            }
            if (!setting.IsNumberX && listView2.Columns.Count > 2)
            {
                listView2.Columns[2].Width = 140;
            }
            // Row 0 of the chart list is not read as data (the loop below starts at 1), so fewer
            // than two items leaves nothing to draw.
            if (listView2.Items.Count < 2)
            {
                err.HandleError(cd.GetSpecInfo("ID_008"), Level.Warning);
                return false;
            }
            //从图形数据表读 X 标签和各项的值
            int first = setting.IsNumberX ? 2 : 3;
            for (int r = 1; r < listView2.Items.Count; r++)
            {
                setting.XValue.Add(listView2.Items[r].SubItems[first - 1].Text);
                for (int j = 0; j < setting.SelItems.Count; j++)
                {
                    // A value that does not parse counts as 0 instead of being skipped, so every
                    // series stays aligned with XValue.
                    float.TryParse(listView2.Items[r].SubItems[first + j].Text, out float v);
                    setting.SelItems[j].YValue.Add(v);
                }
            }
            //Y 范围
            float ymax = float.MinValue;
            float ymin = float.MaxValue;
            foreach (ItemOption opt in setting.SelItems)
            {
                float max = 0;
                float min = 0;
                if (type == ChartType.tip)
                {
                    StaticMethod.GetYMax_MinValue(ref max, ref min, opt.YValue, cd.TIPMAXNUM);
                    // Bars measure changes from 0, so the scale holds 0.
                    max = Math.Max(max, 0);
                    min = Math.Min(min, 0);
                }
                else
                {
                    StaticMethod.GetYMax_MinValue(ref max, ref min, opt.YValue);
                }
                ymax = Math.Max(ymax, max);
                ymin = Math.Min(ymin, min);
            }
            setting.YMax = ymax;
            setting.YMin = ymin;
            // A Y step for YSPLIT divisions, then a minimum aligned to it; the top is not set
            // here, and the series below take img.YMaxValue as ImageChart gives it.
            float yinterval = StaticMethod.ComputeYInterval(setting.YMin, setting.YMax, YSPLIT);
            setting.YMin = StaticMethod.ComputeYmin(setting.YMin, setting.YMax, yinterval, YSPLIT);

            //图例：颜色和名称，右边距容下图例
            draw = new DataDraw();
            for (int j = 0; j < setting.SelItems.Count; j++)
            {
                draw.SerIns.SeriColor.Add(setting.SelItems[j].DrawColor);
                draw.SerIns.SeriText.Add(listView2.Columns[first + j].Text);
            }
            draw.SerIns.Type = type;
            draw.SerIns.Pos = setting.Ins_Pos;
            draw.SerIns.ResetHeight();
            // A 1 by 1 bitmap supplies a Graphics for measuring the legend text before the real
            // image exists.
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                draw.SerIns.setWidth(g);
            }
            // The right margin holds the legend width plus four of its gaps.
            setting.ImgRight = draw.SerIns.Width + draw.SerIns.INTERVAL * 4;

            ImageChart img = draw.ExportImage;
            img.ImgWidth = setting.ImgWidth;
            img.ImgHeight = setting.ImgHeight;
            img.UpDistance = setting.ImgUp;
            img.DownDistance = setting.ImgDown;
            img.LeftDistance = setting.ImgLeft;
            img.RightDistance = setting.ImgRight;
            if (report)
            {
                // Room below the chart for the table (title row + rows) and the footer.
                int extra = (listView2.Items.Count + 2) * draw.TabChart.FixedHeight + 160;
                // E.g. 20 chart rows of height 20 add (20+2)*20+160 = 600 pixels; growing
                // DownDistance by the same amount keeps the plot area the same height as on
                // screen.
                img.ImgHeight += extra;
                img.DownDistance += extra;
            }
            img.IsShowTitle = setting.IsShowTitle;
            img.Title = setting.Title;
            img.IsShowXTitle = setting.IsShow_X_Title;
            img.XText = setting.X_Title;
            img.IsShowYTitle = setting.IsShow_Y_Title;
            img.YText = setting.Y_Title;
            img.IsNeedXFd = setting.IsShow_X_Text;
            img.IsNeedXLine = setting.IsShow_X_Line;
            img.IsNeedYFd = setting.IsShow_Y_Text;
            img.IsNeedYLine = setting.IsShow_Y_Line;
            img.YMinValue = setting.YMin;
            img.YInterval = yinterval;
            img.YSplitNum = YSPLIT;
            // X positions: one a value for curves, one a group of TIPMAXNUM values for tips,
            // labelled with the number or time of the chart list (unchecked rows leave gaps).
            int step = type == ChartType.tip ? cd.TIPMAXNUM : 1;
            // X is always labelled from XStrFd here, so record numbers also come in as text.
            img.IsNumberX = false;
            for (int i = 0; i < setting.XValue.Count; i += step)
            {
                img.XStrFd.Add(setting.XValue[i]);
            }
            img.XSplitNum = img.XStrFd.Count;
            int xlength = img.ImgWidth - img.LeftDistance - img.RightDistance;
            int ylength = img.ImgHeight - img.UpDistance - img.DownDistance;
            // One scale for every series, taken from the image's top value.
            int larger = StaticMethod.GetLargerSize(img.YMaxValue);
            for (int j = 0; j < setting.SelItems.Count; j++)
            {
                ItemOption opt = setting.SelItems[j];
                ChartFactory series;
                if (type == ChartType.tip)
                {
                    TipChart tip = new TipChart();
                    tip.XValueInterval = step;
                    // The direction of the changes: all up from the bottom, all down from the top.
                    bool up = true;
                    bool dn = true;
                    // A series of 0 or 1 values counts as rising; e.g. 1,2,2,5 rises, 5,3,3 falls,
                    // and 1,3,2 is mixed and gets FROM_MIDDLE.
                    for (int i = 1; i < opt.YValue.Count; i++)
                    {
                        up &= opt.YValue[i] >= opt.YValue[i - 1];
                        dn &= opt.YValue[i] <= opt.YValue[i - 1];
                    }
                    tip.LOCALTYPE = up ? TIPTYPE.FROM_BOTTOM : (dn ? TIPTYPE.FROM_TOP : TIPTYPE.FROM_MIDDLE);
                    draw.ListTip.Add(tip);
                    series = tip;
                }
                else
                {
                    CurveChart curve = new CurveChart();
                    curve.IsDrawPoint = true;
                    draw.ListCurve.Add(curve);
                    series = curve;
                }
                //数据区域从左边距加间隔开始
                series.Beginx = img.LeftDistance + 10;
                series.Beginy = img.ImgHeight - img.DownDistance;
                series.XLength = xlength;
                series.YLength = ylength;
                // Integer division: 600 pixels over 7 labels gives 85 each.
                series.Interval = xlength / img.XSplitNum;
                series.YMinValue = img.YMinValue;
                series.YMaxValue = img.YMaxValue;
                // The series holds the option's own list, not a copy.
                series.YValue = opt.YValue;
                series.largersize = larger;
                series.DrawColor = opt.DrawColor;
                // ud is fetched again for the limit values; the flags above came from the same
                // lookup.
                GetUD(opt.ItemName, out UPDN ud);
                series.IsDrawUpLine = opt.IsDrawUpLine;
                series.IsDrawDnLine = opt.IsDrawDnLine;
                series.UpValue = ud.upvalue;
                series.DnValue = ud.dnvalue;
                series.Drawupdnpen = new Pen(opt.DrawUpLineColor);
                series.Drawupdnpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                series.LimitX = img.LeftDistance;
                series.LimitToX = img.LeftDistance + xlength;
                if (type == ChartType.tip)
                {
                    // The bars of a group stand side by side; changes both ways grow from the zero line.
                    series.Beginx += j * series.Interval / setting.SelItems.Count;
                    if (((TipChart)series).LOCALTYPE == TIPTYPE.FROM_MIDDLE)
                    {
                        // Moves the base up to where 0 lies on the scale: YMinValue -50, YMaxValue
                        // 50 and YLength 400 put 0 at 200 pixels up.
                        series.Beginy -= (int)series.GetRelativeHeight_P(0, larger);
                    }
                }
            }
            draw.IsDrawSerins = setting.IsShow_Ins;
            return true;
        }
        #endregion

        #region 菜单和按钮
        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    OpenLog(dlg.FileName);
                }
            }
        }

        private void menuFileSaveAs_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                if (file != null)
                {
                    // Offers the open log's file name as the default.
                    dlg.FileName = System.IO.Path.GetFileName(file.Filename);
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    SaveLogAs(dlg.FileName);
                }
            }
        }

        //打印预览和打印都画报表图像
        private void menuFilePrtView_Click(object sender, EventArgs e)
        {
            // Kept in reportImage because PrintPage draws it; preview and print each build it
            // again from the current state.
            reportImage = GetReportImage();
            if (reportImage != null)
            {
                printPreviewDialog1.ShowDialog(this);
            }
        }

        private void menuFilePrt_Click(object sender, EventArgs e)
        {
            reportImage = GetReportImage();
            if (reportImage != null && printDialog1.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // Mono 的打印预览把 PrintController 换成预览用的且不还原, 打印前换回真正打印的
                    printDocument1.PrintController = new StandardPrintController();
                    // PrintPage draws the whole report on one page.
                    printDocument1.Print();
                }
                catch (Exception ex)
                {
                    err.HandleError(cd.GetSpecInfo("ID_004") + ": " + ex.Message, Level.Excep);
                }
            }
        }

        //报表缩放到页边距之内
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle m = e.MarginBounds;
            // The smaller ratio fits the whole report inside the margins, e.g. margins 700 by 1000
            // and an image 1000 by 1600 give min(0.7, 0.625) = 0.625; a smaller image is scaled up
            // the same way.
            float scale = Math.Min((float)m.Width / reportImage.Width, (float)m.Height / reportImage.Height);
            e.Graphics.DrawImage(reportImage, m.X, m.Y, reportImage.Width * scale, reportImage.Height * scale);
        }

        private void menuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void menuDataExportTxt_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = cd.EXPORTDATA_TXT;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ExportTxt(dlg.FileName);
                }
            }
        }

        //Excel 和 WPS：File 自己打开保存对话框
        private void menuDataExportXls_Click(object sender, EventArgs e)
        {
            try
            {
                if (file == null)
                {
                    err.HandleError(cd.GetSpecInfo("ID_007"), Level.Warning);
                }
                else if (sender == menuDataExportWps)
                {
                    file.WriteWps(cd.EXPORTDATA_XLS, listView1);
                }
                else
                {
                    file.WriteXls(cd.EXPORTDATA_XLS, listView1);
                }
            }
            catch (Exception ex)
            {
                err.HandleError(cd.GetSpecInfo("ID_003") + ": " + ex.Message, Level.Excep);
            }
        }

        private void menuToolShowSet_Click(object sender, EventArgs e)
        {
            // ShowSet takes the record count for its row range; 0 when no log is open.
            using (ShowSet dlg = new ShowSet(cd, file == null ? 0 : file.ListData.Count))
            {
                // Starts the dialog from the current selection, which is null before any settings.
                dlg.IniCheckStatus(showSel);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ApplyShowSet(dlg);
                }
            }
        }

        private void menuLngItem_Click(object sender, EventArgs e)
        {
            // The item text is the language name, as SetText built the items.
            SwitchLanguage(((ToolStripMenuItem)sender).Text);
        }

        private void menuGraphCurve_Click(object sender, EventArgs e)
        {
            DrawChart(ChartType.curve);
        }

        private void menuGraphTip_Click(object sender, EventArgs e)
        {
            DrawChart(ChartType.tip);
        }

        private void menuGraphSavePic_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null)
            {
                err.HandleError(cd.GetSpecInfo("ID_009"), Level.Warning);
                return;
            }
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = "bmp";
                dlg.Filter = "BMP|*.bmp";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    SaveChartPicture(dlg.FileName);
                }
            }
        }

        private void menuHelpIns_Click(object sender, EventArgs e)
        {
            try
            {
                // Passed as an object by reference, as OpenFile takes it.
                object path = cd.EXE_PATH + "\\" + cd.INS_PATH;
                new File(cd).OpenFile(ref path);
            }
            catch (Exception ex)
            {
                err.HandleError(cd.GetSpecInfo("ID_001") + ": " + ex.Message, Level.Excep);
            }
        }

        private void menuHelpAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show(cd.MAIN_TITlE + "\n" + cd.DEV_VERSION + "\n" + cd.COM_NAME_CHN + "\n" + cd.COM_NAME_EN
                + "\n" + cd.COPYRIGHT, cd.MENU_HELP_ABOUT, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnChkAll_Click(object sender, EventArgs e)
        {
            // Check all and Clear all share this handler; the sender decides which.
            CheckAll(sender == btnChkAll);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ShowData();
        }
        #endregion

        //释放资源
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components only when disposing, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFilePrtView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFilePrt = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataExportTxt = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataExportXls = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataExportWps = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTool = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolShowSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToolLng = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGraphCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGraphTip = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGraphSavePic = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpIns = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnChkAll = new System.Windows.Forms.Button();
            this.btnChkClrAll = new System.Windows.Forms.Button();
            this.chkFilter = new System.Windows.Forms.CheckBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabData = new System.Windows.Forms.TabPage();
            this.listView1 = new System.Windows.Forms.ListView();
            this.tabChartData = new System.Windows.Forms.TabPage();
            this.listView2 = new System.Windows.Forms.ListView();
            this.tabGraph = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblRecords = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblAverFlow = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblAverEfr = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblMax = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblMin = new System.Windows.Forms.ToolStripStatusLabel();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.menuStrip1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabData.SuspendLayout();
            this.tabChartData.SuspendLayout();
            this.tabGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuData,
            this.menuTool,
            this.menuGraph,
            this.menuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileOpen,
            this.menuFileSaveAs,
            new System.Windows.Forms.ToolStripSeparator(),
            this.menuFilePrtView,
            this.menuFilePrt,
            new System.Windows.Forms.ToolStripSeparator(),
            this.menuFileExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Text = "File";
            this.menuFileOpen.Name = "menuFileOpen";
            this.menuFileOpen.Text = "Open";
            this.menuFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
            this.menuFileSaveAs.Name = "menuFileSaveAs";
            this.menuFileSaveAs.Text = "Save as";
            this.menuFileSaveAs.Click += new System.EventHandler(this.menuFileSaveAs_Click);
            this.menuFilePrtView.Name = "menuFilePrtView";
            this.menuFilePrtView.Text = "Print preview";
            this.menuFilePrtView.Click += new System.EventHandler(this.menuFilePrtView_Click);
            this.menuFilePrt.Name = "menuFilePrt";
            this.menuFilePrt.Text = "Print";
            this.menuFilePrt.Click += new System.EventHandler(this.menuFilePrt_Click);
            this.menuFileExit.Name = "menuFileExit";
            this.menuFileExit.Text = "Exit";
            this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
            // 
            // menuData
            // 
            this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDataExportTxt,
            this.menuDataExportXls,
            this.menuDataExportWps});
            this.menuData.Name = "menuData";
            this.menuData.Text = "Data";
            this.menuDataExportTxt.Name = "menuDataExportTxt";
            this.menuDataExportTxt.Text = "Export text";
            this.menuDataExportTxt.Click += new System.EventHandler(this.menuDataExportTxt_Click);
            this.menuDataExportXls.Name = "menuDataExportXls";
            this.menuDataExportXls.Text = "Export Excel";
            this.menuDataExportXls.Click += new System.EventHandler(this.menuDataExportXls_Click);
            this.menuDataExportWps.Name = "menuDataExportWps";
            this.menuDataExportWps.Text = "Export WPS";
            this.menuDataExportWps.Click += new System.EventHandler(this.menuDataExportXls_Click);
            // 
            // menuTool
            // 
            this.menuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuToolShowSet,
            this.menuToolLng});
            this.menuTool.Name = "menuTool";
            this.menuTool.Text = "Tools";
            this.menuToolShowSet.Name = "menuToolShowSet";
            this.menuToolShowSet.Text = "Display settings";
            this.menuToolShowSet.Click += new System.EventHandler(this.menuToolShowSet_Click);
            this.menuToolLng.Name = "menuToolLng";
            this.menuToolLng.Text = "Language";
            // 
            // menuGraph
            // 
            this.menuGraph.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGraphCurve,
            this.menuGraphTip,
            this.menuGraphSavePic});
            this.menuGraph.Name = "menuGraph";
            this.menuGraph.Text = "Graph";
            this.menuGraphCurve.Name = "menuGraphCurve";
            this.menuGraphCurve.Text = "Curve";
            this.menuGraphCurve.Click += new System.EventHandler(this.menuGraphCurve_Click);
            this.menuGraphTip.Name = "menuGraphTip";
            this.menuGraphTip.Text = "Tip";
            this.menuGraphTip.Click += new System.EventHandler(this.menuGraphTip_Click);
            this.menuGraphSavePic.Name = "menuGraphSavePic";
            this.menuGraphSavePic.Text = "Save picture";
            this.menuGraphSavePic.Click += new System.EventHandler(this.menuGraphSavePic_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpIns,
            this.menuHelpAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Text = "Help";
            this.menuHelpIns.Name = "menuHelpIns";
            this.menuHelpIns.Text = "Instruction";
            this.menuHelpIns.Click += new System.EventHandler(this.menuHelpIns_Click);
            this.menuHelpAbout.Name = "menuHelpAbout";
            this.menuHelpAbout.Text = "About";
            this.menuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
            // 
            // flowLayoutPanel1: 全选、全清和抽样条件
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnChkAll);
            this.flowLayoutPanel1.Controls.Add(this.btnChkClrAll);
            this.flowLayoutPanel1.Controls.Add(this.chkFilter);
            this.flowLayoutPanel1.Controls.Add(this.lblInterval);
            this.flowLayoutPanel1.Controls.Add(this.numInterval);
            this.flowLayoutPanel1.Controls.Add(this.cmbUnit);
            this.flowLayoutPanel1.Controls.Add(this.btnRefresh);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1000, 32);
            this.flowLayoutPanel1.TabIndex = 1;
            this.btnChkAll.AutoSize = true;
            this.btnChkAll.Name = "btnChkAll";
            this.btnChkAll.Text = "Check all";
            this.btnChkAll.Click += new System.EventHandler(this.btnChkAll_Click);
            this.btnChkClrAll.AutoSize = true;
            this.btnChkClrAll.Name = "btnChkClrAll";
            this.btnChkClrAll.Text = "Clear all";
            this.btnChkClrAll.Click += new System.EventHandler(this.btnChkAll_Click);
            this.chkFilter.AutoSize = true;
            this.chkFilter.Margin = new System.Windows.Forms.Padding(20, 6, 3, 0);
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.Text = "Sample";
            this.lblInterval.AutoSize = true;
            this.lblInterval.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Text = "Interval";
            this.numInterval.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numInterval.Name = "numInterval";
            this.numInterval.Size = new System.Drawing.Size(60, 21);
            this.numInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.Items.AddRange(new object[] { "Y", "M", "W", "D", "H", "MIN", "S" });
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(80, 20);
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabData);
            this.tabControl1.Controls.Add(this.tabChartData);
            this.tabControl1.Controls.Add(this.tabGraph);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 56);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1000, 622);
            this.tabControl1.TabIndex = 2;
            this.tabData.Controls.Add(this.listView1);
            this.tabData.Name = "tabData";
            this.tabData.Text = "Data";
            this.tabChartData.Controls.Add(this.listView2);
            this.tabChartData.Name = "tabChartData";
            this.tabChartData.Text = "Chart data";
            this.tabGraph.Controls.Add(this.pictureBox1);
            this.tabGraph.Name = "tabGraph";
            this.tabGraph.Text = "Chart";
            // 
            // listView1: 记录
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Name = "listView1";
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // listView2: 图形数据
            // 
            this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.Name = "listView2";
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // pictureBox1: 图形
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // statusStrip1: 统计
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblRecords,
            this.lblTime,
            this.lblAverFlow,
            this.lblAverEfr,
            this.lblMax,
            this.lblMin});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 3;
            this.lblRecords.Name = "lblRecords";
            this.lblTime.Name = "lblTime";
            this.lblAverFlow.Name = "lblAverFlow";
            this.lblAverEfr.Name = "lblAverEfr";
            this.lblMax.Name = "lblMax";
            this.lblMin.Name = "lblMin";
            // 
            // printDocument1, printPreviewDialog1, printDialog1: 报表
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(800, 600);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printDialog1.Document = this.printDocument1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabData.ResumeLayout(false);
            this.tabChartData.ResumeLayout(false);
            this.tabGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        /// <summary>
        /// The internal controls are reachable from the test assembly named in InternalsVisibleTo.
        /// </summary>
        internal ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuFileOpen;
        private ToolStripMenuItem menuFileSaveAs;
        private ToolStripMenuItem menuFilePrtView;
        private ToolStripMenuItem menuFilePrt;
        private ToolStripMenuItem menuFileExit;
        private ToolStripMenuItem menuData;
        private ToolStripMenuItem menuDataExportTxt;
        private ToolStripMenuItem menuDataExportXls;
        private ToolStripMenuItem menuDataExportWps;
        private ToolStripMenuItem menuTool;
        private ToolStripMenuItem menuToolShowSet;
        internal ToolStripMenuItem menuToolLng;
        private ToolStripMenuItem menuGraph;
        private ToolStripMenuItem menuGraphCurve;
        private ToolStripMenuItem menuGraphTip;
        private ToolStripMenuItem menuGraphSavePic;
        private ToolStripMenuItem menuHelp;
        private ToolStripMenuItem menuHelpIns;
        private ToolStripMenuItem menuHelpAbout;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnChkAll;
        private Button btnChkClrAll;
        internal CheckBox chkFilter;
        private Label lblInterval;
        internal NumericUpDown numInterval;
        internal ComboBox cmbUnit;
        private Button btnRefresh;
        private TabControl tabControl1;
        private TabPage tabData;
        internal ListView listView1;
        private TabPage tabChartData;
        internal ListView listView2;
        private TabPage tabGraph;
        internal PictureBox pictureBox1;
        private StatusStrip statusStrip1;
        internal ToolStripStatusLabel lblRecords;
        internal ToolStripStatusLabel lblTime;
        internal ToolStripStatusLabel lblAverFlow;
        private ToolStripStatusLabel lblAverEfr;
        internal ToolStripStatusLabel lblMax;
        private ToolStripStatusLabel lblMin;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private PrintDialog printDialog1;
    }
}
