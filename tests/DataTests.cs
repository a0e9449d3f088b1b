using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Biems.Tests
{
    /// <summary>
    /// Each test drives the data step through Gui.Run, starting in a fresh working directory with a
    /// newly shown Main.
    /// </summary>
    public class DataTests
    {
        [Fact]
        public void UsingADataFileCopiesItAndGoesToTheVariables()
        {
            Gui.Run(main =>
            {
                // ThreeGroups gives 3 groups of 20 lines, each holding one value and a group
                // number. With one DV and no EV or TEV, that is why 60 values, 3 groups and three
                // μ names are expected.
                Gui.UseDataFile(main, Gui.ThreeGroups(), "1", "0", "0");

                Assert.Equal(Main.GuiState.VarsGenerated, main.CurrentState);
                Assert.Equal("60", Gui.Text(main, "tBoxValues"));
                Assert.Equal("3", Gui.Text(main, "tBoxGroups"));
                Assert.Equal(new[] { "μ(1,1)", "μ(2,1)", "μ(3,1)" }, main.VarList);
                // Both helper folders must get their own full copy of the file.
                Assert.Equal(60, File.ReadAllLines(Path.Combine("BIEMS_cecpp", "data.txt")).Length);
                Assert.Equal(60, File.ReadAllLines(Path.Combine("BIEMS_calcBF", "data.txt")).Length);
            });
        }

        [Fact]
        public void ADataFileThatDoesNotMatchTheCountsIsRefusedOnTheForm()
        {
            Gui.Run(main =>
            {
                File.WriteAllLines("mydata.txt", Gui.ThreeGroups());
                Gui.When("ChooseForm", f => Gui.Click(f, "btUseFile"));
                Gui.When("FileUseForm", f =>
                {
                    Gui.Type(f, "txtFile", Path.GetFullPath("mydata.txt"));
                    Gui.Type(f, "txtDV", "1");
                    Gui.Type(f, "txtCov", "1");
                    // One DV plus one EV adds to 2, but each line holds only one value besides the
                    // group number, so the counts are refused first.
                    Gui.Click(f, "btOk");
                    Assert.Equal("DV + EV + DV * TEV = 1 should hold.", Gui.Text(f, "lblStatus"));
                    // DV 0 with EV 1 adds to 1, so only the minimum on DV is left to report.
                    Gui.Type(f, "txtDV", "0");
                    Gui.Click(f, "btOk");
                    Assert.Equal("DV should at least be 1.", Gui.Text(f, "lblStatus"));
                    // The new line has three fields while the others have two, so the file no
                    // longer matches any counts.
                    File.AppendAllLines("mydata.txt", new[] { "1.5\t2.5\t3" });
                    Gui.Type(f, "txtDV", "1");
                    Gui.Type(f, "txtCov", "0");
                    Gui.Click(f, "btOk");
                    Assert.Equal("Not all lines hold 2 values.", Gui.Text(f, "lblStatus"));
                    // Every refusal keeps the form open. Only Cancel closes it.
                    Assert.True(f.Visible);
                    Gui.Click(f, "btCancel");
                });
                Gui.Click(main, "btData");

                Assert.Equal(Main.GuiState.Start, main.CurrentState);
                // A cancelled form must leave the state at Start and copy no data.
                Assert.False(File.Exists(Path.Combine("BIEMS_cecpp", "data.txt")));
            });
        }

        [Fact]
        public void CharacteristicsOfGeneratedDataMustMatchBeforeTheVariablesAreListed()
        {
            Gui.Run(main =>
            {
                Generate(main, "2", "2", "1", f => { });
                Assert.Equal(Main.GuiState.DataGenerated, main.CurrentState);
                Assert.Equal("Total is matching.", Gui.Text(main, "lblDataStatus"));

                // Changing the EV count after generation must block listing the variables until
                // the counts match again.
                Gui.Type(main, "tBoxCov", "2");
                Assert.Equal("Total is not matching.", Gui.Text(main, "lblDataStatus"));
                Assert.False(Gui.Find<Button>(main, "btGenVars").Enabled);
                // A non-number gives its own message and a red box rather than the mismatch
                // message.
                Gui.Type(main, "tBoxDV", "x");
                Assert.Equal("Not all valid numbers.", Gui.Text(main, "lblDataStatus"));
                Assert.Equal(Color.Red, Gui.Find<TextBox>(main, "tBoxDV").BackColor);
                Gui.Type(main, "tBoxDV", "2");
                Gui.Type(main, "tBoxCov", "1");
                Assert.Equal("Total is matching.", Gui.Text(main, "lblDataStatus"));

                Gui.Click(main, "btGenVars");
                // The list box shows all μ before the α, while VarList keeps, per second index,
                // the μ followed by the α. Both orders are pinned here.
                Assert.Equal(new[] { "μ(1,1)", "μ(2,1)", "μ(1,2)", "μ(2,2)", "α(1,1)", "α(1,2)" },
                    Gui.Find<ListBox>(main, "lBoxVars").Items.Cast<string>());
                Assert.Equal(new[] { "μ(1,1)", "μ(2,1)", "α(1,1)", "μ(1,2)", "μ(2,2)", "α(1,2)" }, main.VarList);
                // The standardize grid has one row per DV and EV, with no row for the group
                // number.
                Assert.Equal(new[] { "DV1", "DV2", "EV1" },
                    Gui.Find<DataGridView>(main, "dgvStandardize").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            });
        }

        [Fact]
        public void GeneratedDataFollowTheSettingsAndReachMain()
        {
            Gui.Run(main =>
            {
                Generate(main, "2", "3", "1", f =>
                {
                    TableLayoutPanel lMeans = (TableLayoutPanel)Gui.Find<TabPage>(f, "tpGrMeans").Controls[0];
                    lMeans.GetControlFromPosition(1, 2).Text = "10";
                    Gui.Find<CheckBox>(f, "chkGenerateExact").Checked = true;
                });

                // 30 values come from the form's default group sizes for three groups.
                Assert.Equal("30", Gui.Text(main, "tBoxValues"));
                Assert.Equal("2", Gui.Text(main, "tBoxDV"));
                Assert.Equal("1", Gui.Text(main, "tBoxCov"));
                Assert.Equal("Total is matching.", Gui.Text(main, "lblDataStatus"));
                string[][] lRows = File.ReadAllLines(Path.Combine("BIEMS_calcBF", "data.txt"))
                    .Select(l => l.Split('\t')).ToArray();
                Assert.Equal(30, lRows.Length);
                // Each line holds 2 DV values, 1 EV value and the group number.
                Assert.All(lRows, r => Assert.Equal(4, r.Length));
                double lMean = lRows.Where(r => r[3] == "2").Average(r => double.Parse(r[0], System.Globalization.CultureInfo.InvariantCulture));
                // With exact generation and the other defaults, the group 2 average must be 10 to
                // six decimals.
                Assert.Equal(10, lMean, 6);
                Assert.True(File.Exists(Path.Combine("BIEMS_cecpp", "data.txt")));
            });
        }

        [Fact]
        public void BadSettingsAreRefusedAndAFailedRunReportsNoData()
        {
            Gui.Run(main =>
            {
                Gui.When("ChooseForm", f => Gui.Click(f, "btGenerate"));
                Gui.When("DataForm", f =>
                {
                    Gui.Type(f, "txtGroups", "0");
                    Gui.Click(f, "btUseSettings");
                    Assert.Equal("Groups should be higher than 0.", Gui.Text(f, "lblSettings"));
                    Assert.False(Gui.Find<TabControl>(f, "tbcGenerate").Visible);
                    Assert.False(Gui.Find<Button>(f, "btGenerate").Enabled);

                    Gui.Type(f, "txtGroups", "2");
                    Gui.Click(f, "btUseSettings");
                    Gui.Click(f, "btEditSettings");
                    Gui.Type(f, "txtISeed", "x");
                    Gui.Click(f, "btUseSettings");
                    Assert.Equal("Not all valid numbers.", Gui.Text(f, "lblSettings"));
                    Assert.False(Gui.Find<Button>(f, "btGenerate").Enabled);
                    Gui.Type(f, "txtISeed", "-1");
                    Gui.Click(f, "btUseSettings");

                    // A directory at the path of input.txt makes writing the file fail. Generate
                    // must stay usable afterwards.
                    Directory.CreateDirectory(Path.Combine("Data_Gen", "input.txt"));
                    Gui.Answer("Input.txt could not be written.", "OK");
                    Gui.Click(f, "btGenerate");
                    Assert.True(Gui.Find<Button>(f, "btGenerate").Enabled);
                    Directory.Delete(Path.Combine("Data_Gen", "input.txt"));

                    Gui.Click(f, "btGenerate");
                    Gui.WaitFor(() => Gui.Find<Button>(f, "btOk").Enabled);
                    // A non-number in the group distribution tab makes the next run fail. OK must
                    // then be disabled and the data label hidden.
                    Gui.Find<TabPage>(f, "tpGroupDistribution").Controls[0].Controls[0].Text = "x";
                    Gui.Click(f, "btGenerate");
                    Gui.WaitFor(() => Gui.Find<Button>(f, "btGenerate").Enabled);
                    Assert.False(Gui.Find<Button>(f, "btOk").Enabled);
                    Assert.False(Gui.Find<Label>(f, "lblData").Visible);
                    Gui.Click(f, "btCancel");
                });
                Gui.Click(main, "btData");

                Assert.Equal(Main.GuiState.Start, main.CurrentState);
                // The earlier run enabled OK, yet no data.txt may remain after the failed run and
                // Cancel.
                Assert.False(File.Exists(Path.Combine("Data_Gen", "data.txt")));
            });
        }

        /// <summary>"Select or Generate" -> generate -> DataForm: settings, tabs, Generate, OK.</summary>
        internal static void Generate(Main aMain, string aDv, string aGroups, string aEv, System.Action<Form> aTabs)
        {
            Gui.When("ChooseForm", f => Gui.Click(f, "btGenerate"));
            Gui.When("DataForm", f =>
            {
                Gui.Type(f, "txtDV", aDv);
                Gui.Type(f, "txtGroups", aGroups);
                Gui.Type(f, "txtExpVar", aEv);
                Gui.Click(f, "btUseSettings");
                aTabs(f);
                Gui.Click(f, "btGenerate");
                // WaitFor keeps the message loop going until the form enables OK.
                Gui.WaitFor(() => Gui.Find<Button>(f, "btOk").Enabled);
                Assert.Contains("Data generated.", Gui.Text(f, "rtbResults"));
                Gui.Click(f, "btOk");
            });
            // When only queues the steps. They run from the timer once this click opens the forms.
            Gui.Click(aMain, "btData");
        }
    }
}
