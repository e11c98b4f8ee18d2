/*
 * Checks that ConstConfig and VarConfig read their shipped values, and that VarConfig.SaveValue
 * changes both the value read back and VarConfig.xml in the program's Config folder; the old trend
 * value is then saved back.
 */
using System.IO;
using System.Windows.Forms;
using JALMELIO.Business;
using Valneno.Xml;
using Xunit;

namespace JALMELIO.Tests
{
    /// <summary>The settings files beside the program.</summary>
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
    }
}
