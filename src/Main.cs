/*
 * Drives a four-step workflow on one window: obtain a data file, derive parameter names from the
 * group and variable counts, compose linear equalities and inequalities with a keypad and group
 * them into numbered models (plus optional prior restrictions), then write tab-separated input
 * files and hand over to CecppForm and later EvaluateForm. Each keypad click goes through
 * SetDesignHyp, which checks the token against the end of the composer text, records its
 * TypeOfString and lets SetButtons enable only keys that may follow. CalculateModel and
 * SimplifyModel turn a finished line into one coefficient row in VarList order, and
 * BtGenDefPriorClick writes those rows plus per-model counts to the working folders. GuiState
 * values are ordered, and SetGuiToState and BtRestartClick use that order to decide which controls
 * are live and what a step back throws away.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

namespace Biems
{
    public partial class Main : Form
    {
        //dirs
        public string MCurrentDirectory;
        /// <summary>
        /// These hold only the folder names; the constructor replaces all three with absolute paths
        /// that end in a separator, so every file path below is built by plain concatenation such
        /// as MDirCecpp + "data.txt".
        /// </summary>
        public string MDirDataGen = "Data_Gen";
        public string MDirCecpp = "BIEMS_cecpp";
        public string MDirCalcbf = "BIEMS_calcBF";

        public static readonly CultureInfo Culture = CultureInfo.CreateSpecificCulture("nl-NL");

        //forms
        private DataForm _lDform;
        /// <summary>
        /// Created in the constructor and recreated by BtRestartClick when the state falls back to
        /// VarsGenerated or earlier, so between those points it keeps whatever it computed and
        /// shows it again when opened.
        /// </summary>
        private CecppForm _cecPpForm;

        //vars
        private List<TypeOfString> _mBuildHypTypeList = new List<TypeOfString>();
        /// <summary>
        /// Finished (in)equalities not yet grouped into a model. While model mode is active, each
        /// entry's index matches its line in lBoxHyps, and the edit and delete handlers rely on
        /// that match.
        /// </summary>
        private List<SingleHypothese> _hypotheseList = new List<SingleHypothese>();
        /// <summary>
        /// Token kinds of the restriction being composed. It is kept apart from _mBuildHypTypeList
        /// so that switching modes does not mix the two unfinished lines.
        /// </summary>
        private List<TypeOfString> _restrictionBuildList = new List<TypeOfString>();
        /// <summary>
        /// Finished prior restrictions. Their rows reach restriction_matrix.txt only when manual
        /// restrictions are selected.
        /// </summary>
        private readonly List<SingleHypothese> _restrictionList = new List<SingleHypothese>();
        /// <summary>
        /// Maps a model number to its List&lt;SingleHypothese&gt;, stored as object, so readers
        /// cast it back. Sorting by key fixes the order of the per-model counts and of the rows in
        /// the shared model files.
        /// </summary>
        private readonly SortedList<int, object> _modelList = new SortedList<int,object>();
        /// <summary>
        /// Parameter names in the order that defines the columns of every coefficient row.
        /// SetVariables rebuilds it, and CalculateModel walks it to emit one value per name.
        /// </summary>
        public List<string> VarList = new List<string>();
        /// <summary>
        /// Human-readable meaning of each parameter name, shown under the variable list when a name
        /// is clicked.
        /// </summary>
        private readonly SortedList<string, string> _mVarNameAndMeaning = new SortedList<string, string>();
        /// <summary>
        /// Composer text of the inactive mode. The mode-toggle handlers park it here and restore it
        /// when that mode becomes active again.
        /// </summary>
        private string _storeHypDesign = string.Empty;
        private string _storeRestrictionDesign = string.Empty;

        /// <summary>
        /// The exact input_BIEMScecpp.txt content last written successfully. BtEvaluateModelsClick
        /// passes it on and BtRestartClick resets it.
        /// </summary>
        private StringBuilder _mTempInputCecpp;

        /// <summary>
        /// Checked by Main_FormClosing. BtGenDefPriorClick sets it before building the files and
        /// clears it when the run is not started afterwards; BtRestartClick also clears it.
        /// </summary>
        public bool Busy = false; //to turn off closing button.

        /// <summary>
        /// Chooses which pair of build and finished lists keypad input, add, edit, delete and
        /// backspace act on: restrictions when true, (in)equalities when false.
        /// </summary>
        private bool _inputModeRestriction;
        /// <summary>
        /// True when the data came through DataForm rather than from existing files. Step Back from
        /// VarsGenerated uses it to return either to the data settings or to the start.
        /// </summary>
        private bool _dataGenerated;
        /// <summary>
        /// Written only by SetGuiToState; BtRestartClick reads it to pick the previous step.
        /// </summary>
        public GuiState CurrentState = GuiState.Start;
        /// <summary>
        /// Column count the data-settings check must reach. It is DV + EV after DataForm, or the
        /// file's column count minus one after FileUseForm.
        /// </summary>
        private int _mDataColumns;

        //enums
        public enum GuiState
        {
            /// <summary>
            /// The numeric order matters: BtRestartClick compares states with &lt; to decide which
            /// lists and forms to reset, so a new state must be placed according to how far the
            /// workflow has progressed.
            /// </summary>
            Start = 1,
            DataSelected = 2,
            DataGenerated = 3,
            VarsGenerated = 4,
            PriorsFailedGenerating = 5,
            PriorsGenerated = 6,
            BfCalculated = 7
        }
        /// <summary>
        /// Kinds of token in a composed line. Number covers a whole multi-digit or decimal literal,
        /// ModifierAdd is + or -, ModifierPower is * or /, and None marks an empty line for
        /// SetButtons.
        /// </summary>
        public enum TypeOfString { Variable, Number, Comparers, Dot, ModifierAdd, ModifierPower, None}

        /// <summary>
        /// One finished line. TextBoxString is what the user sees, TextFileString the tab-separated
        /// coefficient row, HypTypeList a private copy of the token kinds so the line can be
        /// reopened for editing, and Equality selects which model file receives the row.
        /// </summary>
        public class SingleHypothese
        {
            public string TextFileString;
            public string TextBoxString;
            public List<TypeOfString> HypTypeList;
            public bool Equality;
        }

        /// <summary>
        /// Builds absolute working-folder paths from the current directory before creating the
        /// helper forms, so the forms receive complete paths. The final state reset leaves only
        /// data input usable.
        /// </summary>
        public Main()
        {
            InitializeComponent();
            MCurrentDirectory = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar;
            MDirDataGen = MCurrentDirectory + "Data_Gen" + Path.DirectorySeparatorChar;
            MDirCecpp = MCurrentDirectory + "BIEMS_cecpp" + Path.DirectorySeparatorChar;
            MDirCalcbf = MCurrentDirectory + "BIEMS_calcBF" + Path.DirectorySeparatorChar;

            _cecPpForm = new CecppForm(MDirCecpp, this);
            _lDform = new DataForm(this);
            SetGuiToState(GuiState.Start);
        }

        /// <summary>
        /// Probes write access by creating and deleting test.txt in the data-generation folder. If
        /// the file cannot be written, is missing after writing, or cannot be deleted, the user is
        /// told and the form closes.
        /// </summary>
        private void CheckFilePermission()
        {
            try
            {
                if (File.Exists(MDirDataGen + "test.txt")) File.Delete(MDirDataGen + "test.txt");
                File.WriteAllText(MDirDataGen + "test.txt", "Test");
                // The explicit throw sends a write that left no file down the same catch path as
                // an exception.
                if (File.Exists(MDirDataGen + "test.txt")) File.Delete(MDirDataGen + "test.txt");
                else throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show("No permission to write files. Start Biems with a user with enough rights.", "No rights to write files", MessageBoxButtons.OK);
                Close();
            }
        }

        /// <summary>
        /// ChooseForm picks the source. OK runs DataForm to generate or select data, No opens
        /// FileUseForm to reuse files already in the working folders, and any other result does
        /// nothing.
        /// </summary>
        private void BtDataClick(object sender, EventArgs e)
        {
            ChooseForm lForm = new ChooseForm();
            DialogResult lChoice = lForm.ShowDialog();
            if (lChoice == DialogResult.OK)
            {
                if (_lDform.ShowDialog() == DialogResult.OK)
                {
                    _dataGenerated = true;
                    // File.Copy without an overwrite flag throws when the target exists, so each
                    // old copy is deleted first. Both working folders receive the same data.txt.
                    if (File.Exists(MDirCecpp + "data.txt")) File.Delete(MDirCecpp + "data.txt");
                    File.Copy(MDirDataGen + "data.txt", MDirCecpp + "data.txt");
                    if (File.Exists(MDirCalcbf + "data.txt")) File.Delete(MDirCalcbf + "data.txt");
                    File.Copy(MDirDataGen + "data.txt", MDirCalcbf + "data.txt");
                    // The number of observations is the line count of data.txt, blank lines
                    // included.
                    string[] lData = File.ReadAllLines(MDirDataGen + "data.txt");

                    // Each of these assignments raises CheckCharacteristicsDataAreGood through
                    // TextChanged while _mDataColumns still holds the previous value, so the
                    // status shown in between can be stale.
                    tBoxCov.Text = _lDform.txtExpVar.Text;
                    tBoxTCov.Text = "0";
                    tBoxDV.Text = _lDform.txtDV.Text;
                    tBoxValues.Text = lData.Length.ToString();
                    tBoxGroups.Text = _lDform.txtGroups.Text;
                    tBoxIseed.Text = _lDform.txtISeed.Text;

                    // Generated data are treated as having DV + EV columns. The user may regroup
                    // them later with time-varying variables: DV 2 and EV 3 give 5, and EV 1 with
                    // TEV 1 also gives 2 + 1 + 2 * 1 = 5.
                    int lColumns = int.Parse(_lDform.txtDV.Text) + int.Parse(_lDform.txtExpVar.Text);
                    _mDataColumns = lColumns;

                    lbldatacharsText.Text = "DV + EV + DV * TEV = " + lColumns + " should hold, with DV > 0.";
                    // Runs after _mDataColumns is set, so the status matches the new data. With
                    // TEV forced to 0 the sum is DV + EV, which matches by construction, for
                    // example 2 + 3 = 5.
                    CharacteristicsDataAreGood();
                    tBoxDV.Enabled = true;
                    tBoxTCov.Enabled = true;
                    tBoxCov.Enabled = true;
                    lblIseed.Visible = true;
                    tBoxIseed.Visible = true;

                    SetGuiToState(GuiState.DataGenerated);
                }
            }
            else if (lChoice == DialogResult.No)
            {
                _dataGenerated = false;
                // Reused files skip the data-settings check. The counts come straight from
                // FileUseForm, the variables are built at once and the state jumps to
                // VarsGenerated.
                FileUseForm lUseForm = new FileUseForm(MDirCecpp, MDirCalcbf);
                if (lUseForm.ShowDialog() == DialogResult.OK)
                {
                    tBoxCov.Text = lUseForm.NumberofCov.ToString();
                    tBoxTCov.Text = lUseForm.NumberOfTcov.ToString();
                    tBoxDV.Text = lUseForm.NumberOfDv.ToString();
                    tBoxValues.Text = lUseForm.NumberofValues.ToString();
                    tBoxGroups.Text = lUseForm.NumberOfGroups.ToString();
                    _mDataColumns = lUseForm.NumberOfColumns - 1;
                    SetVariables();
                    SetGuiToState(GuiState.VarsGenerated);
                    lUseForm.Close();
                }
            }

        }

        /// <summary>
        /// Rebuilds every per-variable structure from the four count boxes: the clickable names,
        /// their meanings, the column order in VarList and one standardize row per observed
        /// variable. int.Parse throws on non-numeric text, so callers must validate the boxes
        /// first.
        /// </summary>
        private void SetVariables()
        {
            VarList.Clear();
            lBoxVars.Items.Clear();
            dgvStandardize.Rows.Clear();
            _mVarNameAndMeaning.Clear();


            int lIGroup = int.Parse(tBoxGroups.Text);
            int lIDv = int.Parse(tBoxDV.Text);
            int lICov = int.Parse(tBoxCov.Text);
            int lITCov = int.Parse(tBoxTCov.Text);

            // The list box groups names by kind (all μ, then all α, then all γ), with the first
            // index the group or variable number and the second the DV. For example, 2 groups and
            // 2 DV give μ(1,1), μ(2,1), μ(1,2), μ(2,2). Keys are unique by construction, which
            // SortedList.Add requires.
            for (int i = 1; i < lIDv + 1; i++)
            {
                for (int j = 1; j < lIGroup + 1; j++)
                {
                    lBoxVars.Items.Add("μ(" + j + "," + i + ")");
                    _mVarNameAndMeaning.Add("μ(" + j + "," + i + ")", "(adjusted) mean of group " + j + " of DV" + i);
                }
            }
            for (int i = 1; i < lIDv + 1; i++)
            {
                for (int j = 1; j < lICov + 1; j++)
                {
                    lBoxVars.Items.Add("α(" + j + "," + i + ")");
                    _mVarNameAndMeaning.Add("α(" + j + "," + i + ")", "regression coefficient of EV" + j + " on DV" + i);
                }
            }
            for (int i = 1; i < lIDv + 1; i++)
            {
                for (int j = 1; j < lITCov + 1; j++)
                {
                    lBoxVars.Items.Add("γ(" + j + "," + i + ")");
                    _mVarNameAndMeaning.Add("γ(" + j + "," + i + ")", "regression coefficient of TEV" + j + " on DV" + i);
                }
            }

            // VarList uses a different order, DV by DV. For 2 groups, 1 EV and 2 DV it is μ(1,1),
            // μ(2,1), α(1,1), μ(1,2), μ(2,2), α(1,2). CalculateModel emits coefficients in this
            // order, so this is the column layout of every model and restriction row.
            for (int i = 1; i < lIDv + 1; i++)
            {
                for (int j = 1; j < lIGroup + 1; j++)
                {
                    VarList.Add("μ(" + j + "," + i + ")");
                }
                for (int j = 1; j < lICov + 1; j++)
                {
                    VarList.Add("α(" + j + "," + i + ")");
                }
                for (int j = 1; j < lITCov + 1; j++)
                {
                    VarList.Add("γ(" + j + "," + i + ")");
                }
            }

            // Each row starts on No, so BtGenDefPriorClick writes 0 for it unless the user clicks
            // Yes. The grid order DV, EV, TEV is the order of those flags.
            for (int i = 1; i < lIDv + 1; i++)
            {
                dgvStandardize.Rows.Add(new object[] { "DV" + i, false, true });
            }
            for (int i = 1; i < lICov + 1; i++)
            {
                dgvStandardize.Rows.Add(new object[] { "EV" + i, false, true });
            }
            for (int i = 1; i < lITCov + 1; i++)
            {
                dgvStandardize.Rows.Add(new object[] { "TEV" + i, false, true });
            }
            // Leaves the keypad in its empty-line state.
            SetButtons(TypeOfString.None);
        }

        /// <summary>
        /// Variables are built only after the counts add up to the expected column total.
        /// </summary>
        private void BtGenVarsClick(object sender, EventArgs e)
        {
            if (!CharacteristicsDataAreGood()) return;

            SetVariables();
            SetGuiToState(GuiState.VarsGenerated);
        }

        /// <summary>
        /// Validates the DV, EV and TEV boxes, turns unparsable ones red, updates the status label
        /// and enables btGenVars only when every check passes. The checks run in this order: DV at
        /// least 1, EV and TEV not negative, then DV + EV + DV * TEV equal to _mDataColumns. The
        /// group count box is not tested here.
        /// </summary>
        private bool CharacteristicsDataAreGood()
        {
            bool lDataOk = false;
            lblDataStatus.Visible = false;
            int lDv;
            int lCov;
            int lTCov;
            tBoxDV.BackColor = int.TryParse(tBoxDV.Text, out lDv) ? Color.White : Color.Red;
            tBoxCov.BackColor = int.TryParse(tBoxCov.Text, out lCov) ? Color.White : Color.Red;
            tBoxTCov.BackColor = int.TryParse(tBoxTCov.Text, out lTCov) ? Color.White : Color.Red;
            // The background colours double as parse results: a box counts as valid only if it was
            // just set to white.
            if (tBoxDV.BackColor == Color.White && tBoxCov.BackColor == Color.White && tBoxTCov.BackColor == Color.White)
            {
                if (lDv < 1)
                {
                    lblDataStatus.Text = "DV should at least be 1.";
                    lblDataStatus.ForeColor = Color.Red;
                    lblDataStatus.Visible = true;
                    btGenVars.Enabled = false;
                    return false;
                }
                else if (lCov < 0 || lTCov < 0)
                {
                    lblDataStatus.Text = "Number can't be below 0.";
                    lblDataStatus.ForeColor = Color.Red;
                    lblDataStatus.Visible = true;
                    btGenVars.Enabled = false;
                    return false;
                }

                // Each time-varying variable counts once per DV. For example, 2 DV, 1 EV and 2 TEV
                // need 2 + 1 + 4 = 7 columns.
                if (lDv + lCov + lDv * lTCov == _mDataColumns)
                {
                    lblDataStatus.Text = "Total is matching.";
                    lblDataStatus.ForeColor = Color.Green;
                    lblDataStatus.Visible = true;
                    btGenVars.Enabled = true;
                    lDataOk = true;
                }
                else
                {
                    lblDataStatus.Text = "Total is not matching.";
                    lblDataStatus.ForeColor = Color.Red;
                    lblDataStatus.Visible = true;
                    btGenVars.Enabled = false;
                }
            }
            else
            {
                lblDataStatus.Text = "Not all valid numbers.";
                lblDataStatus.ForeColor = Color.Red;
                lblDataStatus.Visible = true;
                btGenVars.Enabled = false;
            }
            return lDataOk;
        }

        /// <summary>
        /// TextChanged adapter for the count boxes. The result is ignored because the method
        /// already updates the label and the button.
        /// </summary>
        private void CheckCharacteristicsDataAreGood(object sender, EventArgs e)
        {
            CharacteristicsDataAreGood();
        }

        /// <summary>
        /// Validates the numeric settings, writes input_BIEMScecpp.txt plus the model and
        /// restriction files into the working folders, removes old per-model outputs from the
        /// calcBF folder and then starts the prior computation through _cecPpForm. If a write
        /// fails, the state becomes PriorsFailedGenerating so the user can correct the input and
        /// try again.
        /// </summary>
        private void BtGenDefPriorClick(object sender, EventArgs e)
        {
            StringBuilder lInput = new StringBuilder();
            try
            {
                bool lFilledInCorrectly = true;
                // The manual scale is checked only when that option is chosen; otherwise -1 is
                // written in its place.
                if (radioManuallyScale.Checked)
                {
                    int lPriorScale;
                    if(!int.TryParse(tboxManuallyScale.Text, out lPriorScale)) //NaN
                    {
                        lFilledInCorrectly = false;
                        tboxManuallyScale.BackColor = Color.Red;
                    } else tboxManuallyScale.BackColor = Color.White;
                }

                int lSsample;
                if(!int.TryParse(tboxSampleSize.Text, out lSsample)) //NaN
                {
                    lFilledInCorrectly = false;
                    tboxSampleSize.BackColor = Color.Red;
                } else tboxSampleSize.BackColor = Color.White;

                int lMbf;
                if(!int.TryParse(tboxMaxBF.Text, out lMbf))//NaN
                {
                    lFilledInCorrectly = false;
                    tboxMaxBF.BackColor = Color.Red;
                } else tboxMaxBF.BackColor = Color.White;

                if (lFilledInCorrectly)
                {
                    // Busy blocks closing, and the controls that could change models or variables
                    // are disabled while the files are built. When the run is handed over, nothing
                    // in this method restores them or the cursor.
                    Cursor = Cursors.WaitCursor;
                    Busy = true;
                    btGenDefPrior.Enabled = false;
                    grBoxDesignHyp.Enabled = false;
                    btGenVars.Enabled = false;

                    lInput.AppendLine("Input 1:\t#DV\t#cov\t#Tcov\tN\tiseed");
                    // An empty seed or -1 is written as -1; any other text is written as typed.
                    lInput.AppendLine("\t\t\t" + tBoxDV.Text + "\t" + tBoxCov.Text + "\t" + tBoxTCov.Text + "\t" + tBoxValues.Text + "\t" + 
                        (tBoxIseed.Text.Trim() == string.Empty || tBoxIseed.Text.Trim() == "-1" ? "-1" : tBoxIseed.Text));

                    lInput.AppendLine();

                    // Input 2 is written as 1; the per-variable choice follows in Input 3.
                    lInput.AppendLine("Input 2:\tstandardize data");
                    lInput.AppendLine("\t\t\t1");

                    lInput.AppendLine();

                    lInput.AppendLine("Input 3:\twhich observations to standardize");
                    lInput.Append("\t\t\t");
                    // One flag per grid row, 1 for Yes and 0 for No, in the DV, EV, TEV order set
                    // by SetVariables. The cast requires every Yes cell to hold a bool, which
                    // SetVariables and DgvStandardizeCellClick provide.
                    foreach (DataGridViewRow row in dgvStandardize.Rows)
                    {
                        if ((bool)row.Cells[1].Value) lInput.Append("1\t"); else lInput.Append("0\t");
                    }

                    lInput.AppendLine();
                    lInput.AppendLine();

                    lInput.AppendLine("Input 4:\t#Models\t#restrictions\tscale of CPP variance");
                    // A -1 restriction count marks priors equivalent to the model constraints, and
                    // a -1 scale marks the number-of-free-parameters option. For example, three
                    // models with two manual restrictions and a manual scale of 5 give 3, 2, 5.
                    if (radioManuallyScale.Checked) lInput.AppendLine("\t\t\t" + _modelList.Count + "\t" + (radioManualPrior.Checked ? _restrictionList.Count.ToString() : "-1") + "\t" + tboxManuallyScale.Text);
                    else lInput.AppendLine("\t\t\t" + _modelList.Count + "\t" + (radioManualPrior.Checked ? _restrictionList.Count.ToString() : "-1") + "\t" + "-1");
                        
                    lInput.AppendLine();

                    lInput.AppendLine("Input 5:\t#inequalities\t#equalities per model");
                    // One line per model in _modelList key order, inequalities first, then
                    // equalities. A model with two ">" lines and one "=" line writes 2 and 1.
                    // These counts let the reader split the shared files below back into models.
                    foreach (List<SingleHypothese> lList in _modelList.Values)
                    {
                        int lCountEqual = 0;
                        int lCountNotEqual = 0;
                        foreach (SingleHypothese h in lList)
                        {
                            if (h.Equality) lCountEqual++;
                            else lCountNotEqual++;
                        }
                        lInput.AppendLine("\t\t\t" + lCountNotEqual + "\t" + lCountEqual);
                    }

                    lInput.AppendLine();

                    lInput.AppendLine("Input 6:\tsample size (default=20000)\tmaxBF steps (default=Inf)\tmodel#");
                    // The model number field is written as -1.
                    lInput.Append("\t\t\t" + tboxSampleSize.Text + " \t" + tboxMaxBF.Text + "\t" + "-1");

                    try
                    {
                        File.WriteAllText(MDirCecpp + "input_BIEMScecpp.txt", lInput.ToString());
                        // Stored only after the write succeeds, so EvaluateForm later receives
                        // text that matches the file on disk.
                        _mTempInputCecpp = lInput;
                    }
                    catch (Exception)
                    {
                        lFilledInCorrectly = false;
                        MessageBox.Show("input_BIEMScecpp.txt could not be written.");
                    }

                    StringBuilder lEqualities = new StringBuilder();
                    StringBuilder lInequalities = new StringBuilder();
                    StringBuilder lRestrictions = new StringBuilder();

                    // All models' rows go into two shared files, split only by the Equality flag.
                    // Rows stay in model key order and in entry order within a model, so the
                    // counts of Input 5 are enough to split them again.
                    foreach (List<SingleHypothese> lList in _modelList.Values)
                    {
                        foreach (SingleHypothese h in lList)
                        {
                            if (h.Equality)
                            {
                                lEqualities.AppendLine(h.TextFileString);
                            }
                            else
                            {
                                lInequalities.AppendLine(h.TextFileString);
                            }
                        }
                    }

                    // With equivalent priors, the restriction file is still written, but empty.
                    if (radioManualPrior.Checked)
                    {
                        foreach (SingleHypothese h in _restrictionList)
                        {
                            lRestrictions.AppendLine(h.TextFileString);
                        }
                    }

                    try
                    {
                        // Both working folders receive identical copies of the three files.
                        File.WriteAllText(MDirCecpp + "models_equalities.txt", lEqualities.ToString());
                        File.WriteAllText(MDirCecpp + "models_inequalities.txt", lInequalities.ToString());
                        File.WriteAllText(MDirCalcbf + "models_equalities.txt", lEqualities.ToString());
                        File.WriteAllText(MDirCalcbf + "models_inequalities.txt", lInequalities.ToString());
                        File.WriteAllText(MDirCecpp + "restriction_matrix.txt", lRestrictions.ToString());
                        File.WriteAllText(MDirCalcbf + "restriction_matrix.txt", lRestrictions.ToString());

                        // Earlier per-model output files are deleted from the calcBF folder, so
                        // results of a previous run cannot be taken for the new one.
                        string[] filePaths = Directory.GetFiles(MDirCalcbf);
                        for (int i = 0; i < filePaths.Length; i++)
                        {
                            if (Path.GetFileName(filePaths[i]).StartsWith("output_BIEMS_M") || Path.GetFileName(filePaths[i]).StartsWith("output_clean_M"))
                            {
                                File.Delete(filePaths[i]);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        lFilledInCorrectly = false;
                        Busy = false;
                        MessageBox.Show("models texts could not be written.");
                    }
                    
                    try
                    {
                        // SetToWork runs only when every file was written. Otherwise Busy and the
                        // cursor are released and the state re-enables the prior button.
                        if (lFilledInCorrectly) _cecPpForm.SetToWork();
                        else
                        {
                            Busy = false;
                            SetGuiToState(GuiState.PriorsFailedGenerating);
                            Cursor = Cursors.Default;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    MessageBox.Show("Fill input fields correctly", "Invalid input", MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error putting input_BIEMScecpp.txt together.");
            }
        }

        /// <summary>
        /// Commits the composer line to the active list. CalculateModel called with true both
        /// parses the line and appends a SingleHypothese to _restrictionList or _hypotheseList, so
        /// the list box line and the stored entry are added together and share an index. A line
        /// without a spaced comparer stays in the composer.
        /// </summary>
        private void BtAddDesignHypClick(object sender, EventArgs e)
        {
            if (_inputModeRestriction)
            {
                if (CalculateModel(tBoxHypDesign.Text, _restrictionBuildList,true))
                {
                    lBoxHyps.Items.Add(tBoxHypDesign.Text);
                    _restrictionBuildList.Clear();
                    tBoxHypDesign.Text = string.Empty;
                    lblDesignError.Visible = false;
                    SetButtons(TypeOfString.None);
                }
            }
            else
            {
                if (CalculateModel(tBoxHypDesign.Text, _mBuildHypTypeList, true))
                {
                    lBoxHyps.Items.Add(tBoxHypDesign.Text);
                    _mBuildHypTypeList.Clear();
                    tBoxHypDesign.Text = string.Empty;
                    lblDesignError.Visible = false;
                    SetButtons(TypeOfString.None);
                    // Only (in)equalities can become a model; restrictions stay in their own list.
                    btDefineAsModel.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Moves the selected finished line back into the composer and removes it from both the
        /// list box and the backing list, keeping their indices aligned. If the composer already
        /// holds text, the user must agree to discard it; DialogResult.None here means there was
        /// nothing to discard.
        /// </summary>
        private void BtEditHypClick(object sender, EventArgs e)
        {
            if (lBoxHyps.SelectedIndex >= 0)
            {
                DialogResult result = DialogResult.None;

                if (tBoxHypDesign.Text != string.Empty)
                {
                    result = MessageBox.Show("Unsaved " + (_inputModeRestriction ? "restriction":"(in)equality") + " design, remove design?", 
                        "Unsaved items.",MessageBoxButtons.YesNoCancel);
                }

                if (result == DialogResult.Yes || result == DialogResult.None)
                {
                    if (_inputModeRestriction)
                    {
                        if (_restrictionList.Count > lBoxHyps.SelectedIndex)
                        {
                            // The stored token kinds become the live build list again, so further
                            // keys and Backspace continue where the line ended. The stored list
                            // was copied by GetRange when the line was committed, so no other
                            // entry shares it.
                            _restrictionBuildList = _restrictionList[lBoxHyps.SelectedIndex].HypTypeList;
                            tBoxHypDesign.Text = _restrictionList[lBoxHyps.SelectedIndex].TextBoxString;
                            lblDesignError.Visible = false;

                            _restrictionList.RemoveAt(lBoxHyps.SelectedIndex);
                            lBoxHyps.Items.Remove(lBoxHyps.SelectedItem);
                            // A stored line holds a comparer token, because CalculateModel accepts
                            // only such lines, so the list is not empty and its last kind selects
                            // the matching keypad state.
                            SetButtons(_restrictionBuildList[_restrictionBuildList.Count - 1]);
                            btAddDesignHyp.Enabled = true;
                        }
                    }
                    else
                    {
                        if (_hypotheseList.Count > lBoxHyps.SelectedIndex)
                        {
                            _mBuildHypTypeList = _hypotheseList[lBoxHyps.SelectedIndex].HypTypeList;
                            tBoxHypDesign.Text = _hypotheseList[lBoxHyps.SelectedIndex].TextBoxString;
                            lblDesignError.Visible = false;

                            _hypotheseList.RemoveAt(lBoxHyps.SelectedIndex);
                            lBoxHyps.Items.Remove(lBoxHyps.SelectedItem);
                            SetButtons(_mBuildHypTypeList[_mBuildHypTypeList.Count - 1]);
                            btAddDesignHyp.Enabled = true;
                            // Define as Model is switched off when no pending lines remain.
                            if (lBoxHyps.Items.Count < 1) btDefineAsModel.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected line from the list box and, at the same index, from the list of the
        /// active mode.
        /// </summary>
        private void BtDeleteHypClick(object sender, EventArgs e)
        {
            if (lBoxHyps.SelectedIndex >= 0)
            {
                if (_inputModeRestriction)
                {
                    _restrictionList.RemoveAt(lBoxHyps.SelectedIndex);
                }
                else
                {
                    _hypotheseList.RemoveAt(lBoxHyps.SelectedIndex);
                }
                lBoxHyps.Items.Remove(lBoxHyps.SelectedItem);
                if (lBoxHyps.Items.Count < 1) btDefineAsModel.Enabled = false;
            }
        }

        /// <summary>
        /// Backspace for the composer. A trailing point is removed on its own, because points are
        /// glued to their number and never recorded as a token kind; otherwise the last
        /// space-separated token and its kind are dropped. For example, "μ(1,1) &gt; 2.5" becomes
        /// "μ(1,1) &gt;" with kinds reduced from Variable, Comparers, Number to Variable,
        /// Comparers, while "2." only loses the point. The keypad is then set from the new last
        /// kind.
        /// </summary>
        private void BtDeleteLastHypEntryClick(object sender, EventArgs e)
        {
            if (_inputModeRestriction)
            {
                if (_restrictionBuildList.Count > 0)
                {
                    TypeOfString lReturn = _restrictionBuildList[_restrictionBuildList.Count - 1];
                    if (tBoxHypDesign.Text.EndsWith(".")) tBoxHypDesign.Text = tBoxHypDesign.Text.Remove(tBoxHypDesign.Text.Length - 1);
                    else
                    {
                        string[] split = tBoxHypDesign.Text.Split(' ');
                        string s = string.Empty;
                        for (int i = 0; i < split.Length - 1; i++)
                        {
                            s += split[i] + " ";
                        }
                        tBoxHypDesign.Text = s.Trim();
                        _restrictionBuildList.RemoveAt(_restrictionBuildList.Count - 1);
                    }

                    if (_restrictionBuildList.Count == 0) SetButtons(TypeOfString.None);
                    else
                    {
                        lReturn = _restrictionBuildList[_restrictionBuildList.Count - 1];
                        SetButtons(lReturn);
                    }
                }
            }
            else
            {
                if (_mBuildHypTypeList.Count > 0)
                {
                    TypeOfString lReturn = _mBuildHypTypeList[_mBuildHypTypeList.Count - 1];
                    if (tBoxHypDesign.Text.EndsWith(".")) tBoxHypDesign.Text = tBoxHypDesign.Text.Remove(tBoxHypDesign.Text.Length - 1);
                    else
                    {
                        string[] split = tBoxHypDesign.Text.Split(' ');
                        string s = string.Empty;
                        for (int i = 0; i < split.Length - 1; i++)
                        {
                            s += split[i] + " ";
                        }
                        tBoxHypDesign.Text = s.Trim();
                        _mBuildHypTypeList.RemoveAt(_mBuildHypTypeList.Count - 1);
                    }

                    if (_mBuildHypTypeList.Count == 0) SetButtons(TypeOfString.None);
                    else
                    {
                        lReturn = _mBuildHypTypeList[_mBuildHypTypeList.Count - 1];
                        SetButtons(lReturn);
                    }
                }
            }
        }


        /// <summary>
        /// Each keypad key passes its text and token kind to SetDesignHyp. Digits arrive one at a
        /// time and are joined into a single Number token there.
        /// </summary>
        private void BtPadOneClick(object sender, EventArgs e)
        {
            SetDesignHyp("1", TypeOfString.Number);
        }
        private void BtPadTwoClick(object sender, EventArgs e)
        {
            SetDesignHyp("2", TypeOfString.Number);
        }
        private void BtPadThreeClick(object sender, EventArgs e)
        {
            SetDesignHyp("3", TypeOfString.Number);
        }
        private void BtPadFourClick(object sender, EventArgs e)
        {
            SetDesignHyp("4", TypeOfString.Number);
        }
        private void BtPadFiveClick(object sender, EventArgs e)
        {
            SetDesignHyp("5", TypeOfString.Number);
        }
        private void BtPadSixClick(object sender, EventArgs e)
        {
            SetDesignHyp("6", TypeOfString.Number);
        }
        private void BtPadSevenClick(object sender, EventArgs e)
        {
            SetDesignHyp("7", TypeOfString.Number);
        }
        private void BtPadEightClick(object sender, EventArgs e)
        {
            SetDesignHyp("8", TypeOfString.Number);
        }
        private void BtPadNineClick(object sender, EventArgs e)
        {
            SetDesignHyp("9", TypeOfString.Number);
        }
        private void BtPadZeroClick(object sender, EventArgs e)
        {
            SetDesignHyp("0", TypeOfString.Number);
        }
        private void BtPadPointClick(object sender, EventArgs e)
        {
            SetDesignHyp(".", TypeOfString.Dot);
        }
        private void BtPadPlusClick(object sender, EventArgs e)
        {
            SetDesignHyp("+", TypeOfString.ModifierAdd);
        }
        private void BtPadMinClick(object sender, EventArgs e)
        {
            // Minus shares the ModifierAdd kind with plus; SimplifyModel tells them apart by the
            // token text.
            SetDesignHyp("-", TypeOfString.ModifierAdd);
        }
        private void BtPadTimesClick(object sender, EventArgs e)
        {
            // Times and divide share ModifierPower; SimplifyModel reads the token text to choose
            // the operation.
            SetDesignHyp("*", TypeOfString.ModifierPower);
        }
        private void BtPadDevideClick(object sender, EventArgs e)
        {
            SetDesignHyp("/", TypeOfString.ModifierPower);
        }
        private void BtPadRightClick(object sender, EventArgs e)
        {
            SetDesignHyp(">", TypeOfString.Comparers);
        }
        private void BtPadIsClick(object sender, EventArgs e)
        {
            SetDesignHyp("=", TypeOfString.Comparers);
        }
        /// <summary>
        /// Sends a single "~". SetButtons keeps this key disabled in every branch.
        /// </summary>
        private void BtPadLikeClick(object sender, EventArgs e)
        {
            SetDesignHyp("~", TypeOfString.Comparers);
        }
        private void BtPadLeftClick(object sender, EventArgs e)
        {
            SetDesignHyp("<", TypeOfString.Comparers);
        }
        /// <summary>
        /// Double-clicking a name adds it as a Variable token.
        /// </summary>
        private void LBoxVarsMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lBoxVars.SelectedItem != null) SetDesignHyp(lBoxVars.Items[lBoxVars.SelectedIndex].ToString(), TypeOfString.Variable);
        }

        /// <summary>
        /// A single click only shows the meaning of the clicked name.
        /// </summary>
        private void LBoxVarsMouseClick(object sender, MouseEventArgs e)
        {
            if (lBoxVars.SelectedItem != null)
            {
                string lResult;
                lblSelectedVar.Text = (_mVarNameAndMeaning.TryGetValue(lBoxVars.SelectedItem.ToString(), out lResult) ? lResult : "");
            }
            else
            {
                lblSelectedVar.Text = "";
            }
        }

        /// <summary>
        /// Appends one token after checking it against the current end of the composer text. Tokens
        /// are separated by spaces, except that digits and a point after a number or point are
        /// glued on without a space and without a new kind entry. This keeps one kind entry per
        /// space-separated token, which CalculateModel and SimplifyModel rely on. On success the
        /// keypad is updated and Add to list follows a dry run of CalculateModel; on failure only
        /// the error label changes.
        /// </summary>
        private void SetDesignHyp(string aStringToAdd, TypeOfString aType)
        {
            // The meaning label belongs to the last clicked variable, so any other key clears it.
            if (aType != TypeOfString.Variable) lblSelectedVar.Text = "";

            string lError = string.Empty;
            bool lSpace = false;
            bool lNodot = false;

            if (tBoxHypDesign.Text.Trim() != string.Empty)
            {
                switch (aType)
                {
                    // A line holds one comparer: CheckContainsComparer looks for >, <, = or ~
                    // anywhere in the text. A comparer may not follow +, -, *, / or a bare point.
                    case TypeOfString.Comparers:
                        if (!CheckContainsComparer())
                        {
                            bool lEndWithAddModifier = CheckEndWithAddModifier();
                            bool lEndWithPowerModifier = CheckEndWithPowerModifier();
                            bool lEndWithDot = CheckEndWithDot();

                            if (lEndWithAddModifier || lEndWithPowerModifier || lEndWithDot) lError = "Cannot add comparer at this place.";
                            else lSpace = true;
                        }
                        else
                        {
                            lError = "Already contains a constraint.";
                        }
                        break;
                    // A point may only follow a number that has no point yet. The split examines
                    // the last token, so "2.5" cannot get a second point. The point is glued on
                    // and gets no kind entry.
                    case TypeOfString.Dot:
                        bool lEndWithComparer = CheckEndWithComparer();
                        bool lDoEndWithAddModifier = CheckEndWithAddModifier();
                        bool lDoEndWithPowerModifier = CheckEndWithPowerModifier();

                        bool lDoEndWithDot = CheckEndWithDot();
                        bool lEndWithVar = CheckEndWithVar();


                        if (lEndWithComparer || lDoEndWithAddModifier || lDoEndWithPowerModifier || lDoEndWithDot || lEndWithVar)
                            lError = "Cannot add point at this place.";
                        else
                        {
                            string[] split = tBoxHypDesign.Text.Split(' ');
                            if (split[split.Length - 1].Contains("."))
                            {
                                lError = "Cannot add point at this place.";
                            }
                            else lNodot = true;
                        }
                        break;
                    // Plus and minus may follow anything except another plus or minus or a bare
                    // point, which allows signed terms after a comparer or after * or /.
                    case TypeOfString.ModifierAdd:
                        bool lEndWithAddModifierFm1 = CheckEndWithAddModifier();
                        bool lEndWithDotFm1 = CheckEndWithDot();
                        if (lEndWithAddModifierFm1 || lEndWithDotFm1)
                            lError = "Cannot add modifier at this place.";
                        else
                            lSpace = true;
                        break;
                    // Times and divide may only follow a number, so multiplication and division
                    // start from a literal, as in 2 * μ(1,1).
                    case TypeOfString.ModifierPower:
                        bool lEndWithComparerFm2 = CheckEndWithComparer();
                        bool lEndWithAddModifierFm2 = CheckEndWithAddModifier();
                        bool lEndWithPowerModifierFm2 = CheckEndWithPowerModifier();
                        bool lEndWithDotFm2 = CheckEndWithDot();
                        bool lEndWithVarFm2 = CheckEndWithVar();
                        if (lEndWithComparerFm2 || lEndWithAddModifierFm2 ||
                            lEndWithPowerModifierFm2 || lEndWithDotFm2 || lEndWithVarFm2)
                            lError = "Cannot add modifier at this place.";
                        else
                            lSpace = true;
                        break;
                    // A digit after a comparer or operator starts a new Number token with a space.
                    // After a digit or point it extends the current number: 2, 5, point, 5 builds
                    // "25.5" as one token.
                    case TypeOfString.Number:
                        bool lEndWithVarFm3 = CheckEndWithVar();
                        if (lEndWithVarFm3) lError = "Cannot add number at this place.";
                        else
                        {
                            bool lEndWithComparerFm3 = CheckEndWithComparer();
                            bool lEndWithAddModifierFm3 = CheckEndWithAddModifier();
                            bool lEndWithPowerModifierFm3 = CheckEndWithPowerModifier();
                            if (lEndWithComparerFm3 || lEndWithAddModifierFm3 ||
                                lEndWithPowerModifierFm3) lSpace = true;
                            else
                            {
                                bool lEndWithNumber = CheckEndWithNumber(tBoxHypDesign.Text);
                                bool lEndWithDotFm3 = CheckEndWithDot();
                                if (lEndWithNumber || lEndWithDotFm3) lNodot = true;
                            }
                        }
                        break;
                    // In restriction mode a line may hold at most two variables. A variable may
                    // not follow a variable, a number, a point or "/", but may follow "*", so a
                    // numeric coefficient is always joined to its variable by "*".
                    case TypeOfString.Variable:
                        if (_inputModeRestriction)
                        {
                            int count = 0;
                            foreach (TypeOfString lType in _restrictionBuildList)
                            {
                                if (lType == TypeOfString.Variable)
                                {
                                    count++;
                                }
                            }

                            if (count == 2)
                            {
                                lError = "Cannot have more than two variables in a restriction.";
                            }
                        }

                        if (lError == string.Empty)
                        {
                            bool lEndWithVarFm4 = CheckEndWithVar();
                            bool lEndWithNumberFm4 = CheckEndWithNumber(tBoxHypDesign.Text);
                            bool lEndWithDotFm4 = CheckEndWithDot();
                            if (lEndWithVarFm4 || lEndWithNumberFm4 || lEndWithDotFm4) lError = "Cannot add variable at this place.";
                            else
                            {
                                bool lEndWithPowerModifierFm4 = CheckEndWithPowerModifier();
                                if (lEndWithPowerModifierFm4)
                                {
                                    if (tBoxHypDesign.Text.EndsWith("/"))
                                    {
                                        lError = "Cannot add variable at this place.";
                                    }
                                    else lSpace = true;
                                }
                                else
                                {
                                    lSpace = true;
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                // On an empty line only a point or a comparer is refused; every other key becomes
                // the first token.
                if (aType == TypeOfString.Dot) lError = "Cannot start with a point.";
                if (aType == TypeOfString.Comparers) lError = "Cannot start with comparer.";
            }

            if (lError == string.Empty)
            {
                if (tBoxHypDesign.Text.Trim() == string.Empty)
                {
                    tBoxHypDesign.Text = aStringToAdd;
                    // lNodot is true only for glued digits and points, which extend the previous
                    // Number entry instead of adding one.
                    if (!lNodot)
                    {
                        if (_inputModeRestriction) _restrictionBuildList.Add(aType); else _mBuildHypTypeList.Add(aType);
                    }
                }
                else
                {
                    tBoxHypDesign.Text += (lSpace ? " " : "") + aStringToAdd;
                    if (!lNodot)
                    {
                        if (_inputModeRestriction) _restrictionBuildList.Add(aType); else _mBuildHypTypeList.Add(aType);
                    }
                }
                lblDesignError.Visible = false;
                SetButtons(aType);
                // Dry run of CalculateModel, which succeeds only once a comparer has a space on
                // both sides. "μ(1,1) >" is not yet accepted; "μ(1,1) > 0" is.
                btAddDesignHyp.Enabled = CalculateModel(tBoxHypDesign.Text,
                    _inputModeRestriction ? _restrictionBuildList : _mBuildHypTypeList, false);
            }
            else
            {
                lblDesignError.Text = lError;
                lblDesignError.Visible = true;
            }
        }

        /// <summary>
        /// Enables the keys that may follow the last token kind. SetDesignHyp checks its own rules
        /// again, so these states guide the user rather than enforce the grammar.
        /// </summary>
        private void SetButtons(TypeOfString lAddedString)
        {
            switch (lAddedString)
            {
                // After a variable: a comparer, + or -. Here and after a number, < and > are
                // offered only in model mode, so restriction lines use "=".
                case TypeOfString.Variable:
                    btPadOne.Enabled = false;
                    btPadTwo.Enabled = false;
                    btPadThree.Enabled = false;
                    btPadFour.Enabled = false;
                    btPadFive.Enabled = false;
                    btPadSix.Enabled = false;
                    btPadSeven.Enabled = false;
                    btPadEight.Enabled = false;
                    btPadNine.Enabled = false;
                    btPadZero.Enabled = false;
                    btPadPoint.Enabled = false;
                    btPadDevide.Enabled = false;
                    btPadTimes.Enabled = false;
                    btPadLeft.Enabled = !_inputModeRestriction;
                    btPadRight.Enabled = !_inputModeRestriction;
                    btPadLike.Enabled = false;
                    btPadIs.Enabled = true;
                    btPadMin.Enabled = true;
                    btPadPlus.Enabled = true;
                    lBoxVars.Enabled = false;
                    break;
                // After a number: more digits, a point, * or /, + or -, or a comparer. The
                // variable list stays off because a variable after a number needs "*" in between.
                case TypeOfString.Number:
                    btPadOne.Enabled = true;
                    btPadTwo.Enabled = true;
                    btPadThree.Enabled = true;
                    btPadFour.Enabled = true;
                    btPadFive.Enabled = true;
                    btPadSix.Enabled = true;
                    btPadSeven.Enabled = true;
                    btPadEight.Enabled = true;
                    btPadNine.Enabled = true;
                    btPadZero.Enabled = true;
                    btPadPoint.Enabled = true;
                    btPadDevide.Enabled = true;
                    btPadTimes.Enabled = true;
                    btPadLeft.Enabled = !_inputModeRestriction;
                    btPadRight.Enabled = !_inputModeRestriction;
                    btPadLike.Enabled = false;
                    btPadIs.Enabled = true;
                    btPadMin.Enabled = true;
                    btPadPlus.Enabled = true;
                    lBoxVars.Enabled = false;
                    break;
                // After a comparer: digits, a sign or a variable, but no second comparer.
                case TypeOfString.Comparers:
                    btPadOne.Enabled = true;
                    btPadTwo.Enabled = true;
                    btPadThree.Enabled = true;
                    btPadFour.Enabled = true;
                    btPadFive.Enabled = true;
                    btPadSix.Enabled = true;
                    btPadSeven.Enabled = true;
                    btPadEight.Enabled = true;
                    btPadNine.Enabled = true;
                    btPadZero.Enabled = true;
                    btPadPoint.Enabled = false;
                    btPadDevide.Enabled = false;
                    btPadTimes.Enabled = false;
                    btPadLeft.Enabled = false;
                    btPadRight.Enabled = false;
                    btPadLike.Enabled = false;
                    btPadIs.Enabled = false;
                    btPadMin.Enabled = true;
                    btPadPlus.Enabled = true;
                    lBoxVars.Enabled = true;
                    break;
                // After a point only digits can follow.
                case TypeOfString.Dot:
                    btPadOne.Enabled = true;
                    btPadTwo.Enabled = true;
                    btPadThree.Enabled = true;
                    btPadFour.Enabled = true;
                    btPadFive.Enabled = true;
                    btPadSix.Enabled = true;
                    btPadSeven.Enabled = true;
                    btPadEight.Enabled = true;
                    btPadNine.Enabled = true;
                    btPadZero.Enabled = true;
                    btPadPoint.Enabled = false;
                    btPadDevide.Enabled = false;
                    btPadTimes.Enabled = false;
                    btPadLeft.Enabled = false;
                    btPadRight.Enabled = false;
                    btPadLike.Enabled = false;
                    btPadIs.Enabled = false;
                    btPadMin.Enabled = false;
                    btPadPlus.Enabled = false;
                    lBoxVars.Enabled = false;
                    break;
                // After + or -, and likewise after * or /, a number, another sign or a variable
                // may follow.
                case TypeOfString.ModifierAdd:
                    btPadOne.Enabled = true;
                    btPadTwo.Enabled = true;
                    btPadThree.Enabled = true;
                    btPadFour.Enabled = true;
                    btPadFive.Enabled = true;
                    btPadSix.Enabled = true;
                    btPadSeven.Enabled = true;
                    btPadEight.Enabled = true;
                    btPadNine.Enabled = true;
                    btPadZero.Enabled = true;
                    btPadPoint.Enabled = false;
                    btPadDevide.Enabled = false;
                    btPadTimes.Enabled = false;
                    btPadLeft.Enabled = false;
                    btPadRight.Enabled = false;
                    btPadLike.Enabled = false;
                    btPadIs.Enabled = false;
                    btPadMin.Enabled = true;
                    btPadPlus.Enabled = true;
                    lBoxVars.Enabled = true;
                    break;
                case TypeOfString.ModifierPower:
                    btPadOne.Enabled = true;
                    btPadTwo.Enabled = true;
                    btPadThree.Enabled = true;
                    btPadFour.Enabled = true;
                    btPadFive.Enabled = true;
                    btPadSix.Enabled = true;
                    btPadSeven.Enabled = true;
                    btPadEight.Enabled = true;
                    btPadNine.Enabled = true;
                    btPadZero.Enabled = true;
                    btPadPoint.Enabled = false;
                    btPadDevide.Enabled = false;
                    btPadTimes.Enabled = false;
                    btPadLeft.Enabled = false;
                    btPadRight.Enabled = false;
                    btPadLike.Enabled = false;
                    btPadIs.Enabled = false;
                    btPadMin.Enabled = true;
                    btPadPlus.Enabled = true;
                    lBoxVars.Enabled = true;
                    break;
                // None is the empty-line state: digits, + or - and variables.
                case TypeOfString.None:
                    btPadOne.Enabled = true;
                    btPadTwo.Enabled = true;
                    btPadThree.Enabled = true;
                    btPadFour.Enabled = true;
                    btPadFive.Enabled = true;
                    btPadSix.Enabled = true;
                    btPadSeven.Enabled = true;
                    btPadEight.Enabled = true;
                    btPadNine.Enabled = true;
                    btPadZero.Enabled = true;
                    btPadPoint.Enabled = false;
                    btPadDevide.Enabled = false;
                    btPadTimes.Enabled = false;
                    btPadLeft.Enabled = false;
                    btPadRight.Enabled = false;
                    btPadLike.Enabled = false;
                    btPadIs.Enabled = false;
                    btPadMin.Enabled = true;
                    btPadPlus.Enabled = true;
                    lBoxVars.Enabled = true;
                    break;
                // Any other kind switches the whole keypad off.
                default:
                    btPadOne.Enabled = false;
                    btPadTwo.Enabled = false;
                    btPadThree.Enabled = false;
                    btPadFour.Enabled = false;
                    btPadFive.Enabled = false;
                    btPadSix.Enabled = false;
                    btPadSeven.Enabled = false;
                    btPadEight.Enabled = false;
                    btPadNine.Enabled = false;
                    btPadZero.Enabled = false;
                    btPadPoint.Enabled = false;
                    btPadDevide.Enabled = false;
                    btPadTimes.Enabled = false;
                    btPadLeft.Enabled = false;
                    btPadRight.Enabled = false;
                    btPadLike.Enabled = false;
                    btPadIs.Enabled = false;
                    btPadMin.Enabled = false;
                    btPadPlus.Enabled = false;
                    lBoxVars.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// True when the composer ends with any name in lBoxVars, so it gives a useful result only
        /// after SetVariables has filled that list.
        /// </summary>
        private bool CheckEndWithVar()
        {
            bool lResult = false;
            foreach (string s in lBoxVars.Items)
            {
                if (tBoxHypDesign.Text.EndsWith(s)) lResult = true;
            }
            return lResult;
        }

        /// <summary>
        /// These helpers look only at the composer text, not at the kind list, so they see a glued
        /// number like "2.5" as ending in a digit.
        /// </summary>
        private bool CheckEndWithAddModifier()
        {
            bool lResult = false;

            List<string> lListOfModifiers = new List<string> { "+", "-" };
            foreach (string s in lListOfModifiers)
            {
                if (tBoxHypDesign.Text.EndsWith(s)) lResult = true;
            }

            return lResult;
        }
        private bool CheckEndWithPowerModifier()
        {
            bool lResult = false;

            List<string> lListOfModifiers = new List<string> { "*", "/" };
            foreach (string s in lListOfModifiers)
            {
                if (tBoxHypDesign.Text.EndsWith(s)) lResult = true;
            }

            return lResult;
        }

        /// <summary>
        /// Uses Contains rather than EndsWith, to allow only one comparer per line.
        /// </summary>
        private bool CheckContainsComparer()
        {
            bool lResult = false;

            List<string> lListOfComparers = new List<string> { ">", "<", "=", "~" };
            foreach (string s in lListOfComparers)
            {
                if (tBoxHypDesign.Text.Contains(s)) lResult = true;
            }

            return lResult;
        }

        private bool CheckEndWithComparer()
        {
            bool lResult = false;

            List<string> lListOfComparers = new List<string> { ">", "<", "=", "~" };
            foreach (string s in lListOfComparers)
            {
                if (tBoxHypDesign.Text.EndsWith(s)) lResult = true;
            }

            return lResult;
        }

        /// <summary>
        /// A trailing point marks a number still being typed.
        /// </summary>
        private bool CheckEndWithDot()
        {
            bool lResult = false;
            if (tBoxHypDesign.Text.EndsWith(".")) lResult = true;
            return lResult;
        }

        /// <summary>
        /// True when the last character is a digit. The caller must pass non-empty text, because
        /// Substring with start -1 throws; SetDesignHyp calls it only inside its non-empty branch.
        /// </summary>
        private static bool CheckEndWithNumber(string aInput)
        {
            bool lResult = false;
            aInput = aInput.Substring(aInput.Length - 1, 1);
            int temp;
            if (int.TryParse(aInput, out temp))
            {
                lResult = true;
            }
            return lResult;
        }

        /// <summary>
        /// Turns a composed line into a coefficient row. The first spaced comparer found decides
        /// the kind; the kind list is split at its first Comparers entry and the text at the
        /// comparer character. Each side is reduced by SimplifyModel and CombineLists forms left
        /// minus right ("&lt;" uses right minus left, so every inequality row reads as
        /// greater-than). The row has one coefficient per VarList name, 0 for absent names, then
        /// the negated constant. With lAddToList false only the parse is tried.
        /// </summary>
        private bool CalculateModel(string aHyp, List<TypeOfString> aTypeOf, bool lAddToList)
        {
            StringBuilder lInternString = new StringBuilder();
            bool lEquality = false;

            // For an equality the last field is the right-hand side once the constant is moved
            // across. With VarList μ(1,1), μ(2,1), the line "μ(1,1) = 3" gives the row 1, 0, 3.
            if (aHyp.Contains(" = "))
            {
                // The kind list has one entry per space-separated token, so the entries before the
                // comparer describe the left text and those after it the right text.
                int indexOfComparers = aTypeOf.IndexOf(TypeOfString.Comparers);

                SortedList<string, double> lLeftSide = SimplifyModel(aHyp.Substring(0, aHyp.IndexOf('=')), aTypeOf.GetRange(0, indexOfComparers));
                SortedList<string, double> lRightSide = SimplifyModel(aHyp.Substring(aHyp.IndexOf('=') + 1), aTypeOf.GetRange(indexOfComparers + 1, aTypeOf.Count - (indexOfComparers + 1)));

                SortedList<string, double> lLinearCombination = CombineLists(lLeftSide, lRightSide);

                foreach (string lVAriable in VarList)
                {
                    if (lLinearCombination.ContainsKey(lVAriable))
                    {
                        // InvariantCulture writes "." as the decimal separator whatever the system
                        // culture is.
                        lInternString.Append(lLinearCombination[lVAriable].ToString(CultureInfo.InvariantCulture.NumberFormat) + "\t");
                    }
                    else lInternString.Append("0\t");
                }
                // "@@" is the key SimplifyModel uses for the constant; negating it moves the
                // constant to the right-hand side.
                if (lLinearCombination.ContainsKey("@@")) lInternString.Append((-lLinearCombination["@@"]).ToString(CultureInfo.InvariantCulture.NumberFormat));
                else lInternString.Append("0");
                lEquality = true;
            }
            else if (aHyp.Contains(" > "))
            {
                // Worked example: "μ(1,1) > μ(2,1) + 2" gives left {μ(1,1): 1} and right {μ(2,1):
                // 1, @@: 2}, combined {μ(1,1): 1, μ(2,1): -1, @@: -2}. With VarList μ(1,1), μ(2,1)
                // the row is 1, -1, 2, meaning μ(1,1) - μ(2,1) > 2.
                int indexOfComparers = aTypeOf.IndexOf(TypeOfString.Comparers);

                SortedList<string, double> lLeftSide = SimplifyModel(aHyp.Substring(0, aHyp.IndexOf('>')), aTypeOf.GetRange(0, indexOfComparers));
                SortedList<string, double> lRightSide = SimplifyModel(aHyp.Substring(aHyp.IndexOf('>') + 1), aTypeOf.GetRange(indexOfComparers + 1, aTypeOf.Count - (indexOfComparers + 1)));

                SortedList<string, double> lLinearCombination = CombineLists(lLeftSide, lRightSide);

                foreach (string lVAriable in VarList)
                {
                    if (lLinearCombination.ContainsKey(lVAriable))
                    {
                        lInternString.Append(lLinearCombination[lVAriable].ToString(CultureInfo.InvariantCulture.NumberFormat) + "\t");
                    }
                    else lInternString.Append("0\t");
                }
                if (lLinearCombination.ContainsKey("@@")) lInternString.Append((-lLinearCombination["@@"]).ToString(CultureInfo.InvariantCulture.NumberFormat));
                else lInternString.Append("0");
            }
            else if (aHyp.Contains(" < "))
            {
                int indexOfComparers = aTypeOf.IndexOf(TypeOfString.Comparers);

                SortedList<string, double> lLeftSide = SimplifyModel(aHyp.Substring(0, aHyp.IndexOf('<')), aTypeOf.GetRange(0, indexOfComparers));
                SortedList<string, double> lRightSide = SimplifyModel(aHyp.Substring(aHyp.IndexOf('<') + 1), aTypeOf.GetRange(indexOfComparers + 1, aTypeOf.Count - (indexOfComparers + 1)));

                // Swapping the arguments turns a < b into b - a > 0, so inequality rows share one
                // direction.
                SortedList<string, double> lLinearCombination = CombineLists(lRightSide, lLeftSide);

                foreach (string lVAriable in VarList)
                {
                    if (lLinearCombination.ContainsKey(lVAriable))
                    {
                        lInternString.Append(lLinearCombination[lVAriable].ToString(CultureInfo.InvariantCulture.NumberFormat) + "\t");
                    }
                    else lInternString.Append("0\t");
                }
                if (lLinearCombination.ContainsKey("@@")) lInternString.Append((-lLinearCombination["@@"]).ToString(CultureInfo.InvariantCulture.NumberFormat));
                else lInternString.Append("0");
            }
            else
            {
                // Any other line is rejected, including one with "~" or with nothing yet after its
                // comparer.
                return false;
            } 

            if (lAddToList)
            {
                SingleHypothese lSHypothese = new SingleHypothese();
                // GetRange copies the list, so clearing the live build list after a commit leaves
                // the stored copy intact.
                lSHypothese.HypTypeList = aTypeOf.GetRange(0, aTypeOf.Count);
                lSHypothese.TextBoxString = tBoxHypDesign.Text;
                lSHypothese.TextFileString = lInternString.ToString();
                lSHypothese.Equality = lEquality;
                if (_inputModeRestriction) _restrictionList.Add(lSHypothese);
                else _hypotheseList.Add(lSHypothese);
            }

            return true;
        }

        /// <summary>
        /// Reduces one side of a line to a coefficient per variable plus a constant under "@@",
        /// walking the kind list and the space-separated tokens in step. lMid holds a pending
        /// number: it becomes a variable's coefficient when * or / leads to that variable, or is
        /// added to the constant when a new signed term starts or the side ends. For example, "2 *
        /// μ(1,1) - 3" gives {μ(1,1): 2, @@: -3}, "- 2 * μ(1,1)" gives {μ(1,1): -2} and "2 / 4 *
        /// μ(1,1)" gives {μ(1,1): 0.5}.
        /// </summary>
        private static SortedList<string, double> SimplifyModel(string aHyp, List<TypeOfString> aTypeOf)
        {
            SortedList<string, double> lPolynominal = new SortedList<string, double>();
            // After trimming, the side is split on single spaces; index i into this array matches
            // index i into aTypeOf.
            string[] lString = aHyp.Trim().Split(' ');

            int i = 0;
            double lMid = 0;
            TypeOfString lPrev = TypeOfString.None;

            foreach (TypeOfString t in aTypeOf)
            {
                // The kind of the next token decides how a number after + or - is used.
                TypeOfString lIfNone = (aTypeOf.Count) > (i + 1) ? aTypeOf[i+1] : TypeOfString.None;
                switch (t)
                {
                    case TypeOfString.ModifierAdd:
                        lPrev = TypeOfString.ModifierAdd;
                        break;
                    case TypeOfString.ModifierPower:
                        lPrev = TypeOfString.ModifierPower;
                        break;
                    case TypeOfString.Number:
                        string num = lString[i];
                        // A trailing point, as in "2.", is cut off before parsing.
                        if (num.EndsWith(".")) num = num.Remove(num.IndexOf('.'));
                        // After * or /, the number multiplies or divides the pending factor
                        // according to the operator token just before it. A pending value of 0
                        // counts as no factor yet, so the number simply becomes the factor.
                        if (lPrev == TypeOfString.ModifierPower)
                        {
                            if (lMid == 0) lMid = double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                            else
                            {
                                if (lString[(i-1) >= 0 ? i-1 : 0] == "*") lMid = lMid * double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                                else if (lString[(i - 1) >= 0 ? i - 1 : 0] == "/") lMid = lMid / double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                            }
                        }
                        else if (lPrev == TypeOfString.ModifierAdd)
                        {
                            // A new signed term first moves any pending constant into "@@".
                            if (lMid != 0)
                            {
                                if (!lPolynominal.ContainsKey("@@")) lPolynominal.Add("@@", lMid);
                                else lPolynominal["@@"] = lPolynominal["@@"] + lMid;
                                lMid = 0;
                            }

                            // Sign and digits are parsed together, so "- 2" followed by * becomes
                            // a factor of -2.
                            if (lIfNone == TypeOfString.ModifierPower)
                            {
                                lMid = double.Parse(lString[i - 1] + num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                            }
                            else if (lIfNone == TypeOfString.ModifierAdd)
                            {
                                // A signed number followed by another + or - term goes straight
                                // into the constant.
                                if (lString[(i - 1) >= 0 ? i - 1 : 0] == "-")
                                {
                                    if (!lPolynominal.ContainsKey("@@")) lPolynominal.Add("@@", -double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat));
                                    else lPolynominal["@@"] = lPolynominal["@@"] - double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                                }
                                else
                                {
                                    if (!lPolynominal.ContainsKey("@@")) lPolynominal.Add("@@", double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat));
                                    else lPolynominal["@@"] = lPolynominal["@@"] + double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                                }
                            }
                            else
                            {
                                // Otherwise the signed number stays pending and reaches the
                                // constant when the side ends or the next term starts.
                                if (lString[(i - 1) >= 0 ? i - 1 : 0] == "-") lMid -= double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                                else if (lString[(i - 1) >= 0 ? i - 1 : 0] == "+") lMid += double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                                else lMid = double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                            }
                        }
                        else if (lPrev == TypeOfString.None)
                        {
                            // At the start of a side the index clamps to 0, so the number itself
                            // is compared with the sign tokens and then becomes pending as it
                            // stands.
                            if (lString[(i - 1) >= 0 ? i - 1 : 0] == "-") lMid -= double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                            else if (lString[(i - 1) >= 0 ? i - 1 : 0] == "+") lMid += double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                            else lMid = double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture.NumberFormat);
                        }

                        lPrev = TypeOfString.Number;
                        break;
                    case TypeOfString.Variable:

                        // After * or / the pending factor is the coefficient; a variable that
                        // appears again adds to its earlier coefficient.
                        if (lPrev == TypeOfString.ModifierPower)
                        {
                            if (!lPolynominal.ContainsKey(lString[i]))
                                lPolynominal.Add(lString[i], lMid); else { string par = lString[i]; lPolynominal[par] = lPolynominal[par] + lMid;}
                            lMid = 0;
                        }
                        else
                        {
                            // Without a factor, a variable counts as +1 or -1 according to the
                            // token just before it, so "μ(1,1) - μ(1,1)" leaves 0 for that name.
                            if (lString[(i - 1) >= 0 ? i - 1 : 0] == "-")
                            {
                                if (!lPolynominal.ContainsKey(lString[i])) lPolynominal.Add(lString[i], -1);
                                else { string par = lString[i]; lPolynominal[par] = lPolynominal[par] - 1; }
                            }
                            else
                            {
                                if (!lPolynominal.ContainsKey(lString[i])) lPolynominal.Add(lString[i], 1);
                                else { string par = lString[i]; lPolynominal[par] = lPolynominal[par] + 1; }
                            }
                        }

                        lPrev = TypeOfString.Variable;
                        break;
                    default:
                        break;
                }
                i++;
            }

            // A number still pending at the end is a constant term.
            if (lMid != 0)
            {
                if (!lPolynominal.ContainsKey("@@")) lPolynominal.Add("@@", lMid); else lPolynominal["@@"] = lPolynominal["@@"] + lMid;
            }

            return lPolynominal;
        }

        /// <summary>
        /// Subtracts aList2 from aList1 key by key and returns aList1 itself, which is changed in
        /// place; keys found only in aList2 are added with their sign flipped. For example, {a: 1}
        /// minus {b: 1, @@: 2} gives {a: 1, b: -1, @@: -2}.
        /// </summary>
        private static SortedList<string, double> CombineLists(SortedList<string, double> aList1, SortedList<string, double> aList2)
        {

            foreach (KeyValuePair<string, double> l2V in aList2)
            {
                if (aList1.ContainsKey(l2V.Key))
                {
                    SortedList<string, double> lList = aList1;
                    string par = l2V.Key;
                    lList[l2V.Key] = lList[par] - l2V.Value; 
                }
                else
                    aList1.Add(l2V.Key, -l2V.Value);
            }

            return aList1;
        }

        /// <summary>
        /// Attached to lBoxHyps: Edit and Delete for the line list are available only while a line
        /// is selected.
        /// </summary>
        private void LBoxModelsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (lBoxHyps.SelectedIndex > -1)
            {
                btEditHyp.Enabled = true;
                btDeleteHyp.Enabled = true;
            }
            else
            {
                btEditHyp.Enabled = false;
                btDeleteHyp.Enabled = false;
            }
        }

        /// <summary>
        /// The grid is read-only, so the check boxes are flipped here. Any click on a row's Yes or
        /// No cell toggles that row and keeps exactly one of the two set; clicks on the name column
        /// or a header row are ignored.
        /// </summary>
        private void DgvStandardizeCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0 && e.RowIndex > -1)
            {
                if (e.ColumnIndex == 1)
                {
                    if (!(bool)dgvStandardize[1, e.RowIndex].Value)
                    {
                        dgvStandardize[1, e.RowIndex].Value = true;
                        dgvStandardize[2, e.RowIndex].Value = false;
                    }
                    else
                    {
                        dgvStandardize[1, e.RowIndex].Value = false;
                        dgvStandardize[2, e.RowIndex].Value = true;
                    }
                }
                else
                {
                    if (!(bool)dgvStandardize[2, e.RowIndex].Value)
                    {
                        dgvStandardize[1, e.RowIndex].Value = false;
                        dgvStandardize[2, e.RowIndex].Value = true;
                    }
                    else
                    {
                        dgvStandardize[1, e.RowIndex].Value = true;
                        dgvStandardize[2, e.RowIndex].Value = false;
                    }
                }
            }
        }

        /// <summary>
        /// Records the step in CurrentState and applies its pattern of enabled and visible
        /// controls; the step check boxes mirror progress.
        /// </summary>
        public void SetGuiToState(GuiState aGuiState)
        {
            CurrentState = aGuiState;
            // The data settings and the model designer share the lower panel and are not visible
            // together in any state below, so both are moved to the same corner.
            grBoxDesignHyp.Location = new Point(3, 3);
            grpboxDataSettings.Location = new Point(3, 3);
            switch (CurrentState)
            {
                case GuiState.Start:
                    chkStep1.Checked = false;
                    chkStep2.Checked = false;
                    chkStep3.Checked = false;
                    chkStep4.Checked = false;
                    btData.Enabled = true;
                    btGenVars.Enabled = false;
                    btGenDefPrior.Enabled = false;
                    btViewDefaultPrior.Enabled = false;
                    btEvaluateModels.Enabled = false;
                    grpboxDataSettings.Visible = false;
                    grBoxDesignHyp.Visible = false;
                    grBoxDesignHyp.Enabled = false;
                    groupBox7.Enabled = false;
                    groupBox6.Enabled = false;
                    groupBox1.Enabled = false;
                    groupBox3.Enabled = false;
                    break;
                case GuiState.DataGenerated:
                    chkStep1.Checked = true;
                    chkStep2.Checked = false;
                    chkStep3.Checked = false;
                    chkStep4.Checked = false;
                    btData.Enabled = true;
                    btGenVars.Enabled = true;
                    btGenDefPrior.Enabled = false;
                    btViewDefaultPrior.Enabled = false;
                    btEvaluateModels.Enabled = false;
                    grpboxDataSettings.Visible = true;
                    grpboxDataSettings.Enabled = true;
                    grBoxDesignHyp.Visible = false;
                    grBoxDesignHyp.Enabled = false;
                    groupBox7.Enabled = false;
                    groupBox6.Enabled = false;
                    groupBox1.Enabled = false;
                    groupBox3.Enabled = false;
                    break;
                // DataSelected uses the same layout as DataGenerated.
                case GuiState.DataSelected:
                    chkStep1.Checked = true;
                    chkStep2.Checked = false;
                    chkStep3.Checked = false;
                    chkStep4.Checked = false;
                    btData.Enabled = true;
                    btGenVars.Enabled = true;
                    btGenDefPrior.Enabled = false;
                    btViewDefaultPrior.Enabled = false;
                    btEvaluateModels.Enabled = false;
                    grpboxDataSettings.Visible = true;
                    grpboxDataSettings.Enabled = true;
                    grBoxDesignHyp.Visible = false;
                    grBoxDesignHyp.Enabled = false;
                    groupBox7.Enabled = false;
                    groupBox6.Enabled = false;
                    groupBox1.Enabled = false;
                    groupBox3.Enabled = false;
                    break;
                // Once variables exist, data input and variable generation are locked. The prior
                // button stays off until BtDefineAsModelClick creates a model.
                case GuiState.VarsGenerated:
                    chkStep1.Checked = true;
                    chkStep2.Checked = true;
                    chkStep3.Checked = false;
                    chkStep4.Checked = false;
                    btData.Enabled = false;
                    btGenVars.Enabled = false;
                    btGenDefPrior.Enabled = false;
                    btViewDefaultPrior.Enabled = false;
                    btEvaluateModels.Enabled = false;
                    grpboxDataSettings.Visible = false;
                    grBoxDesignHyp.Visible = true;
                    grBoxDesignHyp.Enabled = true;
                    groupBox7.Enabled = true;
                    groupBox6.Enabled = true;
                    groupBox1.Enabled = true;
                    groupBox3.Enabled = true;
                    break;
                // The VarsGenerated layout with the prior button on, so a corrected setup can be
                // sent again.
                case GuiState.PriorsFailedGenerating:
                    chkStep1.Checked = true;
                    chkStep2.Checked = true;
                    chkStep3.Checked = false;
                    chkStep4.Checked = false;
                    btData.Enabled = false;
                    btGenVars.Enabled = false;
                    btGenDefPrior.Enabled = true;
                    btViewDefaultPrior.Enabled = false;
                    btEvaluateModels.Enabled = false;
                    grpboxDataSettings.Visible = false;
                    grBoxDesignHyp.Visible = true;
                    grBoxDesignHyp.Enabled = true;
                    groupBox7.Enabled = true;
                    groupBox6.Enabled = true;
                    groupBox1.Enabled = true;
                    groupBox3.Enabled = true;
                    break;
                // After priors, the editing groups are disabled but grBoxDesignHyp stays enabled,
                // because Step Back and Close sit inside it.
                case GuiState.PriorsGenerated:
                    chkStep1.Checked = true;
                    chkStep2.Checked = true;
                    chkStep3.Checked = true;
                    chkStep4.Checked = false;
                    btData.Enabled = false;
                    btGenVars.Enabled = false;
                    btGenDefPrior.Enabled = false;
                    btViewDefaultPrior.Enabled = true;
                    btEvaluateModels.Enabled = true;
                    grpboxDataSettings.Visible = false;
                    grBoxDesignHyp.Visible = true;
                    grBoxDesignHyp.Enabled = true;
                    groupBox7.Enabled = false;
                    groupBox6.Enabled = false;
                    groupBox1.Enabled = false;
                    groupBox3.Enabled = false;
                    break;
                case GuiState.BfCalculated:
                    chkStep1.Checked = true;
                    chkStep2.Checked = true;
                    chkStep3.Checked = true;
                    chkStep4.Checked = true;
                    btData.Enabled = false;
                    btGenVars.Enabled = false;
                    btGenDefPrior.Enabled = false;
                    btViewDefaultPrior.Enabled = true;
                    btEvaluateModels.Enabled = false;
                    grpboxDataSettings.Visible = false;
                    grBoxDesignHyp.Visible = true;
                    grBoxDesignHyp.Enabled = true;
                    groupBox7.Enabled = false;
                    groupBox6.Enabled = false;
                    groupBox1.Enabled = false;
                    groupBox3.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// The manual scale box is usable only while its option is selected.
        /// </summary>
        private void RadioManuallyScaleCheckedChanged(object sender, EventArgs e)
        {
            tboxManuallyScale.Enabled = radioManuallyScale.Checked;
        }

        /// <summary>
        /// Shows the same CecppForm instance modally, so it displays what that instance holds from
        /// the last run.
        /// </summary>
        private void BtViewDefaultPriorClick(object sender, EventArgs e)
        {
            _cecPpForm.ShowDialog(this);
        }

        /// <summary>
        /// Turns the pending (in)equalities into a model under the lowest unused number, so after
        /// deleting model 2 of 1, 2, 3 the next model is 2 again. The list object itself is stored
        /// and a new list takes its place, so further composing does not alter the saved model.
        /// </summary>
        private void BtDefineAsModelClick(object sender, EventArgs e)
        {
            if (lBoxHyps.Items.Count <= 0) return;
            bool lAdded = true;
            int i = 1;
            while (lAdded)
            {
                if (!_modelList.ContainsKey(i))
                {
                    _modelList.Add(i, _hypotheseList);
                    lAdded = false;
                }
                else i++;
            }

            _hypotheseList = new List<SingleHypothese>();
            lBoxHyps.Items.Clear();
            btEditHyp.Enabled = false;
            btDeleteHyp.Enabled = false;
            btDeleteModel.Enabled = true;
            btEditModel.Enabled = true;
            // The list box shows models in creation order, while _modelList and the written files
            // use number order. The "Model N" text is parsed back to find the key.
            listboxModels.Items.Add("Model " + i);
            btGenDefPrior.Enabled = true;
        }

        /// <summary>
        /// Moves a model back into the pending list for editing and removes it from _modelList.
        /// This is refused while other pending lines exist, since there is only one pending list.
        /// The models group is disabled in restriction mode, so this runs in model mode only.
        /// </summary>
        private void BtEditModelClick(object sender, EventArgs e)
        {
            if (listboxModels.SelectedIndex > -1)
            {
                if (lBoxHyps.Items.Count > 0)
                {
                    MessageBox.Show("There are unsaved Inequalities and Equalities, save them as a Model first."
                                    , "Unsaved Inequalities and Equalities.", MessageBoxButtons.OK, 
                                    MessageBoxIcon.Asterisk);
                }
                else
                {
                    int lResult;
                    // The number is the text after "Model ", as written by BtDefineAsModelClick.
                    if (int.TryParse(listboxModels.SelectedItem.ToString()
                                        .Substring("Model ".Length), out lResult))
                    {
                        object lHyplist;
                        _modelList.TryGetValue(lResult, out lHyplist);
                        if (lHyplist != null)
                        {
                            _modelList.Remove(lResult);
                            listboxModels.Items.RemoveAt(listboxModels.SelectedIndex);
                            // The stored list becomes the pending list again, and its display
                            // lines are rebuilt from TextBoxString.
                            _hypotheseList = (List<SingleHypothese>)lHyplist;

                            foreach (SingleHypothese x in _hypotheseList)
                            {
                                lBoxHyps.Items.Add(x.TextBoxString);
                            }
                            btDefineAsModel.Enabled = true;
                        }
                    }
                }
            }
            // With no models left there is nothing to write, so the prior and model buttons are
            // switched off.
            if (listboxModels.Items.Count < 1)
            {
                btGenDefPrior.Enabled = false;
                btDeleteModel.Enabled = false;
                btEditModel.Enabled = false;
            }
        }

        /// <summary>
        /// Removes the selected model from _modelList and the list box; its number becomes free for
        /// the next model.
        /// </summary>
        private void BtDeleteModelClick(object sender, EventArgs e)
        {
            if (listboxModels.SelectedIndex > -1)
            {
                int lResult;
                if (int.TryParse(listboxModels.SelectedItem.ToString()
                                    .Substring("Model ".Length),
                                out lResult))
                {
                    object lModel;
                    _modelList.TryGetValue(lResult, out lModel);
                    if (lModel != null)
                    {
                        _modelList.Remove(lResult);
                        listboxModels.Items.RemoveAt(listboxModels.SelectedIndex);
                    }
                }
            }
            if (listboxModels.Items.Count < 1)
            {
                btGenDefPrior.Enabled = false;
                btDeleteModel.Enabled = false;
                btEditModel.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the prior output from the cecpp folder to the calcBF folder, deleting an older
        /// copy first because File.Copy does not overwrite. It then opens EvaluateForm modally with
        /// the models and the last written input text. Step 4 is ticked directly and CurrentState
        /// is left unchanged; any exception is shown as a message.
        /// </summary>
        private void BtEvaluateModelsClick(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(MDirCecpp + "output_CECPP.txt"))
                {
                    if (File.Exists(MDirCalcbf + "output_CECPP.txt")) File.Delete(MDirCalcbf + "output_CECPP.txt");
                    File.Copy(MDirCecpp + "output_CECPP.txt", MDirCalcbf + "output_CECPP.txt");
                }
                // _mTempInputCecpp is the text saved in BtGenDefPriorClick after a successful
                // write, or the empty builder left by BtRestartClick.
                EvaluateForm lForm = new EvaluateForm(_modelList, _modelList.Count, MDirCalcbf, _mTempInputCecpp);
                lForm.ShowDialog();
                lForm.Dispose();
                chkStep4.Checked = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Something went wrong: " + ex.Message);
            }
        }

        /// <summary>
        /// Closing is refused while Busy is set.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Busy) e.Cancel = true;
        }

        /// <summary>
        /// The model and restriction toggles act as a pair of exclusive buttons. Each handler
        /// unhooks the other toggle's handler before setting its Checked value, so the change does
        /// not bounce back, and hooks it again afterwards. It then switches _inputModeRestriction,
        /// relists the active finished lines, swaps the composer text with the parked text and
        /// restores the keypad from the last kind in the active build list.
        /// </summary>
        private void ChkInputModelModeCheckedChanged(object sender, EventArgs e)
        {
            if (chkInputModelMode.Checked)
            {
                chkInputRestrictionMode.CheckedChanged -= ChkInputRestrictionModeCheckedChanged;
                chkInputRestrictionMode.Checked = false;
                chkInputModelMode.Font = new Font(chkInputModelMode.Font, FontStyle.Underline);
                chkInputRestrictionMode.Font = new Font(chkInputModelMode.Font, FontStyle.Regular);
                chkInputRestrictionMode.CheckedChanged += ChkInputRestrictionModeCheckedChanged;

                _inputModeRestriction = false;
                groupBox1.Enabled = true;
                grBoxDesignHyp.Text = @"Specify Models";
                groupBox6.Text = @"2: List of (in)equalities";
                btDefineAsModel.Visible = true;

                lBoxHyps.Items.Clear();
                foreach (SingleHypothese x in _hypotheseList)
                {
                    lBoxHyps.Items.Add(x.TextBoxString);
                }

                // The composer text of the mode being left is parked. The build lists need no
                // parking because each mode has its own.
                _storeRestrictionDesign = tBoxHypDesign.Text;
                tBoxHypDesign.Text = _storeHypDesign;
                SetButtons(_mBuildHypTypeList.Count > 0 ? _mBuildHypTypeList[_mBuildHypTypeList.Count - 1] : TypeOfString.None);
            }
            else
            {
                chkInputRestrictionMode.CheckedChanged -= ChkInputRestrictionModeCheckedChanged;
                chkInputRestrictionMode.Checked = true;
                chkInputModelMode.Font = new Font(chkInputModelMode.Font, FontStyle.Regular);
                chkInputRestrictionMode.Font = new Font(chkInputModelMode.Font, FontStyle.Underline);
                chkInputRestrictionMode.CheckedChanged += ChkInputRestrictionModeCheckedChanged;

                _inputModeRestriction = true;
                groupBox1.Enabled = false;
                grBoxDesignHyp.Text = @"Specify Restrictions";
                groupBox6.Text = @"2: List of Restrictions";
                btDefineAsModel.Visible = false;

                lBoxHyps.Items.Clear();
                foreach (SingleHypothese x in _restrictionList)
                {
                    lBoxHyps.Items.Add(x.TextBoxString);
                }

                _storeHypDesign = tBoxHypDesign.Text;
                tBoxHypDesign.Text = _storeRestrictionDesign;
                SetButtons(_restrictionBuildList.Count > 0 ? _restrictionBuildList[_restrictionBuildList.Count - 1] : TypeOfString.None);
            }
        }

        /// <summary>
        /// Mirror of ChkInputModelModeCheckedChanged for the restriction toggle; the two must stay
        /// in step.
        /// </summary>
        private void ChkInputRestrictionModeCheckedChanged(object sender, EventArgs e)
        {
            if (chkInputRestrictionMode.Checked)
            {
                chkInputModelMode.CheckedChanged -= ChkInputModelModeCheckedChanged;
                chkInputModelMode.Checked = false;
                chkInputModelMode.Font = new Font(chkInputModelMode.Font, FontStyle.Regular);
                chkInputRestrictionMode.Font = new Font(chkInputModelMode.Font, FontStyle.Underline);
                chkInputModelMode.CheckedChanged += ChkInputModelModeCheckedChanged;

                _inputModeRestriction = true;
                groupBox1.Enabled = false;
                grBoxDesignHyp.Text = @"Specify Restrictions";
                groupBox6.Text = @"2: List of Restrictions";
                btDefineAsModel.Visible = false;

                lBoxHyps.Items.Clear();
                foreach (SingleHypothese x in _restrictionList)
                {
                    lBoxHyps.Items.Add(x.TextBoxString);
                }

                _storeHypDesign = tBoxHypDesign.Text;
                tBoxHypDesign.Text = _storeRestrictionDesign;
                SetButtons(_restrictionBuildList.Count > 0 ? _restrictionBuildList[_restrictionBuildList.Count - 1] : TypeOfString.None);
            }
            else
            {
                chkInputModelMode.CheckedChanged -= ChkInputModelModeCheckedChanged;
                chkInputModelMode.Checked = true;
                chkInputModelMode.Font = new Font(chkInputModelMode.Font, FontStyle.Underline);
                chkInputRestrictionMode.Font = new Font(chkInputModelMode.Font, FontStyle.Regular);
                chkInputModelMode.CheckedChanged += ChkInputModelModeCheckedChanged;

                _inputModeRestriction = false;
                groupBox1.Enabled = true;
                grBoxDesignHyp.Text = @"Specify Models";
                groupBox6.Text = @"2: List of (in)equalities";
                btDefineAsModel.Visible = true;

                lBoxHyps.Items.Clear();
                foreach (SingleHypothese x in _hypotheseList)
                {
                    lBoxHyps.Items.Add(x.TextBoxString);
                }

                _storeRestrictionDesign = tBoxHypDesign.Text;
                tBoxHypDesign.Text = _storeHypDesign;
                SetButtons(_mBuildHypTypeList.Count > 0 ? _mBuildHypTypeList[_mBuildHypTypeList.Count - 1] : TypeOfString.None);
            }
        }

        /// <summary>
        /// Manual restrictions unlock the toggles and move into restriction mode; equivalent priors
        /// lock them and force model mode. A radio button raises CheckedChanged when it is checked
        /// and when it is unchecked, so this one handler covers both directions.
        /// </summary>
        private void RadioManualPriorCheckedChanged(object sender, EventArgs e)
        {
            if (radioManualPrior.Checked)
            {
                chkInputModelMode.Enabled = true;
                chkInputRestrictionMode.Enabled = true;
                // Setting Checked raises ChkInputRestrictionModeCheckedChanged, which performs the
                // switch; if the toggle is already checked nothing is raised.
                chkInputRestrictionMode.Checked = true;
            }
            else
            {
                chkInputModelMode.Enabled = false;
                chkInputRestrictionMode.Enabled = false;
                chkInputModelMode.Checked = true;
            }
        }

        /// <summary>
        /// Close goes through Main_FormClosing, which refuses while Busy is set.
        /// </summary>
        private void BtExitClick(object sender, EventArgs e)
        {
            Close();
            Dispose();
        }

        /// <summary>
        /// Step Back: moves to the previous state, then compares the new state to decide what to
        /// discard. The button is disabled while this runs.
        /// </summary>
        private void BtRestartClick(object sender, EventArgs e)
        {
            btRestart.Enabled = false;
            switch (CurrentState)
            {
                case GuiState.Start:
                    break;
                case GuiState.DataSelected:
                    SetGuiToState(GuiState.Start);
                    break;
                case GuiState.DataGenerated:
                    SetGuiToState(GuiState.Start);
                    break;
                case GuiState.VarsGenerated:
                    // Reused files skip the data settings, so stepping back from variables goes to
                    // the start.
                    SetGuiToState(_dataGenerated ? GuiState.DataGenerated : GuiState.Start);
                    break;
                case GuiState.PriorsFailedGenerating:
                    SetGuiToState(GuiState.VarsGenerated);
                    // Going back from either prior state keeps the models, so the prior button
                    // stays on.
                    btGenDefPrior.Enabled = true;
                    break;
                case GuiState.PriorsGenerated:
                    SetGuiToState(GuiState.VarsGenerated);
                    btGenDefPrior.Enabled = true;
                    break;
                // BfCalculated and Start leave the state as it is.
                case GuiState.BfCalculated:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Below VarsGenerated, every composed line, model and setting goes back to its initial
            // value and the data form is replaced. This also happens when the state was already
            // Start.
            if (CurrentState < GuiState.VarsGenerated)
            {
                _mBuildHypTypeList.Clear();
                _hypotheseList.Clear();
                _restrictionBuildList.Clear();
                _restrictionList.Clear();
                _modelList.Clear();
                _mTempInputCecpp = new StringBuilder();
                Busy = false;
                _inputModeRestriction = false;
                tboxManuallyScale.Text = string.Empty;
                tboxMaxBF.Text = "30";
                tboxSampleSize.Text = "20000";
                // Resetting the radio buttons can switch the input mode through
                // RadioManualPriorCheckedChanged, which relists lines and swaps the composer text.
                // The list boxes and composer are cleared after it, so nothing it restores
                // survives.
                radioEquivalent.Checked = true;
                radioNumberOfFree.Checked = true;
                listboxModels.Items.Clear();
                lBoxHyps.Items.Clear();
                tBoxHypDesign.Text = string.Empty;
                _lDform.Close();
                _lDform = new DataForm(this);
            }
            // At VarsGenerated or below the prior form is replaced, so the next prior run starts
            // on a new form while the models defined so far are kept.
            if (CurrentState < GuiState.PriorsFailedGenerating)
            {
                _cecPpForm.Close();
                _cecPpForm = new CecppForm(MDirCecpp, this);
            }

            btRestart.Enabled = true;
        }

        /// <summary>
        /// The permission probe runs once the window is shown; a failure closes it.
        /// </summary>
        private void Main_Shown(object sender, EventArgs e)
        {
            CheckFilePermission();
        }
    }
}
