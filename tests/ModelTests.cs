/*
 * Checks Main's design panel: composing hypotheses from keypad and variable tokens, the rules
 * enforced while composing, and adding, editing and deleting hypotheses and models. It also covers
 * the manual restriction mode, validation of prior settings and restarting. Each test first loads
 * the ThreeGroups data through UseDataFile, which fills the variable list used by Compose.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Biems.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ComposingWithKeypadAndVariablesFollowsTheDesignRules()
        {
            Gui.Run(main =>
            {
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");
                ListBox lHyps = Gui.Find<ListBox>(main, "lBoxHyps");

                Gui.Compose(main, "μ(1,1)", ">", "μ(2,1)");
                Assert.Equal("μ(1,1) > μ(2,1)", Gui.Text(main, "tBoxHypDesign"));
                // Once a relation is present, a second '>' is refused with an error and the digit
                // keys are disabled.
                Gui.Compose(main, ">");
                Assert.Equal("Already contains a constraint.", Gui.Text(main, "lblDesignError"));
                Assert.False(Gui.Find<Button>(main, "btPadOne").Enabled);

                // Deleting the last entry removes the whole token μ(2,1), not a single character.
                Gui.Click(main, "btDeleteLastHypEntry");
                Assert.Equal("μ(1,1) >", Gui.Text(main, "tBoxHypDesign"));
                // Digits and the point join without spaces into 2.5, while operators and variables
                // are separated by spaces.
                Gui.Compose(main, "μ(3,1)", "+", "2", ".", "5");
                Assert.Equal("μ(1,1) > μ(3,1) + 2.5", Gui.Text(main, "tBoxHypDesign"));
                Gui.Click(main, "btAddDesignHyp");
                Assert.Equal(new[] { "μ(1,1) > μ(3,1) + 2.5" }, lHyps.Items.Cast<string>());
                Assert.Equal("", Gui.Text(main, "tBoxHypDesign"));

                // Edit moves the selected hypothesis out of the list and back into the design box.
                // Once the list is empty, btDefineAsModel turns off.
                lHyps.SelectedIndex = 0;
                Gui.Click(main, "btEditHyp");
                Assert.Empty(lHyps.Items);
                Assert.Equal("μ(1,1) > μ(3,1) + 2.5", Gui.Text(main, "tBoxHypDesign"));
                Gui.Click(main, "btAddDesignHyp");
                lHyps.SelectedIndex = 0;
                Gui.Click(main, "btDeleteHyp");
                Assert.Empty(lHyps.Items);
                Assert.False(Gui.Find<Button>(main, "btDefineAsModel").Enabled);
            });
        }

        [Fact]
        public void ModelsAreDefinedEditedAndDeleted()
        {
            Gui.Run(main =>
            {
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");
                ListBox lModels = Gui.Find<ListBox>(main, "listboxModels");

                // Two calls give two models, the first holding both hypotheses.
                Gui.DefineModel(main, new[] { "μ(1,1)", ">", "μ(2,1)" }, new[] { "μ(2,1)", "=", "μ(3,1)" });
                Gui.DefineModel(main, new[] { "μ(1,1)", "<", "μ(2,1)" });
                Assert.Equal(new[] { "Model 1", "Model 2" }, lModels.Items.Cast<string>());
                Assert.True(Gui.Find<Button>(main, "btGenDefPrior").Enabled);

                // Editing Model 1 removes it and restores its two hypotheses. Defining again
                // appends it after Model 2, still named Model 1.
                lModels.SelectedIndex = 0;
                Gui.Click(main, "btEditModel");
                Assert.Equal(new[] { "Model 2" }, lModels.Items.Cast<string>());
                Assert.Equal(new[] { "μ(1,1) > μ(2,1)", "μ(2,1) = μ(3,1)" }, Gui.Find<ListBox>(main, "lBoxHyps").Items.Cast<string>());
                Gui.Click(main, "btDefineAsModel");
                Assert.Equal(new[] { "Model 2", "Model 1" }, lModels.Items.Cast<string>());

                // Index 0 is deleted twice because each deletion shifts the remaining model up;
                // with no models left, btGenDefPrior turns off.
                lModels.SelectedIndex = 0;
                Gui.Click(main, "btDeleteModel");
                lModels.SelectedIndex = 0;
                Gui.Click(main, "btDeleteModel");
                Assert.Empty(lModels.Items);
                Assert.False(Gui.Find<Button>(main, "btGenDefPrior").Enabled);
            });
        }

        [Fact]
        public void PriorSettingsRefuseAThirdRestrictionVariableAndBadNumbers()
        {
            Gui.Run(main =>
            {
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");
                Gui.DefineModel(main, new[] { "μ(1,1)", ">", "μ(2,1)" });

                // Choosing the manual prior switches to restriction mode, where the '>' key is
                // disabled after a variable.
                Gui.Find<RadioButton>(main, "radioManualPrior").Checked = true;
                Assert.True(Gui.Find<CheckBox>(main, "chkInputRestrictionMode").Checked);
                Assert.Equal("Specify Restrictions", Gui.Text(main, "grBoxDesignHyp"));
                Gui.Compose(main, "μ(1,1)");
                Assert.False(Gui.Find<Button>(main, "btPadRight").Enabled);
                // The third variable is refused, and the text keeps the '+' typed before it.
                Gui.Compose(main, "=", "μ(2,1)", "+", "μ(3,1)");
                Assert.Equal("Cannot have more than two variables in a restriction.", Gui.Text(main, "lblDesignError"));
                Assert.Equal("μ(1,1) = μ(2,1) +", Gui.Text(main, "tBoxHypDesign"));

                Gui.Find<RadioButton>(main, "radioManuallyScale").Checked = true;
                Gui.Type(main, "tboxManuallyScale", "2");
                Gui.Type(main, "tboxSampleSize", "many");
                // Answer is queued before the click because the error box is modal. The
                // unparseable field turns red, the valid one white, and the state does not
                // advance.
                Gui.Answer("Fill input fields correctly", "OK");
                Gui.Click(main, "btGenDefPrior");
                Assert.Equal(Color.Red, Gui.Find<TextBox>(main, "tboxSampleSize").BackColor);
                Assert.Equal(Color.White, Gui.Find<TextBox>(main, "tboxManuallyScale").BackColor);
                Assert.Equal(Main.GuiState.VarsGenerated, main.CurrentState);
            });
        }

        [Fact]
        public void StepBackReturnsToTheStartAndClearsTheModels()
        {
            Gui.Run(main =>
            {
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");
                Gui.DefineModel(main, new[] { "μ(1,1)", ">", "μ(2,1)" });

                // Restart clears the models, and loading the same data again does not bring them
                // back.
                Gui.Click(main, "btRestart");
                Assert.Equal(Main.GuiState.Start, main.CurrentState);
                Assert.Empty(Gui.Find<ListBox>(main, "listboxModels").Items);
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");
                Assert.Empty(Gui.Find<ListBox>(main, "listboxModels").Items);

                // Disposing an already disposed control does nothing, so Run's later Dispose of
                // this Main is harmless.
                Gui.Click(main, "btExit");
                Assert.True(main.IsDisposed);
            });
        }
    }
}
