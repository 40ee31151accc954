using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace DataFlowAnalyse.Tests
{
    public class ErrorHandleTests
    {
        [Fact]
        public void WriteLogCreatesTheLogThenAppendsTimeLevelAndMessage()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dfa-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                ErrorHandle eh = new ErrorHandle(Path.Combine(dir, "log.txt"));
                // Timestamps keep whole seconds only, so the window reaches 2 s back and 1 s ahead
                // to allow for truncation.
                DateTime before = DateTime.Now.AddSeconds(-2);
                // WriteLog returns false when the line was written and true when it failed.
                Assert.False(eh.WriteLog("first", Level.Info));
                Assert.False(eh.WriteLog("second", Level.Excep));
                DateTime after = DateTime.Now.AddSeconds(1);

                string[] lines = System.IO.File.ReadAllLines(Path.Combine(dir, "log.txt"));
                Assert.Equal(2, lines.Length);
                // The first 19 characters are the timestamp, then two spaces, the level name, two
                // spaces and the message; Level.Excep is written as "Exception".
                Assert.Equal("  Info  first", lines[0].Substring(19));
                Assert.Equal("  Exception  second", lines[1].Substring(19));
                foreach (string line in lines)
                {
                    DateTime t = DateTime.ParseExact(line.Substring(0, 19), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    Assert.InRange(t, before, after);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void WriteLogReturnsTrueWhenTheLogCannotBeWritten()
        {
            // The directory is never created, so the write must fail.
            string path = Path.Combine(Path.GetTempPath(), "dfa-missing-" + Guid.NewGuid().ToString("N"), "log.txt");
            Assert.True(new ErrorHandle(path).WriteLog("lost", Level.Error));
        }
    }
}
