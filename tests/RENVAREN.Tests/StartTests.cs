using System.Diagnostics;
using System.IO;
using Xunit;

namespace RENVAREN.Tests
{
    /// <summary>The program's start (006): the licence check refuses on this machine, shows why and exits with its code.</summary>
    public class StartTests
    {
        [Fact]
        public void StartShowsTheLicenceRefusalAndExitsWithItsCode()
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), "RENVAREN.Editor.exe");
            using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
            {
                // The refusal is a message box captioned with the product name; once it shows, OK (Return) dismisses it.
                using (Process ok = Process.Start(new ProcessStartInfo("xdotool",
                    "search --sync --onlyvisible --name ^Editor$ windowfocus --sync key Return") { UseShellExecute = false }))
                    ok.WaitForExit(60000);
                Assert.True(program.WaitForExit(60000));
                Assert.Equal(88, program.ExitCode);
            }
        }
    }
}
