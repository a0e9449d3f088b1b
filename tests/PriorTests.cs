/*
 * Runs the prior and Bayes-factor steps end to end with the helper programs copied into each
 * test's work directory. Each test checks both what the dialogs show and what the app writes into
 * BIEMS_cecpp and BIEMS_calcBF. Dialogs are answered by Gui.When steps queued before the click
 * that opens them, including steps queued inside a running step for dialogs that form opens.
 * Failure paths are forced by altering the work directory: a folder where an input file belongs, a
 * deleted program, or a rewritten output file.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Biems.Tests
{
    public class PriorTests
    {
        /// <summary>
        /// Single-hypothesis models shared by several tests: Greater agrees with the ThreeGroups
        /// data, where group 1's mean is about 3 above group 2's, and Smaller contradicts it.
        /// </summary>
        static readonly string[] Greater = { "μ(1,1)", ">", "μ(2,1)" };
        static readonly string[] Smaller = { "μ(1,1)", "<", "μ(2,1)" };

        [Fact]
        public void GeneratingTheDefaultPriorWritesTheModelRowsAndShowsThePrior()
        {
            Gui.Run(main =>
            {
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");
                // 2*μ(1,1) + 1 > μ(2,1) - 3 is stored with the constants moved right, as 2μ(1,1) -
                // μ(2,1) + 0μ(3,1) > -3 - 1. That gives the row 2, -1, 0, -4 checked below, and
                // the equality model gives 1, -1, 0, 0.
                Gui.DefineModel(main, new[] { "2", "*", "μ(1,1)", "+", "1", ">", "μ(2,1)", "-", "3" });
                Gui.DefineModel(main, new[] { "μ(1,1)", "=", "μ(2,1)" });

                // BusyForm is queued first because it appears before CecppForm and only the head
                // step is matched.
                Gui.When("BusyForm", f => Assert.EndsWith("Please wait", Gui.Text(f, "lblMessage")));
                Gui.When("CecppForm", f =>
                {
                    DataGridView lMeans = Gui.Find<DataGridView>(f, "dgvPMB");
                    Assert.Equal(3, lMeans.Columns.Count);
                    Assert.Equal("-4", lMeans[0, 0].Value);
                    Assert.Equal("-4", lMeans[1, 0].Value);
                    Assert.Equal(3, Gui.Find<DataGridView>(f, "dgvPCMB").Rows.Count);
                    Assert.Equal("1", Gui.Text(f, "lblSCV"));
                    Assert.Equal("3", Gui.Text(f, "lblTSS"));
                    Assert.Equal("2", Gui.Text(f, "lblNORFPM"));
                    Assert.Equal("0", Gui.Text(f, "lblNORFPV"));
                    Assert.Equal(2, Gui.Find<DataGridView>(f, "dgvRFPM").Rows.Count);
                    Assert.Equal("None", Gui.Find<DataGridView>(f, "dgvRFPV")[0, 0].Value);

                    // After two lines are appended to the output, the private reader runs again
                    // with false; it returns true and the note box then shows Warning:.
                    File.AppendAllLines(Path.Combine("BIEMS_cecpp", "output_CECPP.txt"), new[] { "Note:", "Warning:" });
                    Assert.True((bool)typeof(CecppForm).GetMethod("ReadCecppOutputFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { false }));
                    Assert.Equal("Warning:", Gui.Text(f, "grpboxNote"));
                    Gui.Click(f, "btOk");
                });
                Gui.Click(main, "btGenDefPrior");

                Assert.Equal(Main.GuiState.PriorsGenerated, main.CurrentState);
                Assert.True(Gui.Find<CheckBox>(main, "chkStep3").Checked);
                // Both helper folders receive identical model files.
                foreach (string lDir in new[] { "BIEMS_cecpp", "BIEMS_calcBF" })
                {
                    Assert.Equal(new[] { "2\t-1\t0\t-4" }, File.ReadAllLines(Path.Combine(lDir, "models_inequalities.txt")));
                    Assert.Equal(new[] { "1\t-1\t0\t0" }, File.ReadAllLines(Path.Combine(lDir, "models_equalities.txt")));
                }
                // The input file is checked at fixed line positions, so adding or removing a line
                // before them shifts these asserts.
                string[] lInput = File.ReadAllLines(Path.Combine("BIEMS_cecpp", "input_BIEMScecpp.txt"));
                Assert.Equal("\t\t\t1\t0\t0\t60\t-1", lInput[1]);
                Assert.Equal("\t\t\t2\t-1\t-1", lInput[10]);
                Assert.Equal(new[] { "\t\t\t1\t0", "\t\t\t0\t1" }, lInput.Skip(13).Take(2));
                Assert.Equal("\t\t\t20000 \t30\t-1", lInput.Last());
            });
        }

        [Fact]
        public void AFailedRunLetsTheUserTryAgainAndShowsNoOldPrior()
        {
            Gui.Run(main =>
            {
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");
                Gui.DefineModel(main, new[] { "μ(1,1)", ">", "2", "+", "3" });
                // A folder with the input file's name makes writing that file fail.
                // models_inequalities.txt is still written, showing the models go out first;
                // μ(1,1) > 2 + 3 becomes 1, 0, 0, 5.
                Directory.CreateDirectory(Path.Combine("BIEMS_cecpp", "input_BIEMScecpp.txt"));

                Gui.Answer("input_BIEMScecpp.txt could not be written.", "OK");
                Gui.Click(main, "btGenDefPrior");

                Assert.Equal(new[] { "1\t0\t0\t5" }, File.ReadAllLines(Path.Combine("BIEMS_cecpp", "models_inequalities.txt")));
                // After the failure Busy is off, so removing the folder and clicking again
                // succeeds.
                Assert.False(main.Busy);
                Assert.Equal(Main.GuiState.PriorsFailedGenerating, main.CurrentState);
                Directory.Delete(Path.Combine("BIEMS_cecpp", "input_BIEMScecpp.txt"));
                Gui.When("CecppForm", f => Gui.Click(f, "btOk"));
                Gui.Click(main, "btGenDefPrior");
                Assert.Equal(Main.GuiState.PriorsGenerated, main.CurrentState);

                Gui.Click(main, "btRestart");
                // With the copied program deleted, the app shows a different message and lands in
                // the same failed state.
                File.Delete(Path.Combine("BIEMS_cecpp", "biems_cecpp.exe"));
                Gui.Answer("biems_cecpp.exe doesn't exist.", "OK");
                Gui.Click(main, "btGenDefPrior");
                Assert.Equal(Main.GuiState.PriorsFailedGenerating, main.CurrentState);
                Assert.False(main.Busy);
            });
        }

        [Fact]
        public void ConflictingManualRestrictionsAreRefused()
        {
            Gui.Run(main =>
            {
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");
                Gui.DefineModel(main, Greater);
                Gui.Find<RadioButton>(main, "radioManualPrior").Checked = true;
                // μ(1,1) = μ(2,1) and μ(1,1) = μ(2,1) + 1 cannot both hold. The restriction matrix
                // rows 1, -1, 0, 0 and 1, -1, 0, 1 are still written, and the prior button stays
                // enabled for a retry.
                Gui.Compose(main, "μ(1,1)", "=", "μ(2,1)");
                Gui.Click(main, "btAddDesignHyp");
                Gui.Compose(main, "μ(1,1)", "=", "μ(2,1)", "+", "1");
                Gui.Click(main, "btAddDesignHyp");

                Gui.Answer("Conflicting restrictions for CECPP." + Environment.NewLine + "Adjust restrictions manually.", "OK");
                Gui.Click(main, "btGenDefPrior");

                Assert.Equal(new[] { "1\t-1\t0\t0", "1\t-1\t0\t1" }, File.ReadAllLines(Path.Combine("BIEMS_cecpp", "restriction_matrix.txt")));
                Assert.Equal(Main.GuiState.PriorsFailedGenerating, main.CurrentState);
                Assert.False(Gui.Find<CheckBox>(main, "chkStep3").Checked);
                Assert.True(Gui.Find<Button>(main, "btGenDefPrior").Enabled);
                Assert.False(main.Busy);
            });
        }

        [Fact]
        public void EditedPriorMeansAreWrittenBackAndBadCellsKeepTheirValue()
        {
            Gui.Run(main =>
            {
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");
                Gui.DefineModel(main, Greater);
                Gui.When("CecppForm", f => Gui.Click(f, "btOk"));
                Gui.Click(main, "btGenDefPrior");
                // The second means cell is read before editing, to show later that the invalid
                // edit kept it. The row read afterwards is split with RemoveEmptyEntries, so its
                // indexes count only non-empty fields.
                string lOriginal = File.ReadAllLines(Path.Combine("BIEMS_cecpp", "output_CECPP.txt"))[1].Split('\t')[2];

                Gui.When("CecppForm", f =>
                {
                    DataGridView lMeans = Gui.Find<DataGridView>(f, "dgvPMB");
                    lMeans[0, 0].Value = "1.5";
                    lMeans[1, 0].Value = "abc";
                    // A parseable value is coloured LightGreen and abc is coloured Crimson.
                    Assert.Equal(Color.LightGreen, lMeans[0, 0].Style.BackColor);
                    Assert.Equal(Color.Crimson, lMeans[1, 0].Style.BackColor);
                    // This Answer is queued inside the step before btOk, because OK opens the
                    // confirmation box modally and the timer started for this step answers it.
                    Gui.Answer("There are changes. Use these as input?", "Yes");
                    Gui.Click(f, "btOk");
                });
                // Reopening the form and answering Yes writes 1.5 back, while the cell holding abc
                // keeps its previous value.
                Gui.Click(main, "btViewDefaultPrior");

                string[] lMeansRow = File.ReadAllLines(Path.Combine("BIEMS_cecpp", "output_CECPP.txt"))[1].Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal("1.5", lMeansRow[0]);
                Assert.Equal(lOriginal, lMeansRow[1]);
                Assert.Equal(Main.GuiState.PriorsGenerated, main.CurrentState);
            });
        }

        [Fact]
        public void BayesFactorsFavourTheTrueOrderAndStayWhenTheFormIsReopened()
        {
            Gui.Run(main =>
            {
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");
                Gui.DefineModel(main, Greater);
                Gui.DefineModel(main, Smaller);
                Gui.When("CecppForm", f => Gui.Click(f, "btOk"));
                Gui.Click(main, "btGenDefPrior");

                // Filled inside the dialog step and compared after the form is reopened.
                double lBf1 = 0, lBf2 = 0;
                Gui.When("EvaluateForm", f =>
                {
                    Control lPanel = Gui.Find<FlowLayoutPanel>(f, "flowPanel");
                    Assert.Equal("Not yet evaluated.", Result(lPanel, 0));
                    Gui.Click(f, "btEvaluate");
                    // WaitFor pumps messages while the calculation runs. The caption returning to
                    // Calculate marks the end of the single run, and btPostModel stays off until
                    // every model is evaluated.
                    Gui.WaitFor(() => Gui.Text(f, "btEvaluate") == "Calculate");
                    Assert.StartsWith("Bayes factor of model M1 against model M0: BF(1,0) = ", Result(lPanel, 0));
                    Assert.Equal("Not yet evaluated.", Result(lPanel, 1));
                    Assert.False(Gui.Find<Button>(f, "btPostModel").Enabled);

                    Gui.Click(f, "btEvaluateAll");
                    Gui.WaitFor(() => Gui.Find<Button>(f, "btPostModel").Enabled);
                    lBf1 = Bf(Result(lPanel, 0));
                    lBf2 = Bf(Result(lPanel, 1));
                    // M1 (μ(1,1) > μ(2,1)) must come out around 2 and M2 near 0, matching group
                    // 1's higher mean.
                    Assert.InRange(lBf1, 1.8, 2.2);
                    Assert.InRange(lBf2, 0, 0.1);

                    // Nested steps for the details dialogs are queued before each opening click.
                    // The caption-based Click finds those buttons among the direct children of
                    // each model's panel.
                    Gui.When("EvaluateDetailsForm", d =>
                    {
                        Assert.Equal("Details of Model 1", d.Text);
                        Assert.Contains("BF(1,0)", Gui.Text(d, "tboxLines"));
                        Gui.Click(d, "btClose");
                    });
                    Gui.Click(lPanel.Controls[0], "Detailed output");
                    Gui.When("EvaluateDetailsForm", d =>
                    {
                        Assert.Equal(new[] { "μ(1,1) < μ(2,1)" }, Gui.Find<TextBox>(d, "tboxLines").Lines);
                        Gui.Click(d, "btClose");
                    });
                    Gui.Click(lPanel.Controls[1], "(In)equality constraints");

                    Gui.Click(f, "btPostModel");
                    // Expects three PMP lines: M0 plus the two models.
                    Assert.Equal(3, Gui.Find<TextBox>(f, "tboxPostModelProb").Lines.Count(l => l.StartsWith("PMP of Model M")));
                    Gui.Click(f, "btClose");
                });
                Gui.Click(main, "btEvaluateModels");
                Assert.True(Gui.Find<CheckBox>(main, "chkStep4").Checked);
                Assert.True(File.Exists(Path.Combine("BIEMS_calcBF", "output_BIEMS_M2.txt")));

                // The reopened form must show exactly the same Bayes factors and PMP text.
                Gui.When("EvaluateForm", f =>
                {
                    Control lPanel = Gui.Find<FlowLayoutPanel>(f, "flowPanel");
                    Assert.Equal(lBf1, Bf(Result(lPanel, 0)));
                    Assert.Equal(lBf2, Bf(Result(lPanel, 1)));
                    Assert.StartsWith("PMP of Model M0 = ", Gui.Text(f, "tboxPostModelProb"));
                    Gui.Click(f, "btClose");
                });
                Gui.Click(main, "btEvaluateModels");

                // Overwriting the second model's clean output with asterisks leaves the reopened
                // form with no PMP text and btPostModel disabled.
                File.WriteAllText(Path.Combine("BIEMS_calcBF", "output_clean_M2.txt"), "********");
                Gui.When("EvaluateForm", f =>
                {
                    Assert.False(Gui.Find<Button>(f, "btPostModel").Enabled);
                    Assert.Equal("", Gui.Text(f, "tboxPostModelProb"));
                    Gui.Click(f, "btClose");
                });
                Gui.Click(main, "btEvaluateModels");
            });
        }

        [Fact]
        public void StopEndsTheRunningCalculationBeforeTheButtonsComeBack()
        {
            Gui.Run(main =>
            {
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");
                Gui.DefineModel(main, Greater);
                // A large sample size keeps the calculation running long enough to be stopped.
                Gui.Type(main, "tboxSampleSize", "20000000");
                Gui.When("CecppForm", f => Gui.Click(f, "btOk"));
                Gui.Click(main, "btGenDefPrior");

                Gui.When("EvaluateForm", f =>
                {
                    Gui.Click(f, "btEvaluate");
                    // The calculation gets 1.5 s to start, and the second click stops it. The
                    // button stays disabled until the run has ended, and the stopped run leaves no
                    // output file behind.
                    System.Threading.Thread.Sleep(1500);
                    Gui.Click(f, "btEvaluate");
                    Assert.False(Gui.Find<Button>(f, "btEvaluate").Enabled);
                    Gui.WaitFor(() => Gui.Find<Button>(f, "btEvaluate").Enabled);
                    Assert.Equal("Calculating Bayes factor stopped.", Result(Gui.Find<FlowLayoutPanel>(f, "flowPanel"), 0));
                    Assert.False(File.Exists(Path.Combine("BIEMS_calcBF", "output_BIEMS.txt")));
                    Gui.Click(f, "btClose");
                });
                Gui.Click(main, "btEvaluateModels");
            });
        }

        static string Result(Control aPanel, int aModel)
        {
            // Returns the text of the first Label in the model's panel, counting models from 0.
            return aPanel.Controls[aModel].Controls.OfType<Label>().First().Text;
        }

        static double Bf(string aResult)
        {
            // Parses the number after the last "= " with invariant culture; for example, "BF(1,0)
            // = 1.95" gives 1.95.
            return double.Parse(aResult.Substring(aResult.LastIndexOf("= ") + 2), CultureInfo.InvariantCulture);
        }
    }
}
