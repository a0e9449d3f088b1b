/*
 * Takes a data file path and counts of dependent, explanatory and time-varying explanatory
 * variables, checks the file against those counts, and copies its non-blank lines as data.txt into
 * the two directories given to the constructor. Browse only fills the path box, while Ok does all
 * reading and checking, reports the first problem in a red status label and leaves the dialog
 * open. The public counts are filled only after both copies are written and the dialog closes with
 * OK, so callers should read them only on that result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Biems
{
    /// <summary>
    /// Dialog that takes an existing data file: one observation a line, the group number in the last column.
    /// </summary>
    public class FileUseForm : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lblStatus;
        private TextBox txtFile;
        private TextBox txtDV;
        private TextBox txtCov;
        private TextBox txtTCov;
        private Button btBrowse;
        private Button btOk;
        private Button btCancel;

        /// <summary>
        /// Used as path prefixes joined directly to "data.txt", so each needs its trailing
        /// separator.
        /// </summary>
        private readonly string _mDirCecpp;
        private readonly string _mDirCalcbf;

        public int NumberOfDv { get; private set; }
        public int NumberofCov { get; private set; }
        public int NumberOfTcov { get; private set; }
        public int NumberofValues { get; private set; }
        public int NumberOfGroups { get; private set; }
        public int NumberOfColumns { get; private set; }

        public FileUseForm(string aDirCecpp, string aDirCalcbf)
        {
            InitializeComponent();
            _mDirCecpp = aDirCecpp;
            _mDirCalcbf = aDirCalcbf;
        }

        private void BtBrowseClick(object sender, EventArgs e)
        {
            using (OpenFileDialog lDialog = new OpenFileDialog())
            {
                lDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
                if (lDialog.ShowDialog(this) == DialogResult.OK) txtFile.Text = lDialog.FileName;
            }
        }

        private void BtOkClick(object sender, EventArgs e)
        {
            int lDv;
            int lCov;
            int lTCov;
            // Parsed with the invariant culture; NumberStyles.Integer accepts surrounding
            // whitespace and a leading sign, so " 2 " gives 2.
            if (!int.TryParse(txtDV.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out lDv) ||
                !int.TryParse(txtCov.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out lCov) ||
                !int.TryParse(txtTCov.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out lTCov))
            {
                ShowStatus("Not all valid numbers.");
                return;
            }
            if (lDv < 1)
            {
                ShowStatus("DV should at least be 1.");
                return;
            }
            if (lCov < 0 || lTCov < 0)
            {
                ShowStatus("Number can't be below 0.");
                return;
            }

            List<string> lLines = new List<string>();
            List<string> lGroups = new List<string>();
            int lColumns = 0;
            try
            {
                foreach (string lLine in File.ReadAllLines(txtFile.Text))
                {
                    // Runs of spaces or tabs count as one separator.
                    string[] lValues = lLine.Split(new[] { " ", "\t" }, StringSplitOptions.RemoveEmptyEntries);
                    // Blank or whitespace-only lines are skipped and left out of the copies.
                    if (lValues.Length == 0) continue;
                    // The first non-blank line fixes the column count that every later line must
                    // match.
                    if (lColumns == 0) lColumns = lValues.Length;
                    else if (lValues.Length != lColumns)
                    {
                        ShowStatus("Not all lines hold " + lColumns + " values.");
                        return;
                    }
                    // Groups are distinct last-column strings compared as text, so "1" and "01"
                    // count as two groups.
                    if (!lGroups.Contains(lValues[lValues.Length - 1])) lGroups.Add(lValues[lValues.Length - 1]);
                    lLines.Add(lLine);
                }
            }
            catch (Exception)
            {
                ShowStatus("The data file could not be read.");
                return;
            }
            if (lLines.Count == 0)
            {
                ShowStatus("The data file holds no observations.");
                return;
            }
            // One column beyond the variables holds the group; for example DV 2, EV 1 and TEV 1
            // give 2 + 1 + 2 = 5, so each line needs 6 values.
            if (lDv + lCov + lDv * lTCov != lColumns - 1)
            {
                ShowStatus("DV + EV + DV * TEV = " + (lColumns - 1) + " should hold.");
                return;
            }

            try
            {
                // The same lines go to both places; if the second write fails, the first copy
                // stays written.
                File.WriteAllLines(_mDirCecpp + "data.txt", lLines.ToArray());
                File.WriteAllLines(_mDirCalcbf + "data.txt", lLines.ToArray());
            }
            catch (Exception)
            {
                ShowStatus("data.txt could not be written.");
                return;
            }

            NumberOfDv = lDv;
            NumberofCov = lCov;
            NumberOfTcov = lTCov;
            NumberofValues = lLines.Count;
            NumberOfGroups = lGroups.Count;
            NumberOfColumns = lColumns;
            // Setting DialogResult closes the modal dialog; btOk has none of its own, so failed
            // checks keep it open.
            DialogResult = DialogResult.OK;
        }

        private void ShowStatus(string aText)
        {
            lblStatus.Text = aText;
            lblStatus.Visible = true;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lblStatus = new Label();
            this.txtFile = new TextBox();
            this.txtDV = new TextBox();
            this.txtCov = new TextBox();
            this.txtTCov = new TextBox();
            this.btBrowse = new Button();
            this.btOk = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Data file";
            // 
            // txtFile
            // 
            this.txtFile.Location = new Point(70, 12);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(280, 20);
            this.txtFile.TabIndex = 1;
            // 
            // btBrowse
            // 
            this.btBrowse.Location = new Point(356, 8);
            this.btBrowse.Name = "btBrowse";
            this.btBrowse.Size = new Size(80, 28);
            this.btBrowse.TabIndex = 2;
            this.btBrowse.Text = "Browse...";
            this.btBrowse.UseVisualStyleBackColor = true;
            this.btBrowse.Click += new EventHandler(this.BtBrowseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(155, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Number of dependent variables";
            // 
            // txtDV
            // 
            this.txtDV.Location = new Point(250, 42);
            this.txtDV.Name = "txtDV";
            this.txtDV.Size = new Size(40, 20);
            this.txtDV.TabIndex = 4;
            this.txtDV.Text = "1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Size = new Size(158, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Number of explanatory variables";
            // 
            // txtCov
            // 
            this.txtCov.Location = new Point(250, 68);
            this.txtCov.Name = "txtCov";
            this.txtCov.Size = new Size(40, 20);
            this.txtCov.TabIndex = 6;
            this.txtCov.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 97);
            this.label4.Name = "label4";
            this.label4.Size = new Size(217, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Number of time-varying explanatory variables";
            // 
            // txtTCov
            // 
            this.txtTCov.Location = new Point(250, 94);
            this.txtTCov.Name = "txtTCov";
            this.txtTCov.Size = new Size(40, 20);
            this.txtTCov.TabIndex = 8;
            this.txtTCov.Text = "0";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = Color.Red;
            this.lblStatus.Location = new Point(12, 125);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(35, 13);
            this.lblStatus.TabIndex = 9;
            this.lblStatus.Visible = false;
            // 
            // btOk
            // 
            this.btOk.Location = new Point(270, 148);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(80, 28);
            this.btOk.TabIndex = 10;
            this.btOk.Text = "Ok";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new EventHandler(this.BtOkClick);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(356, 148);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(80, 28);
            this.btCancel.TabIndex = 11;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FileUseForm
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(448, 188);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btBrowse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDV);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCov);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTCov);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileUseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Use data file";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
