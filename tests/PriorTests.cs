using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Biems.Tests
{
    public class PriorTests
    {
        static readonly string[] Greater = { "μ(1,1)", ">", "μ(2,1)" };

        [Fact]
        public void GeneratingTheDefaultPriorWritesTheModelRowsAndShowsThePrior()
        {
            Gui.Run(main =>
            {
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");
                Gui.DefineModel(main, new[] { "2", "*", "μ(1,1)", "+", "1", ">", "μ(2,1)", "-", "3" });
                Gui.DefineModel(main, new[] { "μ(1,1)", "=", "μ(2,1)" });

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
                    Gui.Click(f, "btOk");
                });
                Gui.Click(main, "btGenDefPrior");

                Assert.Equal(Main.GuiState.PriorsGenerated, main.CurrentState);
                Assert.True(Gui.Find<CheckBox>(main, "chkStep3").Checked);
                foreach (string lDir in new[] { "BIEMS_cecpp", "BIEMS_calcBF" })
                {
                    Assert.Equal(new[] { "2\t-1\t0\t-4" }, File.ReadAllLines(Path.Combine(lDir, "models_inequalities.txt")));
                    Assert.Equal(new[] { "1\t-1\t0\t0" }, File.ReadAllLines(Path.Combine(lDir, "models_equalities.txt")));
                }
                string[] lInput = File.ReadAllLines(Path.Combine("BIEMS_cecpp", "input_BIEMScecpp.txt"));
                Assert.Equal("\t\t\t1\t0\t0\t60\t-1", lInput[1]);
                Assert.Equal("\t\t\t2\t-1\t-1", lInput[10]);
                Assert.Equal(new[] { "\t\t\t1\t0", "\t\t\t0\t1" }, lInput.Skip(13).Take(2));
                Assert.Equal("\t\t\t20000 \t30\t-1", lInput.Last());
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
    }
}
