/*
 * Drives the main window the way its menu handlers do. Each test starts from a fresh Form1 that
 * has opened a six-record log written to a temp file, then checks the list, sampling, charts,
 * report image or language switch. Col finds a field's column by key, so expectations don't depend
 * on column order, and Has scans a bitmap for a colour. Labels, limits and texts come from
 * form.cd, the window's config, rather than fixed strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DataFlowAnalyse.Tests
{
    /// <summary>
    /// The main window's jobs, called as its menu handlers call them after their dialogs.
    /// </summary>
    [Collection("Config files")]
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Unique per test instance; Dispose deletes it after the form is disposed.
        /// </summary>
        private readonly string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
        private readonly Form1 form = new Form1();
        /// <summary>
        /// Ten above the configured FLOW up limit, so the limit test holds whatever the ini sets.
        /// </summary>
        private float overLimit;

        public Form1Tests()
        {
            // Six records 30 s apart from 10:00:00; record 3 has FLOW above its up limit.
            overLimit = form.cd.UD_DATA_FLOW.upvalue + 10;
            string text = "";
            float[] flow = { 10, 11, overLimit, 12, 13, 14 };
            for (int i = 0; i < flow.Length; i++)
            {
                // Record i falls at minute i/2 and second 00 or 30, so the times run 10:00:00,
                // 10:00:30, 10:01:00 … 10:02:30. POS and EPOS rise with each record while NEG and
                // ENEG stay 0.
                text += "2024-05-01 10:0" + (i / 2) + ":" + (i % 2 == 0 ? "00" : "30") + "\r\nSYS:Normal\r\nUP:12.3,DN:11.2,Q:99\r\n"
                    + "FLOW: " + flow[i] + " m3/h\r\nEFR: 2 m3/h\r\nPOS: " + (100 + 10 * i) + " m3\r\nNEG: 0 m3\r\n"
                    + "EPOS: " + (10 + i) + " m3\r\nENEG: 0 m3\r\n\r\n";
            }
            System.IO.File.WriteAllText(log, text);
            form.OpenLog(log);
        }

        public void Dispose()
        {
            form.Dispose();
            System.IO.File.Delete(log);
        }

        private int Col(string key)
        {
            return StaticMethod.GetIndexByKeyName(form.listView1, key, form.cd);
        }

        // True when a pixel of the colour lies in rows top..bottom-1, left of x = right.
        private static bool Has(Bitmap img, Func<Color, bool> match, int top, int bottom, int right)
        {
            // Bounds are clamped to the image, so a band may run past its edges.
            for (int y = Math.Max(top, 0); y < Math.Min(bottom, img.Height); y++)
                for (int x = 0; x < Math.Min(right, img.Width); x++)
                    if (match(img.GetPixel(x, y)))
                        return true;
            return false;
        }

        [Fact]
        public void OpenLogListsRecordsUnitsStatisticsAndLimitColours()
        {
            Assert.True(form.cd.UD_DATA_FLOW.upvalue > 0);
            // The units row comes first, so record index 2, the over-limit one, is item 3.
            Assert.Equal(7, form.listView1.Items.Count);
            int flow = Col("DATA_FLOW");
            Assert.Equal(form.cd.DATA_FLOW + "(m3/h)", form.listView1.Columns[flow].Text);
            Assert.Equal("m3/h", form.listView1.Items[0].SubItems[flow].Text);
            Assert.Equal(overLimit.ToString(), form.listView1.Items[3].SubItems[flow].Text);
            Assert.Equal(Color.Red.ToArgb(), form.listView1.Items[3].SubItems[flow].BackColor.ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), form.listView1.Items[2].SubItems[flow].BackColor.ToArgb());
            Assert.Equal(form.cd.MAIN_SHOW_RECORDS + ": 6", form.lblRecords.Text);
            // 10:00:00 to 10:02:30 is 150 s.
            Assert.Equal(form.cd.MAIN_SHOW_CONTINUE_TIME + ": 0h2m30s", form.lblTime.Text);
            // The largest FLOW belongs to the over-limit record at 10:01:00.
            Assert.Contains("2024-05-01 10:01:00", form.lblMax.Text);
        }

        [Fact]
        public void ShowSetChoosesColumnsAndRowRange()
        {
            ShowSet set = new ShowSet(form.cd, 6);
            set.SetResult = new List<ITEM> { new ITEM { name = "DATA_TIME" }, new ITEM { name = "DATA_FLOW", isSel = true } };
            set.TimeInvalid = true;
            // Picks records 1 to 2, counted from 0 with both included. After the units row, item 1
            // holds FLOW 11 and item 2 holds the over-limit value.
            set.NofBegin = 1;
            set.NofEnd = 2;
            form.ApplyShowSet(set);
            set.Dispose();
            Assert.Equal(3, form.listView1.Columns.Count);
            Assert.Equal(3, form.listView1.Items.Count);
            Assert.Equal("11", form.listView1.Items[1].SubItems[Col("DATA_FLOW")].Text);
            Assert.Equal(overLimit.ToString(), form.listView1.Items[2].SubItems[Col("DATA_FLOW")].Text);
        }

        [Fact]
        public void SamplingKeepsTheRecordBeforeEachStep()
        {
            form.chkFilter.Checked = true;
            form.numInterval.Value = 1;
            form.cmbUnit.SelectedIndex = (int)ConditionType.minute;
            // Each one-minute step from 10:00:00 keeps the record just before it: 10:00:30 before
            // 10:01:00 and 10:01:30 before 10:02:00. With the units row, that makes three items.
            form.ShowData();
            Assert.Equal(3, form.listView1.Items.Count);
            Assert.Equal("2024-05-01 10:00:30", form.listView1.Items[1].SubItems[Col("DATA_TIME")].Text);
            Assert.Equal("2024-05-01 10:01:30", form.listView1.Items[2].SubItems[Col("DATA_TIME")].Text);
        }

        [Theory]
        [InlineData(ChartType.curve)]
        [InlineData(ChartType.tip)]
        public void ChartHoldsTheCheckedRowsAndIsDrawn(ChartType type)
        {
            // Unchecks record index 1. The chart copy then holds the units row and five records,
            // and the third chart row reads 3 in its second cell.
            form.listView1.Items[2].Checked = false;
            form.DrawChart(type);
            Assert.Equal(6, form.listView2.Items.Count);
            Assert.Equal("3", form.listView2.Items[2].SubItems[1].Text);
            Bitmap img = (Bitmap)form.pictureBox1.Image;
            // FLOW, the fourth numeric field, is drawn dark orange inside the plot (left of the legend).
            int orange = Color.DarkOrange.ToArgb();
            Assert.True(Has(img, c => c.ToArgb() == orange, 0, img.Height, img.Width - form.draw.ExportImage.RightDistance));
        }

        [Fact]
        public void ChartWithoutTimeColumnKeepsUnitsUnderTheirValues()
        {
            ShowSet set = new ShowSet(form.cd, 6);
            set.SetResult = new List<ITEM> { new ITEM { name = "DATA_FLOW", isSel = true } };
            set.TimeInvalid = true;
            // NofEnd 5 keeps all six records, and the time column is not selected.
            set.NofEnd = 5;
            form.ApplyShowSet(set);
            set.Dispose();
            form.DrawChart(ChartType.curve);
            // Number column, then FLOW: its unit stands above its values.
            Assert.Equal(3, form.listView2.Columns.Count);
            Assert.Equal("m3/h", form.listView2.Items[0].SubItems[2].Text);
            Assert.Equal("10", form.listView2.Items[1].SubItems[2].Text);
        }

        [Fact]
        public void ChartDataSkipsFieldsWithoutAColumnAndKeepsUnitsUnderTheirValues()
        {
            ShowSet set = new ShowSet(form.cd, 6);
            set.SetResult = new List<ITEM> { new ITEM { name = "DATA_TIME", isSel = true }, new ITEM { name = "DATA_FLOW", isSel = true } };
            set.TimeInvalid = true;
            set.NofEnd = 5;
            form.ApplyShowSet(set);
            set.Dispose();
            // EFR is hidden, so it has no column to copy.
            ChartSetting setting = new ChartSetting();
            // The X axis is time, so this copy gets a time column, which the numbered-X copy below
            // lacks.
            setting.IsNumberX = false;
            setting.SelItems.Add(new ItemOption { ItemName = "DATA_EFR" });
            setting.SelItems.Add(new ItemOption { ItemName = "DATA_FLOW" });
            ListView chart = new ListView();
            // Only FLOW is copied; its unit fills the first chart row above the first record's
            // value of 10.
            StaticMethod.copyData(form.listView1, ref chart, setting, form.cd);
            Assert.Equal(4, chart.Columns.Count);
            Assert.Equal("m3/h", chart.Items[0].SubItems[3].Text);
            Assert.Equal("10", chart.Items[1].SubItems[3].Text);
            // The overload that takes the names: numbered X has no time column.
            setting.IsNumberX = true;
            chart = new ListView();
            StaticMethod.copyData(form.listView1, ref chart, setting, new List<string> { "DATA_FLOW" }, form.cd);
            Assert.Equal(3, chart.Columns.Count);
            Assert.Equal("m3/h", chart.Items[0].SubItems[2].Text);
            Assert.Equal("10", chart.Items[1].SubItems[2].Text);
        }

        [Fact]
        public void ShowSetRestoresTheRunningTimeChoice()
        {
            using (ShowSet set = new ShowSet(form.cd, 6))
            {
                // An ITEM left unselected must leave the chkTIM box clear.
                set.IniCheckStatus(new List<ITEM> { new ITEM { name = "DATA_TIM" } });
                Assert.False(((CheckBox)set.Controls.Find("chkTIM", true)[0]).Checked);
            }
        }

        [Fact]
        public void ReportImageHoldsTableAndFooter()
        {
            // Drawing the report fills form.draw, whose positions the checks below read.
            Bitmap img = form.GetReportImage();
            DataDraw draw = form.draw;
            // Column titles, units row, six records.
            Assert.Equal(8, draw.TabChart.TableValue.Count);
            Assert.Equal(form.cd.CHART_PRT_NOTE + ": " + form.cd.CHART_NOTE_DEFAULT, draw.PrtText.Note);
            // Ink is any pixel that is neither transparent nor white.
            Func<Color, bool> ink = c => c.A > 0 && c.ToArgb() != Color.White.ToArgb();
            // The band from ExportImage.LASTPOINT.Y down to one FixedHeight above
            // TabChart.LASTPOINT.Y must hold ink, and so must everything below the table.
            Assert.True(Has(img, ink, draw.ExportImage.LASTPOINT.Y, draw.TabChart.LASTPOINT.Y - draw.TabChart.FixedHeight, img.Width));
            Assert.True(Has(img, ink, draw.TabChart.LASTPOINT.Y, img.Height, img.Width));
        }

        [Fact]
        public void LanguageSwitchSetsTheOtherLanguagesTexts()
        {
            string ini = Path.Combine(form.cd.EXE_PATH, "Config", form.cd.CONFIG_FILE_NAME);
            // The ini's bytes are saved here and written back in finally, so whatever the switch
            // writes there does not carry into later tests.
            byte[] saved = System.IO.File.ReadAllBytes(ini);
            string title = form.Text;
            // Needs a second language in ALLLNG; with only one, other is null and the switch call
            // throws.
            ONELNG other = form.cd.ALLLNG.Find(l => l.LNGID != form.cd.LNGID);
            try
            {
                form.SwitchLanguage(other.LNGNAME);
                Assert.Equal(other.LNGID, form.cd.LNGID);
                // The title must change and match the new language's MAIN_TITlE, so the texts are
                // reloaded as well as the LNGID.
                Assert.NotEqual(title, form.Text);
                Assert.Equal(form.cd.MAIN_TITlE, form.Text);
                Assert.Equal(form.cd.MENU_FILE, form.menuFile.Text);
                Assert.StartsWith(form.cd.DATA_FLOW, form.listView1.Columns[Col("DATA_FLOW")].Text);
            }
            finally
            {
                System.IO.File.WriteAllBytes(ini, saved);
            }
        }
    }
}
