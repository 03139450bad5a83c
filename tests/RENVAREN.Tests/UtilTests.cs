/*
 * Three tests cover exporting a DataTable as CSV with phase letters taken from the system, reading
 * a typed number the same way under a German culture, and an XmlIni settings file written under a
 * dotted key and read back from disk.
 */
using System;
using System.Data;
using System.IO;
using RENVAREN.Util;
using Xunit;

namespace RENVAREN.Tests
{
    /// <summary>Part 009: exporting a result table as text, and the settings file behind the program's options.</summary>
    public class UtilTests
    {
        [Fact]
        public void ResultTableExportsAsCsvWithThePhaseNamesOfTheSystem()
        {
            DataTable table = new DataTable("Results");
            table.Columns.Add("Node");
            table.Columns.Add("VA", typeof(double));
            table.Rows.Add("N1", 0.98);

            // With "RST" the column "VA" comes out as "VR", its phase letter renamed.
            string csv = DataToText.TableToText(table, TextFormat.CSV, "RST");

            Assert.Equal(" Node,VR" + Environment.NewLine + "N1,0.98" + Environment.NewLine, csv);
            // A phases string too short to rename with keeps the stored column names.
            Assert.StartsWith(" Node,VA", DataToText.TableToText(table, TextFormat.CSV, ""));
        }

        [Fact]
        public void TypedNumberReadsTheSameUnderACultureThatGroupsWithADot()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE uses a dot to group thousands, so a parse that followed the culture would read
            // "1.5" as 15.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal(1.5f, Extract.FloatValue("1.5 kW"));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void SettingsSavedUnderADottedPathReadBackFromTheFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The path has no extension; saving writes path + ".xml", which is the file read back
            // below.
            XmlIni ini = new XmlIni(path);
            ini.SaveSetting("Window.Left", "120");
            ini.Save();

            XmlIni reread = new XmlIni(path + ".xml");
            Assert.Equal("120", reread["Window.Left"]);
            // GetSettings("Window") returns the section, keyed by the parts after the dot.
            Assert.Equal("120", (string)reread.GetSettings("Window")["Left"]);
            // A key that is absent gives the default.
            Assert.Equal("dflt", reread.GetSetting("Window.Top", "dflt"));
            File.Delete(path + ".xml");
        }
    }
}
