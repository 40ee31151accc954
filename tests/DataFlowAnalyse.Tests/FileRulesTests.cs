/*
 * Tests File's rules one by one: dropping records whose totals move the wrong way, sampling a list
 * at fixed steps, working out statistics, splitting raw lines into values and units, and writing
 * records or raw text to disk. Each test builds its input with Rec and T, so it sets only the
 * fields a rule reads, and each time is a second offset from one fixed start. xUnit makes a new
 * instance for each test, so each test gets its own temp directory, and Dispose deletes it with
 * its contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace DataFlowAnalyse.Tests
{
    /// <summary>
    /// File's rules that need no ConfigFile: the program makes the File with its ConfigFile, which
    /// none of these paths reads, so null stands in for it.
    /// </summary>
    public class FileRulesTests : IDisposable
    {
        /// <summary>
        /// Unique per instance, so the write tests never share a file.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "dfa-file-" + Guid.NewGuid().ToString("N"));

        public FileRulesTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        static File NewFile()
        {
            return new File((ConfigFile)null);
        }

        /// <summary>
        /// The totals default to "0", so a case sets only the totals it checks.
        /// </summary>
        static Data Rec(string time, string pos = "0", string epos = "0", string neg = "0", string eneg = "0")
        {
            return new Data { DATA_TIME = time, DATA_POS = pos, DATA_EPOS = epos, DATA_NEG = neg, DATA_ENEG = eneg };
        }

        /// <summary>
        /// Gives the yyyy-MM-dd HH:mm:ss text that records carry; for example, T(90) is 2020-01-01
        /// 10:01:30.
        /// </summary>
        static string T(int seconds)
        {
            return new DateTime(2020, 1, 1, 10, 0, 0).AddSeconds(seconds).ToString("yyyy-MM-dd HH:mm:ss");
        }

        [Fact]
        public void DeleteInvalidDataKeepsRecordsWhoseTotalsMoveTheRightWay()
        {
            File f = NewFile();
            f.ListData = new List<Data>
            {
                Rec("no time", "1", "1", "1", "1"),
                Rec(T(1), "10", "10", "5", "5"),
                Rec(T(2), "50", "10", "5", "5"),
                Rec(T(3), "12", "10", "5", "5"),   // POS fell
                Rec(T(4), "60", "9", "5", "5"),    // EPOS fell
                Rec(T(5), "60", "10", "6", "5"),   // NEG rose
                Rec(T(6), "60", "10", "5", "6"),   // ENEG rose
                Rec(T(7), "abc", "10", "5", "5"),  // no number
                Rec(T(8), "55", "11", "4", "4"),   // checked against T(2), not a rejected record
            };
            // Here a record stays when its time parses, its totals are numbers, POS and EPOS are
            // not below the last kept record and NEG and ENEG are not above it. T(8) passes
            // because 55 ≥ 50, 11 ≥ 10, 4 ≤ 5 and 4 ≤ 5.
            f.DeleteInvalidData();
            Assert.Equal(new[] { T(1), T(2), T(8) }, f.ListData.Select(d => d.DATA_TIME));
        }

        [Fact]
        public void FilterDataKeepsTheRecordBeforeEachStepUntilTheEnd()
        {
            // A record every 30 s; sampling starts at the first record at or after begin (0:30).
            List<Data> list = Enumerable.Range(0, 11).Select(i => Rec(T(i * 30))).ToList();
            // Records sit at T(0)..T(300) and sampling starts at T(30). The last record before
            // T(90) is T(60), and the last before T(150) is T(120), which is the end.
            List<Data> kept = NewFile().FilterData(1, ConditionType.minute, DateTime.Parse(T(10)), DateTime.Parse(T(120)), list);
            Assert.Equal(new[] { T(60), T(120) }, kept.Select(d => d.DATA_TIME));
        }

        [Fact]
        public void FilterDataGivesNullOrEmptyWhenThereIsNothingToSample()
        {
            File f = NewFile();
            List<Data> list = new List<Data> { Rec(T(0)), Rec(T(30)) };
            // An empty list gives null, as does a begin after the end, but a begin after every
            // record gives an empty list.
            Assert.Null(f.FilterData(1, ConditionType.minute, DateTime.Parse(T(0)), DateTime.Parse(T(60)), new List<Data>()));
            Assert.Null(f.FilterData(1, ConditionType.minute, DateTime.Parse(T(60)), DateTime.Parse(T(0)), list));
            Assert.Empty(f.FilterData(1, ConditionType.minute, DateTime.Parse(T(31)), DateTime.Parse(T(90)), list));
        }

        [Fact]
        public void GetShowDataWorksOutTheStatistics()
        {
            File f = NewFile();
            f.GetShowData(new List<Data>
            {
                new Data { DATA_TIME = T(10), DATA_FLOW = "4", DATA_EFR = "1" },
                new Data { DATA_TIME = T(0), DATA_FLOW = "6", DATA_EFR = "3" },
                new Data { DATA_TIME = T(40), DATA_FLOW = "2", DATA_EFR = "3" },
            });
            // The records are out of time order; 4+6+2 = 12 over three records averages 4.
            Assert.Equal(12f, f.Total_FLOW);
            Assert.Equal(4f, f.Ave_FLOW);
            Assert.Equal(6f, f.Max_FLOW);
            Assert.Equal(T(0), f.Max_FLOW_time);
            Assert.Equal(2f, f.Min_FLOW);
            Assert.Equal(T(40), f.Min_FLOW_time);
            Assert.Equal(7f, f.Total_EFR);
            Assert.Equal(7f / 3, f.Ave_EFR, 4);
            Assert.Equal(3f, f.Max_EFR);
            Assert.Equal(T(40), f.Max_EFR_time);   // a tie moves to the later record
            Assert.Equal(1f, f.Min_EFR);
            Assert.Equal(T(10), f.Min_EFR_time);
            // Begin and end are the earliest and latest times, not the first and last entries in
            // the list.
            Assert.Equal(T(0), f.IniBeginTime);
            Assert.Equal(T(40), f.IniEndTime);
            Assert.Equal(10, f.IniIntervalSeconds);
        }

        [Theory]
        [InlineData("UP:12.3,DN:11.2,Q:99", "12.3", "11.2", "99")]
        [InlineData("UP:-1,DN:+2,Q:75%", "-1", "+2", "75")]
        public void GetUPDNQSplitsTheSignalLine(string line, string up, string dn, string q)
        {
            string u = "", d = "", s = "";
            // Signs are kept and the percent sign after Q is dropped.
            NewFile().GetUPDNQ(line, ref u, ref d, ref s);
            Assert.Equal(new[] { up, dn, q }, new[] { u, d, s });
        }

        [Theory]
        [InlineData("12.5 m3/h", "12.5", "m3/h")]
        [InlineData("-1.2E+3m/s", "-1.2E+3", "m/s")]
        [InlineData("12.5", "12.5", "")]
        public void GetDataUnitSplitsTheNumberFromItsUnit(string text, string number, string unit)
        {
            string value = text;
            // The unit is returned and the ref argument is cut to the number. Signs and an
            // exponent stay with the number, the space before the unit goes, and text with no unit
            // comes back unchanged.
            Assert.Equal(unit, NewFile().GetDataUnit(ref value));
            Assert.Equal(number, value);
        }

        [Theory]
        [InlineData("FLOW", ":", "FLOW: 12.5 m3/h", "12.5 m3/h")]
        [InlineData("ESN", "=", "ESN=AB12", "AB12")]
        public void GetValueDropsTheLabelAndSeparator(string key, string sep, string line, string expected)
        {
            // The label, the separator and the space after it are removed; the units stay.
            Assert.Equal(expected, NewFile().GetValue(key, sep, line));
        }

        static Data FullRecord()
        {
            Data d = new Data();
            foreach (var field in typeof(Data).GetFields())
            {
                // Each field gets its own name without the five-character DATA_ prefix, so each
                // word in the output shows which field fills that column.
                field.SetValue(d, field.Name.Substring(5));
            }
            d.DATA_CURWIND = "W1\r\nW2";
            return d;
        }

        /// <summary>
        /// Fields are joined by single spaces. The two-line window value becomes W1 W2 right after
        /// SYS.
        /// </summary>
        const string FullLine = "TIME SYS W1 W2 SIGNAL_UP SIGNAL_DN SIGNAL_Q FLOW VEL NET POS NEG EFR ENET EPOS ENEG"
            + " FVEL T1 T2 AI3 AI4 AI5 TIM TODAY ESN";

        [Fact]
        public void GetLineDataPutsAllFieldsOnOneLineInColumnOrder()
        {
            Assert.Equal(FullLine, NewFile().GetLineData(FullRecord()));
            // A list row: its cells are joined the same way.
            Assert.Equal("1 W1 W2 12.5", NewFile().GetLineData(new System.Windows.Forms.ListViewItem(new[] { "1", "W1\r\nW2", "12.5" })));
        }

        [Fact]
        public void WriteTxtWritesALinePerRecordAndAppends()
        {
            File f = NewFile();
            f.ListData = new List<Data> { FullRecord(), Rec(T(0)) };
            string path = Path.Combine(dir, "data.txt");
            // Both calls return 0 and the second one appends, so the file holds both lines twice.
            Assert.Equal(0, f.WriteTxt(path));
            Assert.Equal(0, f.WriteTxt(path));
            string second = f.GetLineData(f.ListData[1]);
            Assert.Equal(new[] { FullLine, second, FullLine, second }, System.IO.File.ReadAllLines(path));
            // A directory that does not exist gives -1 instead of an exception.
            Assert.Equal(-1, f.WriteTxt(Path.Combine(dir, "missing", "data.txt")));
        }

        [Fact]
        public void WriteOrgTxtWritesTheRawTextAndAppends()
        {
            File f = NewFile();
            f.Orgdata = "2020-01-01 10:00:00\r\nFLOW: 1 m3/h\r\n";
            string path = Path.Combine(dir, "org.txt");
            Assert.Equal(0, f.WriteOrgTxt(path));
            Assert.Equal(0, f.WriteOrgTxt(path));
            // Each call adds the raw text plus a newline.
            string once = f.Orgdata + Environment.NewLine;
            Assert.Equal(once + once, System.IO.File.ReadAllText(path));
            Assert.Equal(-1, f.WriteOrgTxt(Path.Combine(dir, "missing", "org.txt")));
        }
    }
}
