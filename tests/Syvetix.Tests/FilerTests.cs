using System;
using System.IO;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// The e-file wizard's old path: FileBuilder and the creators.
    /// </summary>
    public class FilerTests
    {
        public static string Data(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", file);
        }

        public static string NewDataDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "syvetix-" + Guid.NewGuid().ToString("N"));
            GeneralProperties.GSCDataDirectory = dir;
            return dir;
        }

        [Fact]
        public void J15_EEO1SurveyIsBuiltThroughFileBuilder()
        {
            NewDataDirectory();
            FilingInfo fi = new FilingInfo { SpecGroup = new SpecGroup("EEO", "EEO-1", "US"), InputXML = Data("eeo-payroll.xml"), ActualCompanyName = "The Keystone Widgets Inc.", RepDate = new DateTime(2025, 12, 31) };
            new StandAloneFiler.FileBuilder(fi).Build((ticks, total) => { });

            Assert.Equal(0, fi.ErrorCount);
            Assert.Equal(fi.OutputDirectory + "EEO Survey for The Keystone Widgets Inc.txt", fi.OutputFile.Replace("\\", "/").Replace("//", "/"));
            string record = File.ReadAllText(fi.OutputFile);
            // Company K123, status 1 (single establishment), unit, name with its leading "THE" moved to the end.
            Assert.StartsWith("K1231" + "1234567" + "KEYSTONE WIDGETS INC THE".PadRight(35), record);
            Assert.True(File.Exists(fi.OutputDirectory + "fi.dat"));
        }
    }
}
