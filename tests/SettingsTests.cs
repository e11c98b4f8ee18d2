using System.IO;
using System.Windows.Forms;
using JALMELIO.Business;
using Valneno.Xml;
using Xunit;

namespace JALMELIO.Tests
{
    /// <summary>The settings files, the strings and the database beside the program.</summary>
    public class SettingsTests
    {
        [Fact]
        public void ShippedSettingsAreReadAndASavedValueReachesTheFile()
        {
            Assert.False(bool.Parse(ConstConfig.GetValue("DoctorVersion")));
            Assert.Equal("English", VarConfig.GetValue("Language"));
            string old = VarConfig.GetValue("trend");
            VarConfig.SaveValue("trend", "False");
            Assert.Equal("False", VarConfig.GetValue("trend"));
            Assert.Contains("key=\"trend\" value=\"False\"", File.ReadAllText(Path.Combine(Application.StartupPath, "Config", "VarConfig.xml")));
            VarConfig.SaveValue("trend", old);
        }

        [Fact]
        public void StringsLoadFromTheResources()
        {
            Assert.Equal("should be between {0} and {1}", SBusiness.ERROR_SHOULD_BETWEEN);
        }

        [Fact]
        public void TheDatabaseIsOpenedInTheSdbsFolder()
        {
            Assert.Equal(System.Data.ConnectionState.Open, DataBaseConfig.GetInstance().Conn.State);
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "sdbs", "vc.db")));
        }
    }
}
