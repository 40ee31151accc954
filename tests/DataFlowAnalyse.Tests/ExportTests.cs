using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Xunit;

namespace DataFlowAnalyse.Tests
{
    public class ExportTests
    {
        [Fact]
        public void WriteXlsAppendsEveryRecordBelowTheRowsOfAnExistingWorkbook()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            // 24 header columns, one for each Data field that WriteXls writes.
            string header = string.Join("\t", Enumerable.Range(1, 24).Select(i => "H" + i)) + "\r\n";
            // The existing workbook is tab-separated text; its header and row must survive the
            // append.
            System.IO.File.WriteAllText(path, header + Row("20-01-02 10:00:00", "W0"));
            File file = new File();
            // A window holding CRLF must come out quoted so that it stays one cell.
            file.ListData = new List<Data> { Record("20-01-02 10:01:00", "W1\r\nW2"), Record("20-01-02 10:02:00", "W3") };
            try
            {
                try
                {
                    file.WriteXls(path);
                }
                catch (Win32Exception)
                {
                    // Process.Start hands the written file to the shell, which Mono here refuses.
                }
                Assert.Equal(header + Row("20-01-02 10:00:00", "W0") + Row("20-01-02 10:01:00", "\"W1\r\nW2\"")
                    + Row("20-01-02 10:02:00", "W3"), System.IO.File.ReadAllText(path));
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void WriteXlsWithoutRecordsWritesNothing()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            // With no records the result is -1 and no file is created.
            Assert.Equal(-1, new File().WriteXls(path));
            Assert.False(System.IO.File.Exists(path));
        }

        [Fact]
        public void OpenFileOpensAnExistingFileAndFailsForAMissingOne()
        {
            string path = Path.GetTempFileName();
            try
            {
                object name = path;
                // An existing file must open without throwing; a missing one throws
                // FileNotFoundException.
                new File().OpenFile(ref name);
                object missing = path + ".missing";
                Assert.Throws<FileNotFoundException>(() => new File().OpenFile(ref missing));
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        // Field k of the record holds k from column 4 on, so the row shows the column order.
        private static string Row(string time, string window)
        {
            // Time, system and window, then 4 through 24: 24 tab-separated cells ending in CRLF.
            return time + "\tS\t" + window + "\t" + string.Join("\t", Enumerable.Range(4, 21)) + "\r\n";
        }

        private static Data Record(string time, string window)
        {
            // Each field holds its column number, so a wrong column order shows up in the row
            // text.
            return new Data
            {
                DATA_TIME = time, DATA_SYS = "S", DATA_CURWIND = window, DATA_SIGNAL_UP = "4",
                DATA_SIGNAL_DN = "5", DATA_SIGNAL_Q = "6", DATA_FLOW = "7", DATA_VEL = "8", DATA_NET = "9",
                DATA_POS = "10", DATA_NEG = "11", DATA_EFR = "12", DATA_ENET = "13", DATA_EPOS = "14",
                DATA_ENEG = "15", DATA_FVEL = "16", DATA_T1 = "17", DATA_T2 = "18", DATA_AI3 = "19",
                DATA_AI4 = "20", DATA_AI5 = "21", DATA_TIM = "22", DATA_TODAY = "23", DATA_ESN = "24"
            };
        }
    }
}
