/*
 * Checks StaticMethod's standalone helpers with table-driven cases. They cover encoding detection
 * from a file's first bytes, float comparison at a scale, Y-axis range, step and origin, time
 * arithmetic by unit, and duration and number text. Only the encoding test uses the disk, through
 * a temp file it deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace DataFlowAnalyse.Tests
{
    public class StaticMethodTests
    {
        /// <summary>
        /// UTF-16 big-endian, UTF-16 little-endian and UTF-8 byte order marks give their encodings.
        /// Plain text, or a lone first byte of the UTF-8 mark, falls back to the default passed in.
        /// </summary>
        [Theory]
        [InlineData(new byte[] { 0xFE, 0xFF, 0x00, 0x41 }, 1201)]
        [InlineData(new byte[] { 0xFF, 0xFE }, 1200)]
        [InlineData(new byte[] { 0xEF, 0xBB, 0xBF, 0x41 }, 65001)]
        [InlineData(new byte[] { 0x41, 0x42, 0x43, 0x44 }, 20127)]
        [InlineData(new byte[] { 0xEF }, 20127)]
        public void GetEncodingFollowsTheByteOrderMarkElseTheDefault(byte[] head, int codePage)
        {
            string path = Path.GetTempFileName();
            try
            {
                System.IO.File.WriteAllBytes(path, head);
                Assert.Equal(codePage, StaticMethod.GetEncoding(path, Encoding.ASCII).CodePage);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Theory]
        [InlineData(2.5f, 2.25f, 1, 0)]
        [InlineData(2.5f, 2.25f, 10, 1)]
        [InlineData(2.25f, 2.5f, 10, -1)]
        public void ComparefloatComparesAtTheGivenScale(float v1, float v2, int large, int expected)
        {
            // Values are scaled by large before comparing: at 1, 2.5 and 2.25 count as equal, and
            // at 10 the tenths tell them apart.
            Assert.Equal(expected, StaticMethod.Comparefloat(v1, v2, large));
        }

        [Fact]
        public void GetYMaxMinFindsTheExtremesAndKeepsThemOnEmptyInput()
        {
            float max = 0, min = 0;
            StaticMethod.GetYMax_MinValue(ref max, ref min, new List<float> { 3, -1, 7, 2 });
            Assert.Equal(7f, max);
            Assert.Equal(-1f, min);

            // The ref values carry over from the first call, so empty input must leave 7 and -1 as
            // they are.
            StaticMethod.GetYMax_MinValue(ref max, ref min, new List<float>());
            Assert.Equal(7f, max);
            Assert.Equal(-1f, min);
        }

        [Fact]
        public void GetYMaxMinByIntervalTakesTheChangesOverEachWindow()
        {
            // Windows of 4 over 10 values: 0..4 (+10), 4..8 (+4) and the clamped 8..9 (-2); the
            // raw values (100 and up) are not changes and must stay out of the range.
            float max = 0, min = 0;
            List<float> y = new List<float> { 100, 101, 103, 104, 110, 111, 112, 113, 114, 112 };
            StaticMethod.GetYMax_MinValue(ref max, ref min, y, 4);
            Assert.Equal(10f, max);
            Assert.Equal(-2f, min);
        }

        [Theory]
        [InlineData(0f, 50f, 5, 10f)]
        [InlineData(5f, 5f, 5, 0.5f)]
        [InlineData(0f, 0f, 5, 0.1f)]
        public void ComputeYIntervalSplitsTheRangeOrGivesAFlatSeriesAStep(float min, float max, int split, float expected)
        {
            // 0 to 50 in 5 splits gives steps of 10. A flat series gets 0.5 at 5 and 0.1 at 0
            // rather than a zero step.
            Assert.Equal(expected, StaticMethod.ComputeYInterval(min, max, split), 4);
        }

        [Theory]
        [InlineData(3f, 3f, -1f)]
        [InlineData(1f, 3f, 1f)]
        public void ComputeYminLowersOnlyAFlatSeriesByHalfTheSplits(float min, float max, float expected)
        {
            // With interval 2 and 5 splits, a flat 3 drops by 5/2 rounded down to 2, times 2,
            // giving -1. A range that is not flat keeps its min.
            Assert.Equal(expected, StaticMethod.ComputeYmin(min, max, 2f, 5), 4);
        }

        [Theory]
        [InlineData(0.5f, 1000)]
        [InlineData(-5f, 100)]
        [InlineData(10f, 10)]
        [InlineData(500f, 1)]
        public void GetLargerSizeFollowsTheMagnitude(float ymax, int expected)
        {
            // Smaller values get bigger multipliers: 0.5 gives 1000, -5 gives 100, 10 gives 10 and
            // 500 gives 1.
            Assert.Equal(expected, StaticMethod.GetLargerSize(ymax));
        }

        [Theory]
        [InlineData(ConditionType.year, "2022-01-31 10:00:00")]
        [InlineData(ConditionType.month, "2020-03-31 10:00:00")]
        [InlineData(ConditionType.week, "2020-02-14 10:00:00")]
        [InlineData(ConditionType.day, "2020-02-02 10:00:00")]
        [InlineData(ConditionType.hour, "2020-01-31 12:00:00")]
        [InlineData(ConditionType.minute, "2020-01-31 10:02:00")]
        [InlineData(ConditionType.seond, "2020-01-31 10:00:02")]
        [InlineData((ConditionType)99, "2020-01-31 10:00:00")]
        public void TimeAddAccordingUnitAddsTwoOfTheUnit(ConditionType unit, string expected)
        {
            // Starts from Jan 31, so the day and week cases cross into February; an unknown unit
            // returns the time unchanged.
            DateTime t = StaticMethod.TimeAddAccordingUnit(new DateTime(2020, 1, 31, 10, 0, 0), 2, unit);
            Assert.Equal(expected, t.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        [Theory]
        [InlineData(3725, "1h2m5s")]
        [InlineData(90000, "25h0m0s")]
        public void SecondsToOtherGivesHoursMinutesSeconds(int seconds, string expected)
        {
            // Hours are not folded into days: 90000 s is 25h0m0s.
            Assert.Equal(expected, StaticMethod.SecondsToOther(seconds));
        }

        [Theory]
        [InlineData("12", true)]
        [InlineData("3.5", true)]
        [InlineData("12.", true)]
        [InlineData(".5", false)]
        [InlineData("-1", false)]
        [InlineData("1e5", false)]
        [InlineData("1.2.3", false)]
        public void IsNumberAcceptsUnsignedDecimalsOnly(string text, bool expected)
        {
            // Digits with an optional dot and decimals pass, even with a trailing dot. A leading
            // dot, a sign, an exponent or a second dot fail.
            Assert.Equal(expected, StaticMethod.isNumber(text));
        }
    }
}
