/*
 * Collects generator settings, builds editable grids from them, writes those grids as a
 * tab-separated input.txt and runs genmvldata.exe on it in the background. Use Settings checks
 * four integer boxes, rebuilds the four tab pages of text-box grids and locks the boxes. Generate
 * then reads the grids back by fixed control positions, writes input.txt into _mMain.MDirDataGen
 * and starts the BackgroundWorker. The worker deletes any old data.txt, launches the tool in that
 * folder and forwards each stdout line through ProgressChanged into rtbResults; on completion a
 * non-empty data.txt enables Ok. The grid builders and the writer share a layout contract: control
 * nesting, header row and column at index 0, and which matrix cells hold text boxes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

#endregion

namespace Biems
{
    /// <summary>
    /// Dialog that collects the settings for generating data.
    /// </summary>
    public class DataForm : Form
    {
        #region Private Members

        private GroupBox grpGenerateSettings;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label6;
        private Button btUseSettings;
        private TabControl tbcGenerate;
        private TabPage tpCorrelation;
        private TabPage tpGrMeans;
        private TabPage tpExpVar;
        private Button btOk;
        private Button btCancel;
        private Button btGenerate;
        private SplitContainer split1;
        private SplitContainer split2;
        private Button btEditSettings;
        private TabPage tpGroupDistribution;
        private GroupBox gbGenResults;
        private RichTextBox rtbResults;
        private Label lblData;
        public TextBox txtTimeExpVar;
        public TextBox txtExpVar;
        public TextBox txtGroups;
        public TextBox txtDV;
        public TextBox txtISeed;
        private CheckBox chkGenerateExact;
        /// <summary>
        /// One worker instance serves every Generate click; its three handlers are attached once in
        /// the constructor, and the buttons that start it are disabled while it runs.
        /// </summary>
        private readonly BackgroundWorker _lBackGroundWorker = new BackgroundWorker();
        private Label lblSettings;
        /// <summary>
        /// Set only by BtUseSettingsClick, after all four setting boxes parse as integers; it is
        /// reset to false at the start of each check.
        /// </summary>
        private bool _inputSettingsValid;

        /// <summary>
        /// Supplies MDirDataGen, the folder prefix for input.txt, data.txt and genmvldata.exe, and
        /// receives focus when Ok is pressed.
        /// </summary>
        private readonly Main _mMain;

        //////////////////////////////////////////////////

        /// <summary>
        /// Needed for the designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Private Members

        #region Init

        //////////////////////////////////////////////////
        public DataForm(Main aMain)
        //////////////////////////////////////////////////
        {
            // Must run before anything else here, because the following lines set properties on
            // controls that InitializeComponent creates.
            InitializeComponent();

            _mMain = aMain;

            //Do some sorting for the Enabled of buttons
            grpGenerateSettings.Enabled = true;
            // The grids and Generate stay unavailable until Use Settings succeeds, and Ok stays
            // disabled until a run produces a non-empty data.txt.
            tbcGenerate.Enabled = false;
            tbcGenerate.Visible = false;
            btOk.Enabled = false;
            btGenerate.Enabled = false;

            // Attached here rather than per click, so repeated generations do not add duplicate
            // handlers to the shared worker.
            _lBackGroundWorker.DoWork += LBackGroundWorkerDoWork;
            _lBackGroundWorker.ProgressChanged += LBackGroundWorkerProgressChanged;
            _lBackGroundWorker.RunWorkerCompleted += LBackGroundWorkerRunWorkerCompleted;

            // ReportProgress throws InvalidOperationException unless this is true, and DoWork
            // calls it for every output line.
            _lBackGroundWorker.WorkerReportsProgress = true;
        }

        #endregion Init

        #region Event Handlers

        /// <summary>
        /// When Background worker is done.
        /// </summary>
        private void LBackGroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork ends, whether the tool ran, was missing or failed, and decides
            // from data.txt alone whether the run produced data.
            try
            {
                // DoWork deletes data.txt before starting the tool, so a file found here was
                // written by this run; the name is appended to MDirDataGen by plain concatenation.
                if (File.Exists(_mMain.MDirDataGen + "data.txt"))
                {
                    string[] _mlLinesList = File.ReadAllLines(_mMain.MDirDataGen + "data.txt");
                    // An existing but empty data.txt counts as a failed run: Ok stays disabled and
                    // the results box says no data was generated.
                    if (_mlLinesList.Length > 0)
                    {
                        // Ok is only enabled here, so the dialog can only report OK after a run
                        // that wrote at least one line.
                        btOk.Enabled = true;
                        try
                        {
                            rtbResults.Text += "\r\n\r\n\r\n" + "Data generated." + "\r\n";
                            rtbResults.SelectionStart = rtbResults.Text.Length;
                            rtbResults.ScrollToCaret();
                            lblData.Text = "Data Ok";
                            lblData.ForeColor = Color.Green;
                            lblData.Visible = true;
                        }
                        catch (Exception){}
                    }
                    else
                    {
                        rtbResults.Text += "\r\n\r\n\r\n" + "No data generated." + "\r\n";
                        rtbResults.SelectionStart = rtbResults.Text.Length;
                        rtbResults.ScrollToCaret();
                        lblData.Visible = false;
                    }
                }
                else
                {
                    // No data.txt at all, for example when genmvldata.exe was missing, hides the
                    // status label without writing a message to the results box.
                    lblData.Visible = false;
                }
            }
            catch (Exception)
            {
                // Only read or access errors from data.txt reach this message; the finally block
                // still re-enables the controls.
                MessageBox.Show("data.txt could not be read.");
            }
            finally
            {
                // Restores the controls that BtGenerateClick disabled before starting the worker.
                // Ok is not included, so it keeps the state set above.
                btCancel.Enabled = true;
                btEditSettings.Enabled = true;
                tbcGenerate.Enabled = true;
                btGenerate.Enabled = true;
            }
        }

        /// <summary>
        /// Show progress... Update screen safely.
        /// </summary>
        private void LBackGroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //Conversions
            try
            {
                // UserState carries one stdout line from DoWork, and the progress percentage is
                // ignored. A failed cast or null value is swallowed by the catch below.
                var _mError = (string)e.UserState;

                //Don't enter blank lines.
                if (_mError.Trim() != string.Empty)
                {
                    rtbResults.Text += "\r\n" + _mError;
                }

                // Moves the caret to the end even when a blank line was skipped, so the newest
                // output stays in view.
                rtbResults.SelectionStart = rtbResults.Text.Length;
                rtbResults.ScrollToCaret();
            }
            catch (Exception)
            {
                //If via safe threading and cast error..
            }
        }
                    
        /// <summary>
        /// The main work will be done here.
        /// </summary>
        private void LBackGroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var _mBackGroundWorker = (BackgroundWorker)sender;
                string _mError;

                // Removing the previous output first lets the completion handler treat any
                // data.txt it finds as the result of this run.
                if (File.Exists(_mMain.MDirDataGen + "data.txt")) File.Delete(_mMain.MDirDataGen + "data.txt");

                var _mGenMvlData = new ProcessStartInfo
                {
                    FileName = _mMain.MDirDataGen + "genmvldata.exe"
                };

                // When the tool is absent this returns at once; RunWorkerCompleted still fires,
                // finds no data.txt and re-enables the controls.
                if (!File.Exists(_mGenMvlData.FileName))
                {
                    MessageBox.Show("genmvldata.exe is not found.");
                    return;
                }
                // Runs the tool in MDirDataGen, the folder where BtGenerateClick wrote input.txt
                // and where the completion handler looks for data.txt.
                _mGenMvlData.WorkingDirectory = _mMain.MDirDataGen;

                _mGenMvlData.CreateNoWindow = true;
                // Redirecting standard output needs UseShellExecute set to false; standard error
                // is not redirected and is not shown in the results box.
                _mGenMvlData.RedirectStandardOutput = true;
                _mGenMvlData.UseShellExecute = false;
                _mGenMvlData.RedirectStandardError = false;
                _mGenMvlData.ErrorDialog = false;

                var p = Process.Start(_mGenMvlData);
                if (p != null)
                {
                    StreamReader _mOut = p.StandardOutput;
                    // ReadLine returns null only when the process closes its output stream, so
                    // this loop normally lasts until the tool finishes writing.
                    while ((_mError = _mOut.ReadLine()) != null)
                   {
                        // Each line is marshalled to the UI thread through ProgressChanged,
                        // because controls must not be touched from this worker thread.
                        _mBackGroundWorker.ReportProgress(0, _mError);
                    }
                    // Called only after the output is fully drained, so the tool cannot block on a
                    // full output pipe while this waits.
                    p.WaitForExit();
                    p.Dispose();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Something went wrong setting genmvldata.exe to work");
            }
        }

        /// <summary>
        /// Use Settings.
        /// </summary>
        private void BtUseSettingsClick(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                lblSettings.Visible = false;
                int _mParseResult;
                // Cleared first, so a failed attempt never leaves an earlier success in place.
                _inputSettingsValid = false;

                // InvariantCulture with NumberStyles.Integer accepts an optional sign and
                // surrounding white space, so the default seed "-1" passes. The first box that
                // fails to parse skips the rest.
                if (int.TryParse(txtDV.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _mParseResult))
                    if (int.TryParse(txtGroups.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _mParseResult))
                        if (int.TryParse(txtExpVar.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _mParseResult))
                            if (int.TryParse(txtISeed.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _mParseResult))
                                _inputSettingsValid = true;

                // Range checks are applied only after all four boxes parse. The seed has no range
                // rule; groups and dependent variables must be at least 1, and explanatory
                // variables at least 0.
                if (_inputSettingsValid)
                {
                    if (int.Parse(txtGroups.Text, NumberStyles.Integer, CultureInfo.InvariantCulture) < 1)
                    {
                        lblSettings.Text = "Groups should be higher than 0.";
                        lblSettings.Visible = true;
                        return;
                    }

                    // With at least one dependent variable and one group, the group-size,
                    // standard-deviation and group-means grids always get at least one text box.
                    if (int.Parse(txtDV.Text, NumberStyles.Integer, CultureInfo.InvariantCulture) < 1)
                    {
                        lblSettings.Text = "Dependent variables should be at 1.";
                        lblSettings.Visible = true;
                        return;
                    }

                    // Zero explanatory variables is allowed; the covariate grids are then built
                    // empty and the writer emits only their section headers.
                    if (int.Parse(txtExpVar.Text, NumberStyles.Integer, CultureInfo.InvariantCulture) < 0)
                    {
                        lblSettings.Text = "Explanatory variables should be 0 or higer.";
                        lblSettings.Visible = true;
                        return;
                    }

                    //Do generate tabs.
                    GenerateGroupDistributionTab();
                    // Each builder clears its tab page first, so pressing Use Settings again after
                    // Edit Settings replaces the grids instead of stacking them.
                    GenerateCorrelationTab();
                    GenerateGroupMeansTab();
                    GenerateECovTab();

                    tbcGenerate.Enabled = true;
                    tbcGenerate.Visible = true;

                    btGenerate.Enabled = true;

                    //No editing possible.
                    txtDV.Enabled = false;
                    // Locking the boxes keeps them in step with the grids, because BtGenerateClick
                    // writes these texts into input.txt next to grids built from them.
                    txtExpVar.Enabled = false;
                    txtGroups.Enabled = false;
                    txtISeed.Enabled = false;
                    btUseSettings.Enabled = false;
                    btEditSettings.Enabled = true;
                }
                else
                {
                    lblSettings.Text = "Not all valid numbers.";
                    lblSettings.Visible = true;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("The settings could not be used.");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Edit Settings..
        /// </summary>
        private void BtEditSettingsClick(object sender, EventArgs e)
        {
            // Unlocks the settings and hides the grids. Generate stays disabled until Use Settings
            // rebuilds the grids from the new values.
            txtDV.Enabled = true;
            txtExpVar.Enabled = true;
            txtGroups.Enabled = true;
            txtISeed.Enabled = true;
            txtTimeExpVar.Enabled = true;
            btUseSettings.Enabled = true;

            // The existing grids are only hidden, not cleared, and are replaced by the next
            // successful Use Settings.
            tbcGenerate.Visible = false;
            btEditSettings.Enabled = false;
            btGenerate.Enabled = false;
        }

        /// <summary>
        /// The actual data generate button.
        /// </summary>
        private void BtGenerateClick(object sender, EventArgs e)
        {
            // input.txt is built as titled sections of tab-separated values, each followed by a
            // blank line, read back from the grids by position.
            var settings = new StringBuilder();
            try
            {
                //Data..
                settings.AppendLine("DV\t#groups\t#cov\tiseed\tgenerate exact data");
                // With 2 dependent variables, 1 group, 0 explanatory variables, seed -1 and the
                // box unchecked, this line is "2\t1\t0\t-1\t0".
                settings.AppendLine(txtDV.Text + "\t" + txtGroups.Text + "\t" + txtExpVar.Text + "\t" + 
                                    txtISeed.Text + "\t" + (chkGenerateExact.Checked ? 1 : 0));
                settings.AppendLine();

                //1
                settings.AppendLine("group sizes");
                // The group-size table is the only control on its page, and its boxes were added
                // in column order, so iterating Controls yields group 1 first.
                var gs = (TableLayoutPanel)tpGroupDistribution.Controls[0];
                foreach (Control t in gs.Controls)
                    settings.Append(t.Text + "\t");
                // Drops the tab after the last value; groups is at least 1, so there is always one
                // to drop.
                settings.Remove(settings.Length - 1, 1);
                settings.AppendLine();
                settings.AppendLine();

                //2
                settings.AppendLine("standard deviations for the error terms");
                // The split container is the only control on the page. Panel1 holds the
                // standard-deviations GroupBox and Panel2 the correlation GroupBox, each wrapping
                // one table.
                var sc = (SplitContainer)tpCorrelation.Controls[0];
                // First child of the panel is the GroupBox and its first child is the table,
                // matching the nesting built in GenerateCorrelationTab.
                var sd = (TableLayoutPanel)sc.Panel1.Controls[0].Controls[0];
                foreach (Control t in sd.Controls)
                    settings.Append(t.Text + "\t");
                settings.Remove(settings.Length - 1, 1);
                settings.AppendLine();
                settings.AppendLine();

                settings.AppendLine("correlation matrix for the error terms");
                // Only diagonal and below-diagonal cells of this table hold text boxes, because
                // GenerateGroup leaves the upper triangle empty when defaults are not zeros.
                var cm = (TableLayoutPanel)sc.Panel2.Controls[0].Controls[0];
                // Row 0 and column 0 hold header labels, so data starts at index 1 in both loops.
                for (int i = 1; i < cm.RowCount; i++)
                {
                    for (int j = 1; j < cm.ColumnCount; j++)
                    {
                        // An empty upper cell (column j, row i) is replaced by its mirror at
                        // column i, row j, so a full symmetric matrix is written. For 2 variables
                        // the rows are "1\t.5" and ".5\t1".
                        if (cm.GetControlFromPosition(j, i) != null)
                            settings.Append(cm.GetControlFromPosition(j, i).Text + "\t");
                        else if (cm.GetControlFromPosition(i, j) != null)
                            settings.Append(cm.GetControlFromPosition(i, j).Text + "\t");
                    }
                    settings.Remove(settings.Length - 1, 1);
                    settings.AppendLine();
                }
                settings.AppendLine();

                //3
                settings.AppendLine("mean parameter matrix");
                // Every body cell of this table is a text box, so the first branch always supplies
                // the value; rows are the groups, then the explanatory variables.
                var gm = (TableLayoutPanel)tpGrMeans.Controls[0];
                for (int i = 1; i < gm.RowCount; i++)
                {
                    for (int j = 1; j < gm.ColumnCount; j++)
                    {
                        if (gm.GetControlFromPosition(j, i) != null)
                            settings.Append(gm.GetControlFromPosition(j, i).Text + "\t");
                        else if (gm.GetControlFromPosition(i, j) != null)
                            settings.Append(gm.GetControlFromPosition(i, j).Text + "\t");
                    }
                    settings.Remove(settings.Length - 1, 1);
                    settings.AppendLine();
                }
                settings.AppendLine();

                //4
                settings.AppendLine("means for normal covariates per group");
                var get = (SplitContainer)tpExpVar.Controls[0];
                // Same Panel, GroupBox, table nesting as the correlation tab; this table comes
                // from GenerateGroup with zeros, so every body cell is filled.
                var eg = (TableLayoutPanel)get.Panel1.Controls[0].Controls[0];
                for (int i = 1; i < eg.RowCount; i++)
                {
                    // Tracks whether any column was visited. With zero explanatory variables the
                    // table has one column, nothing is appended, and the trailing-character
                    // removal must be skipped or it would eat the previous line break.
                    bool _mSet = false;
                    for (int j = 1; j < eg.ColumnCount; j++)
                    {
                        _mSet = true;
                        if (eg.GetControlFromPosition(j, i) != null)
                            settings.Append(eg.GetControlFromPosition(j, i).Text + "\t");
                        else if (eg.GetControlFromPosition(i, j) != null)
                            settings.Append(eg.GetControlFromPosition(i, j).Text + "\t");
                    }
                    if (_mSet)
                    {
                        settings.Remove(settings.Length - 1, 1);
                        settings.AppendLine();
                    }
                }
                settings.AppendLine();

                settings.AppendLine("covariance matrices for normal covariates per group");
                // This table stacks one block per group, each with as many rows as there are
                // explanatory variables, holding only the diagonal and lower triangle of that
                // block.
                var ec = (TableLayoutPanel)get.Panel2.Controls[0].Controls[0];
                for (int i = 1; i < ec.RowCount; i++)
                {
                    for (int j = 1; j < ec.ColumnCount; j++)
                    {
                        if (ec.GetControlFromPosition(j, i) != null)
                            settings.Append(ec.GetControlFromPosition(j, i).Text + "\t");
                        else
                        {
                            // Block index found from the row: floor(row / variables). Upper cells
                            // occur only where the column exceeds the row's position in its block,
                            // which never happens on a block's last row, so the floor landing on
                            // the next block there is never used.
                            int groupThatRowBelongsTo =
                                int.Parse(Math.Floor(i/(double) (ec.ColumnCount - 1)).ToString());
                            // Mirrors within the block. With 2 variables and 2 groups, row 3,
                            // column 2 is empty; the block index is 1, so the value is read from
                            // column 3 - 2 = 1, row 2 + 2 = 4.
                            if (ec.GetControlFromPosition(i - groupThatRowBelongsTo*(ec.ColumnCount - 1),
                                j + groupThatRowBelongsTo*(ec.ColumnCount - 1)) != null)
                                settings.Append(
                                    ec.GetControlFromPosition(i - groupThatRowBelongsTo*(ec.ColumnCount - 1),
                                    j + groupThatRowBelongsTo*(ec.ColumnCount - 1)).Text + "\t");
                        }
                    }
                    settings.Remove(settings.Length - 1, 1);
                    settings.AppendLine();
                }

                //Write to a file
                try
                {
                    // Written into the tool's folder before the worker starts. On failure the
                    // method returns with all controls still enabled.
                    File.WriteAllText(_mMain.MDirDataGen + "input.txt", settings.ToString());
                }
                catch (Exception)
                {
                    MessageBox.Show("Input.txt could not be written.");
                    return;
                }

                //Do the generation in the background.
                tbcGenerate.Enabled = false;
                // Disabled before the worker starts and restored in RunWorkerCompleted, so the
                // grids and settings cannot change while the tool runs and a second run cannot
                // start.
                btEditSettings.Enabled = false;
                btGenerate.Enabled = false;
                btCancel.Enabled = false;
                btOk.Enabled = false;

                //Do the background work
                try
                {
                    // RunWorkerAsync throws if the worker is already busy.
                    _lBackGroundWorker.RunWorkerAsync();
                }
                catch (Exception){}
            }
            catch (Exception)
            {
                // Reached on failures while reading the grids back, for example a cast that fails
                // because a page does not hold the expected controls.
                MessageBox.Show("Putting together input.txt failed.");
            }
        }

        /////////////////////////////////////////////////
        private void BtOkClick(object sender, EventArgs e)
        /////////////////////////////////////////////////
        {
            // The form is hidden rather than closed, so the caller can still read its state after
            // Ok.
            DialogResult = DialogResult.OK;
            Hide();
            _mMain.Select();
        }

        /////////////////////////////////////////////////
        private void BtCancelClick(object sender, EventArgs e)
        /////////////////////////////////////////////////
        {
            // Hides without re-enabling or resetting anything, so a later Show presents the same
            // settings and grids.
            DialogResult = DialogResult.Cancel;
            Visible = false;
        }
        #endregion
        //Form element methods ----------------------------
        #region InputSettings

        private const int TextBoxHeight = 20;
        /// <summary>
        /// Size shared by every generated text box and header label; the tables set 36-unit columns
        /// and 24-unit rows around them.
        /// </summary>
        private const int TextBoxWidth = 32;

        /// <summary>
        /// Builds one row with a text box per group, each defaulting to "10"; the writer reads them
        /// back in Controls order.
        /// </summary>
        private void GenerateGroupDistributionTab()
        {
            // Clearing first keeps the table as Controls[0], which BtGenerateClick depends on.
            tpGroupDistribution.Controls.Clear();

            //A table layout panel for the group distribution
            var gs = new TableLayoutPanel
            {
                ColumnCount = int.Parse(txtGroups.Text),
                RowCount = 1,
                AutoSize = true,
                Location = new Point(0, 0)
            };

            //Style them.
            foreach (RowStyle r in gs.RowStyles)
            {
                r.SizeType = SizeType.Absolute;
                r.Height = 24;
            }
            foreach (ColumnStyle c in gs.ColumnStyles)
            {
                c.SizeType = SizeType.Absolute;
                c.Width = 36;
            }

            //Control placement
            for (int i = 0; i < gs.ColumnCount; i++)
            {
                var txt = new TextBox
                {
                    Size = new Size(TextBoxWidth, TextBoxHeight),
                    Location = new Point(0, 0),
                    Text = "10"
                };
                // Column i, row 0, so the add order, and therefore the Controls order, matches
                // group numbering.
                gs.Controls.Add(txt, i, 0);
            }

            // Added as the only child of the page.
            tpGroupDistribution.Controls.Add(gs);
        }

        /// <summary>
        /// Generates the Cov matrix.. 
        /// </summary>
        private void GenerateCorrelationTab()
        {
            // Builds a split view: a one-row table of standard deviations, default "1", above a
            // correlation matrix with 1 on the diagonal and .5 below it.
            tpCorrelation.Controls.Clear();

            //SplitContainer
            var sc = new SplitContainer
            {
                Orientation = Orientation.Horizontal,
                Panel1 = {AutoScroll = true},
                Panel2 = {AutoScroll = true},
                Size = new Size(200, 200),
                Dock = DockStyle.Fill,
                IsSplitterFixed = true,
                SplitterDistance = 50
            };

            //The groupboxes for the standard deviations, and the correlation matrix.
            var sd = new GroupBox
            {
                Location = new Point(3, 3),
                Size = new Size(80, 10),
                AutoSize = true,
                MinimumSize = new Size(170, 10),
                Text = "Standard deviations"
            };
            // Each table is wrapped in a GroupBox inside a split panel; BtGenerateClick reads that
            // nesting back as Panel.Controls[0].Controls[0].
            sc.Panel1.Controls.Add(sd);

            var cm = new GroupBox
            {
                Location = new Point(3, 3),
                AutoSize = true,
                Text = "Correlation matrix"
            };
            sc.Panel2.Controls.Add(cm);

            // The split container becomes the page's only child, matching the writer's cast of
            // tpCorrelation.Controls[0].
            tpCorrelation.Controls.Add(sc);

            //Panel 1:
            var stdDev = new TableLayoutPanel
            {
                GrowStyle = TableLayoutPanelGrowStyle.AddRows,
                ColumnCount = int.Parse(txtDV.Text),
                RowCount = 1,
                Size = new Size(10, 10),
                AutoSize = true,
                Location = new Point(0, 18)
            };

            //Make it look ok.
            foreach (RowStyle r in stdDev.RowStyles)
            {
                r.SizeType = SizeType.Absolute;
                r.Height = 24;
            }
            foreach (ColumnStyle c in stdDev.ColumnStyles)
            {
                c.SizeType = SizeType.Absolute;
                c.Width = 36;
            }

            for (var i = 0; i < stdDev.ColumnCount; i++)
            {
                var txt = new TextBox
                {
                    Size = new Size(TextBoxWidth, TextBoxHeight),
                    Location = new Point(0, 0),
                    Text = "1"
                };

                stdDev.Controls.Add(txt, i, 0);
            }
            sd.Controls.Add(stdDev);

            //Create the variable lists:
            var nlEqDimsCol = new SortedList<string, int>();
            var nlEqDimsRow = new SortedList<string, int>();
            // Square matrix: rows and columns both have one block sized by the number of dependent
            // variables. The leading digit in the key sets sort order and is stripped for labels.
            nlEqDimsCol.Add("1DV", int.Parse(txtDV.Text));
            nlEqDimsRow.Add("1DV", int.Parse(txtDV.Text));
            GenerateGroup(cm, nlEqDimsCol, nlEqDimsRow, false);
        }

        /// <summary>
        /// Generates the GrMeans Matrix.
        /// </summary>
        private void GenerateGroupMeansTab()
        {
            // Columns are the dependent variables; rows are the groups followed by the explanatory
            // variables.
            var lEqDimsCol = new SortedList<string, int>();
            var lEqDimsRow = new SortedList<string, int>();

            lEqDimsCol.Add("1DV", int.Parse(txtDV.Text));
            // SortedList orders by key, so the "1" and "2" prefixes place the group rows above the
            // explanatory-variable rows. Substring(1) later strips the prefix for labels.
            lEqDimsRow.Add("1Gr", int.Parse(txtGroups.Text));
            lEqDimsRow.Add("2EV", int.Parse(txtExpVar.Text));

            // GenerateTab clears this page and fills every body cell with "0".
            GenerateTab(tpGrMeans, lEqDimsCol, lEqDimsRow);
        }

        /// <summary>
        /// Generates the ECov Matrix
        /// </summary>
        private void GenerateECovTab()
        {
            // Builds a split view: covariate means per group on the left, stacked per-group
            // covariance blocks on the right.
            tpExpVar.Controls.Clear();

            //A split container..
            //SplitContainer
            var splitCon = new SplitContainer
            {
                Orientation = Orientation.Vertical,
                Panel1 = {AutoScroll = true},
                Panel2 = {AutoScroll = true},
                Size = new Size(50, 500),
                Dock = DockStyle.Fill,
                IsSplitterFixed = true,
                SplitterDistance = 290
            };

            //The groupboxes for the means, and the covariance matrices.
            var means = new GroupBox
            {
                Location = new Point(3, 3),
                AutoSize = true,
                Text = "Means"
            };
            // Same Panel, GroupBox, table nesting the writer expects for the means table.
            splitCon.Panel1.Controls.Add(means);

            var covMat = new GroupBox
            {
                Location = new Point(3, 3),
                AutoSize = true,
                Text = "Covariance matrices"
            };
            // Same nesting for the covariance table read in the last section of input.txt.
            splitCon.Panel2.Controls.Add(covMat);

            tpExpVar.Controls.Add(splitCon);

            //Do some tabs
            var nlEqDimsCol = new SortedList<string, int>();
            var nlEqDimsRow = new SortedList<string, int>();
            nlEqDimsCol.Add("1EV", int.Parse(txtExpVar.Text));
            nlEqDimsRow.Add("1Gr", int.Parse(txtGroups.Text));

            // Zero defaults fill every cell. With zero explanatory variables the table has a
            // single column and gets no cells.
            GenerateGroup(means, nlEqDimsCol, nlEqDimsRow, true);
            // Produces one block of explanatory-variable rows per group, each with 1 on the
            // diagonal and .5 below it.
            GenerateSigmaGroup(covMat, int.Parse(txtExpVar.Text), "EV",
                                int.Parse(txtGroups.Text), "Gr");
        }

        /// <summary>
        /// Fill the groupmeans and explanatory variables tabpage automaticly 
        /// (TabPages, Painter Method).
        /// </summary>
        private void GenerateTab(TabPage pTabPage, SortedList<string, int> pColumns,
                                    SortedList<string, int> pRows)
        {
            // Used only for the group-means tab; unlike GenerateGroup it numbers every row block
            // separately and fills all body cells with "0".
            pTabPage.Controls.Clear();

            //Generate a tablelayoutpanel with textbox 
            var tlc = new TableLayoutPanel();

            // A new panel starts with zero columns and rows, so the totals are the block sizes
            // summed.
            foreach (int i in pColumns.Values)
            {
                tlc.ColumnCount += i;
            }
            // One extra column and row hold the header labels at index 0.
            tlc.ColumnCount += 1;

            foreach (int i in pRows.Values)
            {
                tlc.RowCount += i;
            }
            tlc.RowCount += 1;

            tlc.AutoSize = true;
            tlc.Location = new Point(0, 0);


            foreach (RowStyle r in tlc.RowStyles)
            {
                r.SizeType = SizeType.Absolute;
                r.Height = 24;
            }
            foreach (ColumnStyle c in tlc.ColumnStyles)
            {
                c.SizeType = SizeType.Absolute;
                c.Width = 36;
            }

            // Records the first row index of the second block, so its labels restart at 1. With 2
            // groups and 1 variable the rows read Gr1, Gr2, EV1.
            int _mHelper = -1;

            // If any dimension sums to zero, the table is added with no cells.
            if (tlc.RowCount > 1 && tlc.ColumnCount > 1)
            {
                for (int i = 0; i < tlc.ColumnCount; i++)
                {
                    for (int j = 0; j < tlc.RowCount; j++)
                    {
                        // Column 0 takes the row headers. The label computed for index j is placed
                        // at row j + 1, so the number in its text matches the data row it sits
                        // beside.
                        if (i == 0)
                        {
                            var lbl = new Label
                            {
                                Size = new Size(TextBoxWidth, TextBoxHeight),
                                Margin = new Padding(3, 6, 3, 0)
                            };
                            if (pRows.Count > 0)
                            {
                                // Rows in the first block are numbered from 1 with the first key's
                                // name, so the "1Gr" key gives "Gr1".
                                if (j < pRows.Values[0])
                                    lbl.Text = pRows.Keys[0].Substring(1) + (j + 1);

                                else if (pRows.Count > 1)
                                {
                                    // Rows in the second block use the second key's name and the
                                    // offset from _mHelper.
                                    if (j < pRows.Values[0] + pRows.Values[1])
                                    {
                                        if (_mHelper == -1)
                                            _mHelper = j;
                                        lbl.Text = pRows.Keys[1].Substring(1) + (j - _mHelper + 1);
                                    }
                                }
                            }
                            tlc.Controls.Add(lbl, i, j + 1);
                        }
                        else if (j == 0)
                        {
                            var lbl = new Label {Size = new Size(TextBoxWidth, TextBoxHeight)};

                            // Row 0 takes the column headers.
                            if (pColumns.Count > 0)
                            {
                                // j is always 0 in this branch, so this test holds whenever the
                                // first column block is non-empty, and the header is the first
                                // key's name plus the column index.
                                if (j < pColumns.Values[0])
                                    lbl.Text = pColumns.Keys[0].Substring(1) + i;
                                else if (pColumns.Count > 1)
                                {
                                    if (j < pColumns.Values[0] + pColumns.Values[1])
                                        lbl.Text = pColumns.Keys[1].Substring(1) + i;
                                    else if (pColumns.Count > 2)
                                    {
                                        if (j < pColumns.Values[0] + pColumns.Values[1] + pColumns.Values[2])
                                            lbl.Text = pColumns.Keys[2].Substring(1) + i;
                                    }
                                }
                            }
                            tlc.Controls.Add(lbl, i, j);
                        }
                        else
                        {
                            // Every body cell gets an editable box, which lets BtGenerateClick
                            // read each cell directly.
                            var txt = new TextBox
                            {
                                Size = new Size(TextBoxWidth, TextBoxHeight),
                                Location = new Point(0, 0),
                                Text = "0"
                            };
                            tlc.Controls.Add(txt, i, j);
                        }
                    }
                }
            }
            // The table is the page's only child, as BtGenerateClick expects.
            pTabPage.Controls.Add(tlc);
        }

        /// <summary>
        /// Generate a group.
        /// </summary>
        private static void GenerateGroup(GroupBox pTabPage,
                                          SortedList<string, int> pColumns,
                                          SortedList<string, int> pRows, bool pDefZeros)
        {
            // Builds a labelled grid inside a GroupBox. When pDefZeros is false it is a
            // lower-triangular matrix with 1 on the diagonal and .5 below it; when true every cell
            // is "0".
            pTabPage.Controls.Clear();

            //Generate a tablelayoutpanel with textbox 
            var tlc = new TableLayoutPanel();

            foreach (int i in pColumns.Values)
            {
                tlc.ColumnCount += i;
            }
            // One extra column and row for the headers at index 0.
            tlc.ColumnCount += 1;

            foreach (int i in pRows.Values)
            {
                tlc.RowCount += i;
            }
            tlc.RowCount += 1;

            tlc.AutoSize = true;
            tlc.Location = new Point(0, 18);


            foreach (RowStyle r in tlc.RowStyles)
            {
                r.SizeType = SizeType.Absolute;
                r.Height = 24;
            }
            foreach (ColumnStyle c in tlc.ColumnStyles)
            {
                c.SizeType = SizeType.Absolute;
                c.Width = 36;
            }


            // A zero-sized dimension leaves the table empty, as with zero explanatory variables in
            // the means grid.
            if (tlc.RowCount > 1 && tlc.ColumnCount > 1)
            {
                for (int i = 0; i < tlc.ColumnCount; i++)
                {
                    for (int j = 0; j < tlc.RowCount; j++)
                    {
                        if (i == 0)
                        {
                            var lbl = new Label
                            {
                                Size = new Size(TextBoxWidth, TextBoxHeight),
                                Margin = new Padding(3, 6, 3, 0)
                            };
                            if (pRows.Count > 0)
                            {
                                // First-block row labels carry a number; the second and third
                                // blocks get only the key name.
                                if (j < pRows.Values[0])
                                    lbl.Text = pRows.Keys[0].Substring(1) + (j + 1);
                                else if (pRows.Count > 1)
                                {
                                    if (j < pRows.Values[0] + pRows.Values[1])
                                        lbl.Text = pRows.Keys[1].Substring(1);
                                    else if (pRows.Count > 2)
                                    {
                                        if (j < pRows.Values[0] + pRows.Values[1] + pRows.Values[2])
                                            lbl.Text = pRows.Keys[2].Substring(1);
                                    }
                                }
                            }
                            // As in GenerateTab, the label for index j goes to row j + 1.
                            tlc.Controls.Add(lbl, i, j + 1);
                        }
                        else if (j == 0)
                        {

                            var lbl = new Label {Size = new Size(TextBoxWidth, TextBoxHeight)};
                            if (pColumns.Count > 0)
                            {
                                if (j < pColumns.Values[0])
                                    lbl.Text = pColumns.Keys[0].Substring(1) + i;
                                else if (pColumns.Count > 1)
                                {
                                    if (j < pColumns.Values[0] + pColumns.Values[1])
                                        lbl.Text = pColumns.Keys[1].Substring(1) + i;
                                    else if (pColumns.Count > 2)
                                    {
                                        if (j < pColumns.Values[0] + pColumns.Values[1] + pColumns.Values[2])
                                            lbl.Text = pColumns.Keys[2].Substring(1) + i;
                                    }
                                }
                            }
                            tlc.Controls.Add(lbl, i, j);
                        }
                        else
                        {
                            var txt = new TextBox
                            {
                                Size = new Size(TextBoxWidth, TextBoxHeight),
                                Location = new Point(0, 0)
                            };

                            // Without zero defaults, only cells with column <= row receive a text
                            // box; upper cells stay empty and BtGenerateClick fills them from
                            // their mirror.
                            if (!pDefZeros)
                            {
                                // Here i is the column and j the row, so i == j is the diagonal.
                                if (i == j)
                                {
                                    txt.Text = "1";
                                    tlc.Controls.Add(txt, i, j);
                                }
                                else if (i < j)
                                {
                                    txt.Text = ".5";
                                    tlc.Controls.Add(txt, i, j);
                                }
                            }
                            else
                            {
                                // Zero defaults fill every body cell, so readers never need to
                                // mirror this table.
                                txt.Text = "0";
                                tlc.Controls.Add(txt, i, j);
                            }
                        }
                    }
                }
            }
            pTabPage.Controls.Add(tlc);
        }

        /// <summary>
        /// Generate a group.
        /// </summary>
        private static void GenerateSigmaGroup(GroupBox pTabPage, int pCol, string pStrCol,
                                                    int pRow, string pStrRow)
        {
            // Builds one block of pCol rows per group under a single header row: block i covers
            // rows (i - 1) * pCol + 1 through i * pCol, and each block is lower triangular.
            pTabPage.Controls.Clear();

            //Generate a tablelayoutpanel with textbox 
            var tlc = new TableLayoutPanel
            {
                GrowStyle = TableLayoutPanelGrowStyle.AddRows,
                ColumnCount = pCol + 1,
                RowCount = pCol*pRow + 1,
                AutoSize = true,
                Location = new Point(0, 18)
            };

            foreach (RowStyle r in tlc.RowStyles)
            {
                r.SizeType = SizeType.Absolute;
                r.Height = 24;
            }
            foreach (ColumnStyle c in tlc.ColumnStyles)
            {
                c.SizeType = SizeType.Absolute;
                c.Width = 36;
            }

            // With zero variables the table has one column and one row, so no cells are added.
            if (tlc.RowCount > 1 && tlc.ColumnCount > 1)
            {
                // Index 0 writes the column headers; indexes 1 to pRow each write one group's
                // block.
                for (int i = 0; i < (pRow + 1); i++)
                {
                    for (int j = 1; j < (pCol + 1); j++)
                    {
                        // j starts at 1, so only the i == 0 test matters here.
                        if (i == 0 && j > 0)
                        {
                            var lbl = new Label
                            {
                                Size = new Size(TextBoxWidth, TextBoxHeight),
                                Margin = new Padding(3, 6, 3, 0),
                                Text = pStrCol + j
                            };
                            tlc.Controls.Add(lbl, j, i);
                        }
                        else if (i > 0)
                        {
                            // For each row of a block, k walks every column: k = 0 gets the row
                            // label, and k from 1 upward gets a text box only on or below the
                            // block diagonal.
                            for (int k = 0; k < tlc.ColumnCount; k++)
                            {
                                if (k == 0)
                                {
                                    var lbl = new Label
                                    {
                                        Size = new Size(TextBoxWidth, TextBoxHeight),
                                        Margin = new Padding(3, 6, 3, 0),
                                        Text = pStrRow + i + " " + pStrCol
                                    };
                                    // Row j + (i - 1) * pCol. With 2 variables, group 2's rows are
                                    // 3 and 4, each labelled "Gr2 EV".
                                    tlc.Controls.Add(lbl, k, j + (i - 1)*pCol);
                                }
                                else
                                {
                                    var txt = new TextBox
                                    {
                                        Size = new Size(TextBoxWidth, TextBoxHeight),
                                        Location = new Point(0, 0)
                                    };
                                    // k == j is the block diagonal and gets "1"; k < j gets ".5".
                                    // Columns past j get no control and are mirrored on output.
                                    if (k == j)
                                    {
                                        txt.Text = "1";
                                        tlc.Controls.Add(txt, k, j + (i - 1)*pCol);
                                    }
                                    else if (k < j)
                                    {
                                        txt.Text = ".5";
                                        tlc.Controls.Add(txt, k, j + (i - 1)*pCol);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            pTabPage.Controls.Add(tlc);
        }
        #endregion
        #region Painter

        /////////////////////////////////////////////////
        protected override void Dispose(bool disposing)
        /////////////////////////////////////////////////
        {
            // Releases designer-owned components only when disposing explicitly, then lets the
            // base form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpGenerateSettings = new GroupBox();
            this.lblSettings = new Label();
            this.btEditSettings = new Button();
            this.btUseSettings = new Button();
            this.txtISeed = new TextBox();
            this.label6 = new Label();
            this.txtTimeExpVar = new TextBox();
            this.txtExpVar = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.txtGroups = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.txtDV = new TextBox();
            this.tbcGenerate = new TabControl();
            this.tpGroupDistribution = new TabPage();
            this.tpCorrelation = new TabPage();
            this.tpGrMeans = new TabPage();
            this.tpExpVar = new TabPage();
            this.btOk = new Button();
            this.btCancel = new Button();
            this.btGenerate = new Button();
            this.split1 = new SplitContainer();
            this.chkGenerateExact = new CheckBox();
            this.lblData = new Label();
            this.split2 = new SplitContainer();
            this.gbGenResults = new GroupBox();
            this.rtbResults = new RichTextBox();
            this.grpGenerateSettings.SuspendLayout();
            this.tbcGenerate.SuspendLayout();
            this.split1.Panel1.SuspendLayout();
            this.split1.Panel2.SuspendLayout();
            this.split1.SuspendLayout();
            this.split2.Panel1.SuspendLayout();
            this.split2.Panel2.SuspendLayout();
            this.split2.SuspendLayout();
            this.gbGenResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGenerateSettings
            // 
            this.grpGenerateSettings.Controls.Add(this.lblSettings);
            this.grpGenerateSettings.Controls.Add(this.btEditSettings);
            this.grpGenerateSettings.Controls.Add(this.btUseSettings);
            this.grpGenerateSettings.Controls.Add(this.txtISeed);
            this.grpGenerateSettings.Controls.Add(this.label6);
            this.grpGenerateSettings.Controls.Add(this.txtTimeExpVar);
            this.grpGenerateSettings.Controls.Add(this.txtExpVar);
            this.grpGenerateSettings.Controls.Add(this.label4);
            this.grpGenerateSettings.Controls.Add(this.label3);
            this.grpGenerateSettings.Controls.Add(this.txtGroups);
            this.grpGenerateSettings.Controls.Add(this.label2);
            this.grpGenerateSettings.Controls.Add(this.label1);
            this.grpGenerateSettings.Controls.Add(this.txtDV);
            this.grpGenerateSettings.Location = new Point(10, 10);
            this.grpGenerateSettings.Name = "grpGenerateSettings";
            this.grpGenerateSettings.Size = new Size(454, 129);
            this.grpGenerateSettings.TabIndex = 5;
            this.grpGenerateSettings.TabStop = false;
            this.grpGenerateSettings.Text = "Enter Settings ";
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = true;
            this.lblSettings.Location = new Point(279, 21);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new Size(35, 13);
            this.lblSettings.TabIndex = 14;
            this.lblSettings.Text = "label5";
            this.lblSettings.Visible = false;
            // 
            // btEditSettings
            // 
            this.btEditSettings.Enabled = false;
            this.btEditSettings.Location = new Point(282, 93);
            this.btEditSettings.Name = "btEditSettings";
            this.btEditSettings.Size = new Size(80, 28);
            this.btEditSettings.TabIndex = 13;
            this.btEditSettings.Text = "Edit Settings";
            this.btEditSettings.UseVisualStyleBackColor = true;
            this.btEditSettings.Click += new EventHandler(this.BtEditSettingsClick);
            // 
            // btUseSettings
            // 
            this.btUseSettings.Location = new Point(368, 93);
            this.btUseSettings.Name = "btUseSettings";
            this.btUseSettings.Size = new Size(80, 28);
            this.btUseSettings.TabIndex = 12;
            this.btUseSettings.Text = "Use Settings";
            this.btUseSettings.UseVisualStyleBackColor = true;
            this.btUseSettings.Click += new EventHandler(this.BtUseSettingsClick);
            // 
            // txtISeed
            // 
            this.txtISeed.Location = new Point(224, 98);
            this.txtISeed.Name = "txtISeed";
            this.txtISeed.Size = new Size(40, 20);
            this.txtISeed.TabIndex = 11;
            this.txtISeed.Text = "-1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 101);
            this.label6.Name = "label6";
            this.label6.Size = new Size(35, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "ISeed";
            // 
            // txtTimeExpVar
            // 
            this.txtTimeExpVar.Location = new Point(224, 78);
            this.txtTimeExpVar.Name = "txtTimeExpVar";
            this.txtTimeExpVar.Size = new Size(40, 20);
            this.txtTimeExpVar.TabIndex = 8;
            this.txtTimeExpVar.Text = "1";
            this.txtTimeExpVar.Visible = false;
            // 
            // txtExpVar
            // 
            this.txtExpVar.Location = new Point(224, 58);
            this.txtExpVar.Name = "txtExpVar";
            this.txtExpVar.Size = new Size(40, 20);
            this.txtExpVar.TabIndex = 7;
            this.txtExpVar.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 81);
            this.label4.Name = "label4";
            this.label4.Size = new Size(217, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Number of time-varying explanatory variables";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 61);
            this.label3.Name = "label3";
            this.label3.Size = new Size(158, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Number of explanatory variables";
            // 
            // txtGroups
            // 
            this.txtGroups.Location = new Point(224, 38);
            this.txtGroups.Name = "txtGroups";
            this.txtGroups.Size = new Size(40, 20);
            this.txtGroups.TabIndex = 3;
            this.txtGroups.Text = "1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(91, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Number of groups";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(155, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Number of dependent variables";
            // 
            // txtDV
            // 
            this.txtDV.Location = new Point(224, 18);
            this.txtDV.Name = "txtDV";
            this.txtDV.Size = new Size(40, 20);
            this.txtDV.TabIndex = 0;
            this.txtDV.Text = "1";
            // 
            // tbcGenerate
            // 
            this.tbcGenerate.Controls.Add(this.tpGroupDistribution);
            this.tbcGenerate.Controls.Add(this.tpCorrelation);
            this.tbcGenerate.Controls.Add(this.tpGrMeans);
            this.tbcGenerate.Controls.Add(this.tpExpVar);
            this.tbcGenerate.HotTrack = true;
            this.tbcGenerate.ItemSize = new Size(60, 21);
            this.tbcGenerate.Location = new Point(12, 165);
            this.tbcGenerate.Margin = new Padding(0);
            this.tbcGenerate.Multiline = true;
            this.tbcGenerate.Name = "tbcGenerate";
            this.tbcGenerate.SelectedIndex = 0;
            this.tbcGenerate.ShowToolTips = true;
            this.tbcGenerate.Size = new Size(587, 351);
            this.tbcGenerate.SizeMode = TabSizeMode.FillToRight;
            this.tbcGenerate.TabIndex = 0;
            this.tbcGenerate.Visible = false;
            // 
            // tpGroupDistribution
            // 
            this.tpGroupDistribution.AutoScroll = true;
            this.tpGroupDistribution.BackColor = SystemColors.Control;
            this.tpGroupDistribution.Location = new Point(4, 25);
            this.tpGroupDistribution.Margin = new Padding(0);
            this.tpGroupDistribution.Name = "tpGroupDistribution";
            this.tpGroupDistribution.Size = new Size(579, 322);
            this.tpGroupDistribution.TabIndex = 7;
            this.tpGroupDistribution.Text = "Group sizes";
            // 
            // tpCorrelation
            // 
            this.tpCorrelation.AutoScroll = true;
            this.tpCorrelation.BackColor = SystemColors.Control;
            this.tpCorrelation.Location = new Point(4, 25);
            this.tpCorrelation.Name = "tpCorrelation";
            this.tpCorrelation.Padding = new Padding(3);
            this.tpCorrelation.Size = new Size(579, 322);
            this.tpCorrelation.TabIndex = 1;
            this.tpCorrelation.Text = "Error covariance matrix specification";
            // 
            // tpGrMeans
            // 
            this.tpGrMeans.AutoScroll = true;
            this.tpGrMeans.BackColor = SystemColors.Control;
            this.tpGrMeans.Location = new Point(4, 25);
            this.tpGrMeans.Name = "tpGrMeans";
            this.tpGrMeans.Padding = new Padding(3);
            this.tpGrMeans.Size = new Size(579, 322);
            this.tpGrMeans.TabIndex = 2;
            this.tpGrMeans.Text = "Group means/regression coefficients";
            // 
            // tpExpVar
            // 
            this.tpExpVar.AutoScroll = true;
            this.tpExpVar.BackColor = SystemColors.Control;
            this.tpExpVar.Location = new Point(4, 25);
            this.tpExpVar.Name = "tpExpVar";
            this.tpExpVar.Size = new Size(579, 322);
            this.tpExpVar.TabIndex = 3;
            this.tpExpVar.Text = "Explanatory variables";
            // 
            // btOk
            // 
            this.btOk.Location = new Point(6, 41);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(80, 28);
            this.btOk.TabIndex = 13;
            this.btOk.Text = "Ok";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new EventHandler(this.BtOkClick);
            // 
            // btCancel
            // 
            this.btCancel.Location = new Point(6, 7);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(80, 28);
            this.btCancel.TabIndex = 14;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new EventHandler(this.BtCancelClick);
            // 
            // btGenerate
            // 
            this.btGenerate.Location = new Point(610, 225);
            this.btGenerate.Name = "btGenerate";
            this.btGenerate.Size = new Size(80, 28);
            this.btGenerate.TabIndex = 15;
            this.btGenerate.Text = "Generate";
            this.btGenerate.UseVisualStyleBackColor = true;
            this.btGenerate.Click += new EventHandler(this.BtGenerateClick);
            // 
            // split1
            // 
            this.split1.BorderStyle = BorderStyle.Fixed3D;
            this.split1.Dock = DockStyle.Fill;
            this.split1.FixedPanel = FixedPanel.Panel1;
            this.split1.IsSplitterFixed = true;
            this.split1.Location = new Point(0, 0);
            this.split1.Name = "split1";
            this.split1.Orientation = Orientation.Horizontal;
            this.split1.Panel1.Controls.Add(this.chkGenerateExact);
            this.split1.Panel1.Controls.Add(this.lblData);
            this.split1.Panel1.Controls.Add(this.tbcGenerate);
            this.split1.Panel1.Controls.Add(this.btGenerate);
            this.split1.Panel1.Controls.Add(this.grpGenerateSettings);
            this.split1.Panel2.Controls.Add(this.split2);
            this.split1.Size = new Size(697, 601);
            this.split1.SplitterDistance = 523;
            this.split1.TabIndex = 17;
            // 
            // chkGenerateExact
            // 
            this.chkGenerateExact.AutoSize = true;
            this.chkGenerateExact.Location = new Point(610, 189);
            this.chkGenerateExact.Name = "chkGenerateExact";
            this.chkGenerateExact.Size = new Size(76, 30);
            this.chkGenerateExact.TabIndex = 14;
            this.chkGenerateExact.Text = "Generate \r\nexact data";
            this.chkGenerateExact.UseVisualStyleBackColor = true;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new Point(623, 158);
            this.lblData.Name = "lblData";
            this.lblData.Size = new Size(47, 13);
            this.lblData.TabIndex = 16;
            this.lblData.Text = "Data Ok";
            this.lblData.Visible = false;
            // 
            // split2
            // 
            this.split2.BorderStyle = BorderStyle.Fixed3D;
            this.split2.Dock = DockStyle.Fill;
            this.split2.FixedPanel = FixedPanel.Panel1;
            this.split2.IsSplitterFixed = true;
            this.split2.Location = new Point(0, 0);
            this.split2.Name = "split2";
            this.split2.Panel1.Controls.Add(this.gbGenResults);
            this.split2.Panel2.Controls.Add(this.btCancel);
            this.split2.Panel2.Controls.Add(this.btOk);
            this.split2.Size = new Size(697, 74);
            this.split2.SplitterDistance = 600;
            this.split2.TabIndex = 7;
            // 
            // gbGenResults
            // 
            this.gbGenResults.Controls.Add(this.rtbResults);
            this.gbGenResults.Dock = DockStyle.Fill;
            this.gbGenResults.Location = new Point(0, 0);
            this.gbGenResults.Name = "gbGenResults";
            this.gbGenResults.Size = new Size(596, 70);
            this.gbGenResults.TabIndex = 1;
            this.gbGenResults.TabStop = false;
            this.gbGenResults.Text = "Generator Results";
            // 
            // rtbResults
            // 
            this.rtbResults.Dock = DockStyle.Fill;
            this.rtbResults.Location = new Point(3, 16);
            this.rtbResults.Name = "rtbResults";
            this.rtbResults.Size = new Size(590, 51);
            this.rtbResults.TabIndex = 0;
            this.rtbResults.Text = "";
            // 
            // DataForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(697, 601);
            this.ControlBox = false;
            this.Controls.Add(this.split1);
            this.MaximumSize = new Size(713, 639);
            this.MinimumSize = new Size(713, 639);
            this.Name = "DataForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Generate Data";
            this.grpGenerateSettings.ResumeLayout(false);
            this.grpGenerateSettings.PerformLayout();
            this.tbcGenerate.ResumeLayout(false);
            this.split1.Panel1.ResumeLayout(false);
            this.split1.Panel1.PerformLayout();
            this.split1.Panel2.ResumeLayout(false);
            this.split1.ResumeLayout(false);
            this.split2.Panel1.ResumeLayout(false);
            this.split2.Panel2.ResumeLayout(false);
            this.split2.ResumeLayout(false);
            this.gbGenResults.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
