/*
 * Lets the user compute Bayes factors for numbered models by running biems_calcbf.exe on a
 * background worker, one model at a time, and then derives posterior model probabilities from
 * them. The constructor builds one group box per model in flowPanel and reads earlier per-model
 * output files in the calculation folder to prefill results. A run writes input_BIEMScalcBF.txt
 * for the current model, and the worker starts the executable and waits for it. The completion
 * handler then renames its output to per-model files, parses the Bayes factor and, in the
 * all-models mode, starts the next model. The fields _modelEvaluated, _busy, _inEvaluateAllLoop
 * and _processStopped carry this state between the click handlers, the worker and its completion
 * handler.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Biems
{
    public class EvaluateForm : Form
    {
        /// <summary>
        /// One worker is reused for every run; its DoWork starts the executable and its completion
        /// handler reads the results on the UI thread.
        /// </summary>
        private readonly BackgroundWorker _lCalbfBackGroundWorker = new BackgroundWorker();
        /// <summary>
        /// Shared input text; EvaluateModel copies it for each run and never changes the builder
        /// itself.
        /// </summary>
        private readonly StringBuilder _mInputBiems;
        /// <summary>
        /// Calculation folder, joined to file names by plain concatenation, so it must already end
        /// with a path separator.
        /// </summary>
        private readonly string _mDirCalcbf = String.Empty;
        /// <summary>
        /// True while a calculation runs; both the Close button and FormClosing refuse to close the
        /// form while it is set.
        /// </summary>
        private bool _busy;
        /// <summary>
        /// Bayes factor per model number. Only finished models are kept, and the posterior button
        /// is enabled only when this holds as many entries as _mModelList.
        /// </summary>
        private readonly SortedList<int, double> _mResultModels = new SortedList<int, double>();
        /// <summary>
        /// Models keyed by number; each value is cast to List&lt;Main.SingleHypothese&gt; when its
        /// constraints are listed.
        /// </summary>
        private readonly SortedList<int, object> _mModelList;
        /// <summary>
        /// One-based number of the model being calculated; the model's group box sits at index
        /// _modelEvaluated - 1 in flowPanel.Controls.
        /// </summary>
        private int _modelEvaluated;
        private bool _inEvaluateAllLoop;
        /// <summary>
        /// Set by StopEvaluating so that the completion handler ignores whatever output the killed
        /// process left behind.
        /// </summary>
        private bool _processStopped;
        /// <summary>
        /// The most recently started process, kept so that StopEvaluating can kill it from the UI
        /// thread.
        /// </summary>
        private Process _mCalcbfProcess;

        private IContainer components = null;
        private ComboBox cmbModels;
        private Label label1;
        private Button btEvaluate;
        private Button btClose;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private FlowLayoutPanel flowPanel;
        private Button btEvaluateAll;
        private GroupBox groupBox1;
        private GroupBox groupBox5;
        private TextBox tboxPostModelProb;
        private Label lblNote;
        private GroupBox groupBox6;
        private Button btPostModel;
        private Label lblOutputFiles;

        public EvaluateForm(SortedList<int,object> aModelList, int aNumberofModels, string aDirCalcbf, StringBuilder aInput)
        {
            InitializeComponent();

            _mDirCalcbf = aDirCalcbf;
            _mInputBiems = aInput;
            _mModelList = aModelList;

            // Model numbers whose two per-model output files are both present from an earlier run.
            var finishedModels = new List<int>();

            var outputFileNames = Directory.GetFiles(_mDirCalcbf);
            for (var i = 0; i < outputFileNames.Length; i++)
            {
                int number;
                // "output_BIEMS_M" is 14 characters, so Substring(14) leaves the number; for
                // output_BIEMS_M3.txt the name without extension yields 3. The clean file for the
                // same number must also exist.
                if (Path.GetFileName(outputFileNames[i]).StartsWith("output_BIEMS_M") &&
                    int.TryParse(Path.GetFileNameWithoutExtension(outputFileNames[i]).Substring(14), out number) &&
                    File.Exists(_mDirCalcbf + @"output_clean_M" + number + ".txt"))
                {
                    finishedModels.Add(number);
                }
            }

            // Models are numbered from 1, so the group box for model i is added to flowPanel at
            // index i - 1; later code relies on this order.
            if (aNumberofModels > 0)
            {
                for (var i = 1; i < aNumberofModels + 1; i++)
                {
                    cmbModels.Items.Add(i);

                    var detailsBut = new Button();
                    var listBut = new Button();
                    var label = new Label();
                    var gb = new GroupBox();

                    label.Location = new Point(6, 24);
                    label.AutoSize = true;
                    // Only a previously finished model gets a result; otherwise, or when the clean
                    // file is empty, the row shows it as not yet evaluated and its buttons stay
                    // disabled.
                    if (finishedModels.Contains(i))
                    {
                        var lines = File.ReadAllLines(_mDirCalcbf + @"output_clean_M" + i + ".txt");
                        if (lines.Length > 0)
                        {
                            var first = lines[0].Trim();
                            // The Bayes factor is the first space-separated token of the first
                            // line, with its dot replaced by a comma before parsing with
                            // Main.Culture; it is shown with two decimals, so 3.256 reads "3.26".
                            var tmp = first.Split(' ')[0].Trim().Replace('.', ',');

                            double bf;
                            if (double.TryParse(tmp, NumberStyles.Float, Main.Culture, out bf))
                            {
                                label.Text = @"Bayes factor of model M" + i + @" against model M0: BF(" + i + @",0) = " + bf.ToString(@"F2", CultureInfo.InvariantCulture.NumberFormat);
                                detailsBut.Enabled = true;
                                listBut.Enabled = true;
                                // Removes any older entry first, because SortedList.Add throws on
                                // a duplicate key.
                                if (_mResultModels.ContainsKey(i)) _mResultModels.Remove(i);
                                _mResultModels.Add(i, bf);
                            }
                        }
                        else
                        {
                            label.Text = @"Not yet evaluated.";
                            detailsBut.Enabled = false;
                            listBut.Enabled = false;
                        }
                    }
                    else
                    {
                        label.Text = @"Not yet evaluated.";
                        detailsBut.Enabled = false;
                        listBut.Enabled = false;
                    }

                    detailsBut.Text = @"Detailed output";
                    detailsBut.Location = new Point(345, 11);
                    detailsBut.Click += LModelDetailButClick;
                    // The tag carries the model number so that one shared click handler can tell
                    // which row was clicked.
                    detailsBut.Tag = i;
                    detailsBut.Size = new Size(80, 37);
                    listBut.Text = @"(In)equality constraints";
                    listBut.Location = new Point(430, 11);
                    listBut.Click += LModelListButClick;
                    listBut.Tag = i;
                    listBut.Size = new Size(80, 37);

                    gb.Text = @"Model " + i;
                    gb.Size = new Size(516, 52);

                    gb.Controls.Add(label);
                    gb.Controls.Add(detailsBut);
                    gb.Controls.Add(listBut);
                    flowPanel.Controls.Add(gb);
                }
                cmbModels.SelectedIndex = 0;
            }

            _lCalbfBackGroundWorker.DoWork += LCalbfBackGroundWorkerDoWork;
            _lCalbfBackGroundWorker.RunWorkerCompleted += LCalbfBackGroundWorkerRunWorkerCompleted;

            // When every model already has a result from earlier files, the posterior
            // probabilities are shown at once without a click.
            btPostModel.Enabled = _mModelList.Count == _mResultModels.Count;
            if (btPostModel.Enabled)
                BtPostModelClick(null, null);
        }
        
        private void LModelListButClick(object sender, EventArgs e)
        {
            try
            {
                var but = (Button)sender;
                var index = int.Parse(but.Tag.ToString());

                // Values are in key order, so index - 1 finds the model only while the keys run 1,
                // 2, 3 and so on without gaps.
                var model = (List<Main.SingleHypothese>)_mModelList.Values[index - 1];

                var inequalityList = new List<string>();
                foreach (var singleHypothese in model)
                {
                    inequalityList.Add(singleHypothese.TextBoxString);
                }
                
                var modelsForm = new EvaluateDetailsForm();
                modelsForm.Initialize(@"List of (in)equality", inequalityList.ToArray());
                modelsForm.ShowDialog();
            }
            catch (Exception)
            {
                MessageBox.Show(@"Something went wrong. Try again.", @"", MessageBoxButtons.OK);
            }
        }

        private void LModelDetailButClick(object sender, EventArgs e)
        {
            try
            {
                var but = (Button)sender;
                var index = int.Parse(but.Tag.ToString());

                var form = new EvaluateDetailsForm();
                // Shows the full executable output, which the completion handler saved under the
                // model's number.
                form.Initialize(@"Details of Model " + index, File.ReadAllLines(_mDirCalcbf + @"output_BIEMS_M" + index + ".txt"));
                form.ShowDialog();
            }
            catch (Exception)
            {
                MessageBox.Show(@"Something went wrong. Try again.", @"", MessageBoxButtons.OK);
            }
        }

        private void LCalbfBackGroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // After a stop, the outputs are not read; only the UI restore and loop steps below
                // run.
                if (!_processStopped)
                {
                    // The worker deletes both files before each start, so any files found here
                    // come from this run.
                    if (File.Exists(_mDirCalcbf + @"output_BIEMS.txt") && File.Exists(_mDirCalcbf + "output_clean.txt"))
                    {
                        var lines = File.ReadAllLines(_mDirCalcbf + @"output_BIEMS.txt");
                        if (lines.Length > 0)
                        {
                            var lines1 = File.ReadAllLines(_mDirCalcbf + @"output_clean.txt");
                            if (lines1.Length > 0)
                            {
                                // File.Move throws if the target exists, so old per-model files
                                // are deleted before the fresh output is renamed.
                                if (File.Exists(_mDirCalcbf + @"output_BIEMS_M" + _modelEvaluated + @".txt"))
                                    File.Delete(_mDirCalcbf + @"output_BIEMS_M" + _modelEvaluated + @".txt");
                                if (File.Exists(_mDirCalcbf + @"output_clean_M" + _modelEvaluated + @".txt"))
                                    File.Delete(_mDirCalcbf + @"output_clean_M" + _modelEvaluated + @".txt");

                                File.Move(_mDirCalcbf + @"output_BIEMS.txt", _mDirCalcbf + @"output_BIEMS_M" + _modelEvaluated + @".txt");
                                File.Move(_mDirCalcbf + @"output_clean.txt", _mDirCalcbf + @"output_clean_M" + _modelEvaluated + @".txt");

                                // Updates only the evaluated model's group box: the label gets the
                                // new Bayes factor, parsed exactly as in the constructor, and both
                                // row buttons are enabled again.
                                foreach (Control c in flowPanel.Controls[_modelEvaluated - 1].Controls)
                                {
                                    if (c is Label)
                                    {
                                        var first = lines1[0].Trim();
                                        var tmp = first.Split(' ')[0].Trim().Replace('.', ',');

                                        double bf;
                                        if (double.TryParse(tmp, NumberStyles.Float, Main.Culture, out bf))
                                        {
                                            c.Text = @"Bayes factor of model M" + _modelEvaluated + @" against model M0: BF(" + _modelEvaluated + @",0) = " + bf.ToString(@"F2", CultureInfo.InvariantCulture.NumberFormat);
                                            if (_mResultModels.ContainsKey(_modelEvaluated)) _mResultModels.Remove(_modelEvaluated);
                                            _mResultModels.Add(_modelEvaluated, bf);
                                        }
                                    }
                                    else if (c is Button)
                                        c.Enabled = true;
                                }
                            }
                            else MessageBox.Show(@"biems_calcbf.exe generated empty files.", @"", MessageBoxButtons.OK);
                        }
                        else MessageBox.Show(@"biems_calcbf.exe generated empty files.", @"", MessageBoxButtons.OK);
                    }
                    else MessageBox.Show(@"biems_calcbf.exe generated no files.", @"", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"", MessageBoxButtons.OK);
            }

            // In the all-models mode the next number is run from here, so models are calculated
            // strictly one after another; the loop ends once the last model, _mModelList.Count,
            // has completed.
            if (_inEvaluateAllLoop)
            {
                if (_modelEvaluated < _mModelList.Count)
                {
                    _modelEvaluated++;
                    EvaluateModel();
                }
                else if (_modelEvaluated == _mModelList.Count)
                    _inEvaluateAllLoop = false;
            }

            // Reached when a single run ends, the loop has finished or a stop cleared the loop
            // flag; the controls disabled at start are enabled again.
            if (!_inEvaluateAllLoop)
            {
                Cursor = Cursors.Default;
                groupBox4.Enabled = true;
                btEvaluate.Enabled = true;
                btEvaluateAll.Enabled = true;
                btEvaluate.Text = @"Calculate";
                btEvaluateAll.Text = @"Calculate";
                cmbModels.Enabled = true;
                btClose.Enabled = true;
                _busy = false;
            }

            // An evaluated model got its result back above, so this re-enables the posterior
            // button once every model has a Bayes factor.
            btPostModel.Enabled = _mModelList.Count == _mResultModels.Count;
            lblOutputFiles.Visible = true;
        }

        /// <summary>
        /// Runs on the worker thread and blocks until the executable exits, which may take a long
        /// time; a missing executable returns early, and the completion handler then reports that
        /// no files were made.
        /// </summary>
        private void LCalbfBackGroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var lStartInfo = new ProcessStartInfo
                {
                    FileName = _mDirCalcbf + "biems_calcbf.exe"
                };

                if (!File.Exists(lStartInfo.FileName))
                {
                    MessageBox.Show(@"biems_calcbf.exe doesn't exist.");
                    return;
                }

                lStartInfo.WorkingDirectory = _mDirCalcbf;
                lStartInfo.CreateNoWindow = true;
                lStartInfo.UseShellExecute = false;
                lStartInfo.ErrorDialog = false;

                // Old output is deleted first so that a failed run cannot be mistaken for a fresh
                // result.
                if (File.Exists(_mDirCalcbf + @"output_BIEMS.txt")) File.Delete(_mDirCalcbf + @"output_BIEMS.txt");
                if (File.Exists(_mDirCalcbf + @"output_clean.txt")) File.Delete(_mDirCalcbf + @"output_clean.txt");

                // Stored in the field before waiting, so a stop can kill this process and end the
                // wait.
                var lExeProcess = _mCalcbfProcess = Process.Start(lStartInfo);
                lExeProcess?.WaitForExit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"", MessageBoxButtons.OK);
            }
        }

        private void BtEvaluateClick(object sender, EventArgs e)
        {
            try
            {
                // The button's text holds its mode: "Calculate" starts a run for the chosen model,
                // "Stop" ends the running one.
                if (btEvaluate.Text.ToLowerInvariant() == "calculate")
                {
                    groupBox4.Enabled = false;
                    cmbModels.Enabled = false;
                    btEvaluate.Enabled = false;
                    btEvaluateAll.Enabled = false;
                    btPostModel.Enabled = false;
                    btClose.Enabled = false;
                    // Set before the run starts so that the form cannot be closed while the worker
                    // is active.
                    _busy = true;
                    Cursor = Cursors.WaitCursor;

                    _inEvaluateAllLoop = false;
                    // The combo box holds the model numbers themselves, so the selected item is
                    // the model to run.
                    _modelEvaluated = int.Parse(cmbModels.SelectedItem.ToString());
                    EvaluateModel();
                }
                else
                {
                    if (btEvaluate.Text.ToLowerInvariant() == "stop")
                    {
                        StopEvaluating();
                    }
                }
            }
            catch (Exception)
            {
                // Mostly reached when EvaluateModel fails to write the input file; all controls
                // are restored because no worker was started.
                groupBox4.Enabled = true;
                cmbModels.Enabled = true;
                btEvaluate.Enabled = true;
                btEvaluateAll.Enabled = true;
                btClose.Enabled = true;
                btEvaluate.Text = @"Calculate";
                btEvaluateAll.Text = @"Calculate";
                _busy = false;
                Cursor = Cursors.Default;
                MessageBox.Show(@"input_BIEMScalcBF.txt could not be written.");
            }
        }
       
        private void BtEvaluateAllClick(object sender, EventArgs e)
        {
            try
            {
                if (btEvaluateAll.Text.ToLowerInvariant() == "calculate")
                {
                    groupBox4.Enabled = false;
                    cmbModels.Enabled = false;
                    btEvaluate.Enabled = false;
                    btEvaluateAll.Enabled = false;
                    btPostModel.Enabled = false;
                    btClose.Enabled = false;
                    _busy = true;
                    Cursor = Cursors.WaitCursor;

                    _inEvaluateAllLoop = true;
                    // Starts with the first listed model, which is 1; the completion handler moves
                    // on through the rest.
                    _modelEvaluated = int.Parse(cmbModels.Items[0].ToString());
                    EvaluateModel();
                }
                else
                {
                    if (btEvaluateAll.Text.ToLowerInvariant() == "stop")
                    {
                        StopEvaluating();
                    }
                }
            }
            catch (Exception)
            {
                groupBox4.Enabled = true;
                cmbModels.Enabled = true;
                btEvaluate.Enabled = true;
                btEvaluateAll.Enabled = true;
                btClose.Enabled = true;
                btEvaluate.Text = @"Calculate";
                btEvaluateAll.Text = @"Calculate";
                _busy = false;
                Cursor = Cursors.Default;
                MessageBox.Show(@"input_BIEMScalcBF.txt could not be written.");
            }
        }

        private void EvaluateModel()
        {
            _processStopped = false;

            var newInput = _mInputBiems.ToString();
            // The last two characters of the shared input are replaced by the model number, so
            // model 12 gives text that ends in "12". With fewer than two characters Remove throws,
            // and the calling click handler catches it.
            newInput = newInput.Remove(newInput.Length - 2, 2);
            newInput += _modelEvaluated;

            File.WriteAllText(_mDirCalcbf + @"input_BIEMScalcBF.txt", newInput);

            foreach (Control c in flowPanel.Controls[_modelEvaluated - 1].Controls)
            {
                if (c is Label)
                    c.Text = @"Calculating Bayes factor. This may take some time. Please wait...";
                if (c is Button)
                    c.Enabled = false;
            }

            // The old result is dropped so that the posterior button stays disabled until this
            // model finishes again.
            if (_mResultModels.ContainsKey(_modelEvaluated)) _mResultModels.Remove(_modelEvaluated);
            // Both buttons become Stop buttons and stay enabled during the run, so either one can
            // cancel it.
            btEvaluate.Text = @"Stop";
            btEvaluate.Enabled = true;
            btEvaluateAll.Text = @"Stop";
            btEvaluateAll.Enabled = true;

            // Called from a click or from the completion handler; in both cases the worker has
            // finished its previous run.
            _lCalbfBackGroundWorker.RunWorkerAsync();
        }

        private void StopEvaluating()
        {
            // Clearing the loop flag keeps the completion handler from starting the next model
            // after the killed one.
            _processStopped = true;
            _inEvaluateAllLoop = false;
            btEvaluate.Enabled = false;
            btEvaluateAll.Enabled = false;

            // Killing the process makes WaitForExit in the worker return, so the worker completes
            // and its handler runs.
            if (_mCalcbfProcess != null && !_mCalcbfProcess.HasExited) _mCalcbfProcess.Kill();

            foreach (Control c in flowPanel.Controls[_modelEvaluated - 1].Controls)
            {
                if (c is Label)
                {
                    c.Text = @"Calculating Bayes factor stopped.";
                }
                if (c is Button)
                    c.Enabled = false;
            }
            // When no worker is running, nothing would restore the controls, so the code below
            // does it directly.
            if (_lCalbfBackGroundWorker.IsBusy) return; // its completion enables the buttons again

            groupBox4.Enabled = true;
            cmbModels.Enabled = true;
            btEvaluate.Enabled = true;
            btEvaluateAll.Enabled = true;
            btClose.Enabled = true;
            _busy = false;
            Cursor = Cursors.Default;
            btEvaluate.Enabled = true;
            btEvaluate.Text = @"Calculate";
            btEvaluateAll.Enabled = true;
            btEvaluateAll.Text = @"Calculate";
        }

        /// <summary>
        /// Ignored during a run; after Close the form is disposed explicitly.
        /// </summary>
        private void BtCloseClick(object sender, EventArgs e)
        {
            if (_busy) return;
            Close();
            Dispose();
        }

        private void EvaluateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form has no control box, but closing is still cancelled here during a run,
            // however the close is requested.
            if (_busy)  e.Cancel = true;
        }

        /// <summary>
        /// The posterior probability of model Mi is BF(i,0) / (1 + sum of all BFs), and M0 gets 1 /
        /// (1 + sum). For BFs 2 and 1 the sum is 4, so M0 = 0.25, M1 = 0.50 and M2 = 0.25. Called
        /// with null arguments from the constructor.
        /// </summary>
        private void BtPostModelClick(object sender, EventArgs e)
        {
            try
            {
                double noeq = 1;
                foreach (var bf in _mResultModels.Values)
                {
                    noeq += bf;
                }

                tboxPostModelProb.Clear();
                for (var i = 0; i < _mResultModels.Count + 1; i++)
                {
                    var tmp = new StringBuilder(@"PMP of Model M" + i + @" = ");
                    // Values[i - 1] follows key order, so the label Mi matches model i only while
                    // the keys run from 1 without gaps.
                    tmp.Append(i == 0 ? (1 / noeq).ToString(@"F2", CultureInfo.InvariantCulture.NumberFormat) : (_mResultModels.Values[i-1] / noeq).ToString(@"F2", CultureInfo.InvariantCulture.NumberFormat));
                    tmp.AppendLine();
                    tboxPostModelProb.AppendText(tmp.ToString());
                }

                groupBox5.Enabled = true;
                lblNote.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"", MessageBoxButtons.OK);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. The posterior group, note and output label start hidden or
        /// disabled until results exist, and ControlBox is off, so the Close button is the usual
        /// way out.
        /// </summary>
        private void InitializeComponent()
        {
            cmbModels = new ComboBox();
            label1 = new Label();
            btEvaluate = new Button();
            btClose = new Button();
            groupBox3 = new GroupBox();
            groupBox4 = new GroupBox();
            flowPanel = new FlowLayoutPanel();
            btEvaluateAll = new Button();
            groupBox1 = new GroupBox();
            groupBox5 = new GroupBox();
            tboxPostModelProb = new TextBox();
            lblNote = new Label();
            groupBox6 = new GroupBox();
            btPostModel = new Button();
            lblOutputFiles = new Label();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            SuspendLayout();
            // 
            // cmbModels
            // 
            cmbModels.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbModels.FormattingEnabled = true;
            cmbModels.Location = new Point(51, 24);
            cmbModels.Name = "cmbModels";
            cmbModels.Size = new Size(60, 21);
            cmbModels.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(6, 27);
            label1.Name = "label1";
            label1.Size = new Size(39, 13);
            label1.TabIndex = 1;
            label1.Text = @"Model:";
            // 
            // btEvaluate
            // 
            btEvaluate.Location = new Point(127, 19);
            btEvaluate.Name = "btEvaluate";
            btEvaluate.Size = new Size(80, 28);
            btEvaluate.TabIndex = 3;
            btEvaluate.Text = @"Calculate";
            btEvaluate.UseVisualStyleBackColor = true;
            btEvaluate.Click += BtEvaluateClick;
            // 
            // btClose
            // 
            btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btClose.Location = new Point(456, 442);
            btClose.Name = "btClose";
            btClose.Size = new Size(80, 28);
            btClose.TabIndex = 6;
            btClose.Text = @"Close";
            btClose.UseVisualStyleBackColor = true;
            btClose.Click += BtCloseClick;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(label1);
            groupBox3.Controls.Add(cmbModels);
            groupBox3.Controls.Add(btEvaluate);
            groupBox3.Location = new Point(12, 12);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(213, 60);
            groupBox3.TabIndex = 7;
            groupBox3.TabStop = false;
            groupBox3.Text = @"Bayes factor of single model";
            // 
            // groupBox4
            // 
            groupBox4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox4.Controls.Add(flowPanel);
            groupBox4.Location = new Point(12, 78);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(529, 251);
            groupBox4.TabIndex = 8;
            groupBox4.TabStop = false;
            groupBox4.Text = @"Models";
            // 
            // flowPanel
            // 
            flowPanel.AutoScroll = true;
            flowPanel.Dock = DockStyle.Fill;
            flowPanel.FlowDirection = FlowDirection.TopDown;
            flowPanel.Location = new Point(3, 16);
            flowPanel.Name = "flowPanel";
            flowPanel.Size = new Size(523, 232);
            flowPanel.TabIndex = 1;
            // 
            // btEvaluateAll
            // 
            btEvaluateAll.Location = new Point(57, 19);
            btEvaluateAll.Name = "btEvaluateAll";
            btEvaluateAll.Size = new Size(80, 28);
            btEvaluateAll.TabIndex = 4;
            btEvaluateAll.Text = @"Calculate";
            btEvaluateAll.UseVisualStyleBackColor = true;
            btEvaluateAll.Click += BtEvaluateAllClick;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btEvaluateAll);
            groupBox1.Location = new Point(231, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(143, 60);
            groupBox1.TabIndex = 9;
            groupBox1.TabStop = false;
            groupBox1.Text = @"Bayes factor of all models";
            // 
            // groupBox5
            // 
            groupBox5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            groupBox5.Controls.Add(tboxPostModelProb);
            groupBox5.Controls.Add(lblNote);
            groupBox5.Enabled = false;
            groupBox5.Location = new Point(12, 335);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(376, 144);
            groupBox5.TabIndex = 10;
            groupBox5.TabStop = false;
            groupBox5.Text = @"Posterior model probabilities";
            // 
            // tboxPostModelProb
            // 
            tboxPostModelProb.Location = new Point(6, 19);
            tboxPostModelProb.Multiline = true;
            tboxPostModelProb.Name = "tboxPostModelProb";
            tboxPostModelProb.ReadOnly = true;
            tboxPostModelProb.ScrollBars = ScrollBars.Vertical;
            tboxPostModelProb.Size = new Size(364, 100);
            tboxPostModelProb.TabIndex = 6;
            // 
            // lblNote
            // 
            lblNote.AutoSize = true;
            lblNote.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNote.Location = new Point(6, 122);
            lblNote.Name = "lblNote";
            lblNote.Size = new Size(230, 13);
            lblNote.TabIndex = 7;
            lblNote.Text = @"Note that model M0 is the unconstrained model.";
            lblNote.Visible = false;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(btPostModel);
            groupBox6.Location = new Point(380, 12);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(161, 60);
            groupBox6.TabIndex = 11;
            groupBox6.TabStop = false;
            groupBox6.Text = @"Posterior model probabilities";
            // 
            // btPostModel
            // 
            btPostModel.Enabled = false;
            btPostModel.Location = new Point(68, 19);
            btPostModel.Name = "btPostModel";
            btPostModel.Size = new Size(80, 28);
            btPostModel.TabIndex = 6;
            btPostModel.Text = @"Calculate";
            btPostModel.UseVisualStyleBackColor = true;
            btPostModel.Click += BtPostModelClick;
            // 
            // lblOutputFiles
            // 
            lblOutputFiles.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblOutputFiles.AutoSize = true;
            lblOutputFiles.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblOutputFiles.Location = new Point(405, 344);
            lblOutputFiles.MaximumSize = new Size(135, 0);
            lblOutputFiles.Name = "lblOutputFiles";
            lblOutputFiles.Size = new Size(120, 26);
            lblOutputFiles.TabIndex = 12;
            lblOutputFiles.Text = @"Results can be found in folder BIEMS_calcBF";
            lblOutputFiles.Visible = false;
            // 
            // EvaluateForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(548, 482);
            ControlBox = false;
            Controls.Add(lblOutputFiles);
            Controls.Add(groupBox6);
            Controls.Add(groupBox5);
            Controls.Add(groupBox1);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(btClose);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(564, 400);
            Name = "EvaluateForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = @"Calculate Bayes factors";
            FormClosing += EvaluateForm_FormClosing;
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox6.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
