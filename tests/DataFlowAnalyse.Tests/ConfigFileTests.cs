using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DataFlowAnalyse.Tests
{
    /// <summary>
    /// Each test works on its own temporary copy of the Config folder: a ConfigFile built as the
    /// program builds it, then pointed at the copy (EXE_PATH) and read again.
    /// </summary>
    [Collection("Config files")]
    public class ConfigFileTests : IDisposable
    {
        /// <summary>
        /// Xunit builds a new instance for every test, so each test gets its own folder and no test
        /// sees another's writes.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "dfa-config-" + Guid.NewGuid().ToString("N"));

        public ConfigFileTests()
        {
            // The Config folder beside the tested assembly is only read; every write below goes to
            // the copy under dir.
            string[] files = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(ConfigFile).Assembly.Location), "Config"));
            Directory.CreateDirectory(Path.Combine(dir, "Config"));
            foreach (string f in files)
                System.IO.File.Copy(f, Path.Combine(dir, "Config", Path.GetFileName(f)));
        }

        public void Dispose()
        {
            // Recursive, because the folder still holds the copied ini files and anything a test
            // wrote.
            Directory.Delete(dir, true);
        }

        private string ConfigPath(string name)
        {
            return Path.Combine(dir, "Config", name);
        }

        private ConfigFile Load(out int result)
        {
            ConfigFile cd = new ConfigFile();
            // EXE_PATH must be set before ReadConfigFile, which reads the ini files under
            // EXE_PATH/Config.
            cd.EXE_PATH = dir;
            result = cd.ReadConfigFile();
            return cd;
        }

        [Fact]
        public void StartLoadsTheChineseLabelsAndBothLanguages()
        {
            // Without EXE_PATH or ReadConfigFile, a new ConfigFile already holds the Chinese
            // labels and both languages.
            ConfigFile cd = new ConfigFile();
            Assert.Equal("数据流量分析系统", cd.MAIN_TITlE);
            Assert.Equal("瞬时流量", cd.DATA_FLOW);
            Assert.Equal("中文", cd.CURRLNGNAME);
            Assert.Equal(new[] { "01", "02" }, cd.ALLLNG.Select(l => l.LNGID));
            Assert.Equal("正在加载数据", cd.GetSpecInfo("ID_006"));
        }

        [Fact]
        public void ChosenLanguageLoadsItsLabelsAndMessages()
        {
            int result;
            ConfigFile cd = Load(out result);
            // This only writes the copy's ini; the new labels appear only after the ReadConfigFile
            // call below.
            cd.WriteIniField("UseLngID", "LNGID", cd.GetLngIDFromName("English"));
            Assert.Equal(0, cd.ReadConfigFile());
            Assert.Equal("Data Flow Analysis System", cd.MAIN_TITlE);
            Assert.Equal("Flow rate", cd.DATA_FLOW);
            Assert.Equal("Loading data", cd.GetSpecInfo("ID_006"));
            Assert.Equal("English", cd.CURRLNGNAME);
            Assert.Equal(new[] { "Chinese", "English" }, cd.ALLLNG.Select(l => l.LNGNAME));
            Assert.Equal("01", cd.GetLngIDFromName("Chinese"));
            // An unknown name gives an empty string, not null or an exception.
            Assert.Equal("", cd.GetLngIDFromName("Klingon"));
        }

        [Fact]
        public void WrittenLimitsAreReadBackByAFreshConfigFile()
        {
            int result;
            ConfigFile cd = Load(out result);
            Assert.Equal(0, result);
            Assert.Equal(500f, cd.UD_DATA_FLOW.upvalue);
            Assert.Equal(10f, cd.UD_DATA_VEL.upvalue);

            UPDN flow = new UPDN();
            flow.upvalue = 80;
            flow.dnvalue = -5;
            cd.WriteUDValue("DATA_FLOW", flow);
            // A second key is written with the same value to show that one write leaves the other
            // keys alone; VEL keeps its 10.
            cd.WriteUDValue("DATA_T1", flow);

            // A fresh instance proves the values reached the file and are not just held in cd.
            ConfigFile fresh = Load(out result);
            Assert.Equal(0, result);
            Assert.Equal(80f, fresh.UD_DATA_FLOW.upvalue);
            Assert.Equal(-5f, fresh.UD_DATA_FLOW.dnvalue);
            Assert.Equal(-5f, fresh.UD_DATA_T1.dnvalue);
            Assert.Equal(10f, fresh.UD_DATA_VEL.upvalue);
        }

        [Fact]
        public void WriteConfigFileRoundTripsThroughReadConfigFileAndReadOther()
        {
            int result;
            ConfigFile cd = Load(out result);
            // A nonzero result means the value was written.
            Assert.NotEqual(0u, cd.WriteConfigFile("OTHER", "TIPMAXNUM", "5"));
            // Section and key are matched without regard to case, and a missing key reads as "".
            Assert.Equal("5", cd.ReadConfigFile("other", "tipmaxnum"));
            Assert.Equal("", cd.ReadConfigFile("OTHER", "NOSUCHKEY"));
            // TIPMAXNUM changes only when ReadOther reads it from the file.
            cd.ReadOther();
            Assert.Equal(5, cd.TIPMAXNUM);
            Assert.Equal("01", cd.ReadConfigFile("UseLngID", "LNGID"));
        }

        [Fact]
        public void ReadInfoStopsAtTheFirstGap()
        {
            int result;
            ConfigFile cd = Load(out result);
            // ID_003 is missing, so reading stops after ID_002 and ID_004 is never loaded,
            // although it is in the file.
            System.IO.File.WriteAllText(ConfigPath("_Info.ini"), "[01]\r\nID_001=a\r\nID_002=b\r\nID_004=d\r\n");
            cd.ReadInfo("01");
            Assert.Equal(2, cd.INFOLIST.Count);
            Assert.Equal("b", cd.GetSpecInfo("ID_002"));
            Assert.Equal("", cd.GetSpecInfo("ID_004"));
            Assert.Equal("", cd.GetSpecInfo("nope"));
        }

        [Fact]
        public void ReadConfigFileFailsWithoutUseLngID()
        {
            string path = ConfigPath("_Config.ini");
            // Only the section name changes, so the -1 comes from the missing [UseLngID] alone.
            System.IO.File.WriteAllText(path, System.IO.File.ReadAllText(path).Replace("[UseLngID]", "[Unused]"));
            int result;
            Load(out result);
            Assert.Equal(-1, result);
        }
    }
}
