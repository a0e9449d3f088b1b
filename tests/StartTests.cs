/*
 * Opens the main window through a test harness, checks its initial step-one state, then calls a
 * static startup check by reflection before and after deleting a helper executable.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Biems.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensAtStepOneAndAMissingHelperFailsTheCheck()
        {
            Gui.Run(main =>
            {
                Assert.Equal("BIEMS", main.Text);
                Assert.Equal(Main.GuiState.Start, main.CurrentState);
                Assert.False(Gui.Find<CheckBox>(main, "chkStep1").Checked);
                Assert.True(Gui.Find<Button>(main, "btData").Enabled);
                Assert.False(Gui.Find<Button>(main, "btGenVars").Enabled);

                System.Type lProgram = typeof(Main).Assembly.GetType("Biems.Program");
                Assert.True((bool)Gui.CallPrivate(null, lProgram, "CheckForFortranApps"));
                // The path is relative to the working directory, so the helper must already be
                // there for the earlier check to return true.
                File.Delete(Path.Combine("BIEMS_calcBF", "biems_calcbf.exe"));
                Assert.False((bool)Gui.CallPrivate(null, lProgram, "CheckForFortranApps"));
            });
        }
    }
}
