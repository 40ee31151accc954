/*
 * Checks File.ReadOrgTxt, which reads a raw log into File.ListData records and File.DataUnit units
 * and returns a status code. One test writes a small log to a temp file and checks each parsed
 * field. The other passes a path that does not exist. The class is in the "Config files"
 * collection, so xUnit runs it one test at a time with Form1Tests, which rewrites the config ini.
 */
using System;
using System.IO;
using Xunit;

namespace DataFlowAnalyse.Tests
{
    [Collection("Config files")]
    public class FileReadTests
    {
        [Fact]
        public void ReadOrgTxtParsesRecordsFieldsAndUnits()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Blank lines split the blocks. The middle block has no time line, so it must not
                // start a record or overwrite the first record's FLOW of 12.5.
                System.IO.File.WriteAllText(path,
                    "2021-03-05 10:00:00\r\nSYS: OK\r\nUP:12.3,DN:11.2,Q:99\r\nFLOW: 12.5 m3/h\r\n" +
                    "TODAY 40 m3\r\nESN=A123\r\nWindow 1\r\n\r\n" +
                    "FLOW: 7 m3/h\r\n\r\n" +
                    "2021-03-05 10:01:00\r\nFLOW: 13 m3/h\r\n");
                File file = new File(new ConfigFile());
                Assert.Equal(0, file.ReadOrgTxt(path));

                Assert.Equal(2, file.ListData.Count);
                Data first = file.ListData[0];
                Assert.Equal("2021-03-05 10:00:00", first.DATA_TIME);
                Assert.Equal("OK", first.DATA_SYS);
                Assert.Equal("12.3", first.DATA_SIGNAL_UP);
                Assert.Equal("11.2", first.DATA_SIGNAL_DN);
                Assert.Equal("99", first.DATA_SIGNAL_Q);
                Assert.Equal("12.5", first.DATA_FLOW);
                Assert.Equal("40", first.DATA_TODAY);
                Assert.Equal("A123", first.DATA_ESN);
                // The unlabelled line is kept with its line break, and VEL, which is absent from
                // the text, reads as "0".
                Assert.Equal("Window 1\r\n", first.DATA_CURWIND);
                Assert.Equal("0", first.DATA_VEL);
                // Units land in the shared DataUnit, not in each record.
                Assert.Equal("m3/h", file.DataUnit.DATA_FLOW);
                Assert.Equal("m3", file.DataUnit.DATA_TODAY);
                Assert.Equal("2021-03-05 10:01:00", file.ListData[1].DATA_TIME);
                Assert.Equal("13", file.ListData[1].DATA_FLOW);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void ReadOrgTxtReturnsMinusOneForAMissingFile()
        {
            File file = new File(new ConfigFile());
            Assert.Equal(-1, file.ReadOrgTxt(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt")));
        }
    }
}
