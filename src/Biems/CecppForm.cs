/*
 * Runs an external prior-generation executable on a background worker, parses the text file it
 * writes into four grids, four labels and a note box, and lets the user edit the first two grids
 * and write those edits back to the same file. SetToWork starts the worker and shows a modal busy
 * dialog. The worker deletes any previous output file, starts the executable and waits for it to
 * exit. The completion handler then reads the file and shows this form modally. The file's lines
 * are held twice: once as read from disk, and once as a working copy that SaveChangesToList
 * patches by line position. Cell edits colour cells green or red and set a shared change flag,
 * which the Ok button consults before writing the working copy back and re-parsing it from memory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Biems
{
    public class CecppForm : Form
    {
        private DataGridView dgvPMB;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private DataGridView dgvPCMB;
        private GroupBox groupBox4;
        private Label label4;
        private Label label3;
        private Label label2;
        private GroupBox groupBox5;
        private DataGridView dgvRFPM;
        private GroupBox groupBox6;
        private DataGridView dgvRFPV;
        private Button btCancel;
        private Button btOk;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label5;
        private Label lblNORFPV;
        private Label lblNORFPM;
        private Label lblTSS;
        private Label lblSCV;
        private TextBox tboxNote;
        private FlowLayoutPanel flowLayoutPanel1;
        private GroupBox groupBox7;
        private Label lblBetaVector;
        private GroupBox groupBox8;
        private GroupBox grpboxNote;
        private IContainer components = null;

        private readonly Main _mainForm;
        /// <summary>
        /// Created anew by each SetToWork call; the completion handler reads its DialogResult to
        /// tell a user abort from a normal finish.
        /// </summary>
        private BusyForm _lBusyForm;

        /// <summary>
        /// Used as a plain string prefix for file names, so it has to end with a path separator for
        /// the executable and output file to be found.
        /// </summary>
        readonly String _mDirCecpp = String.Empty;
        readonly BackgroundWorker _lCecppBackGroundWorker = new BackgroundWorker();
        readonly Color _goodColor = Color.LightGreen;
        /// <summary>
        /// Besides colouring the cell, this colour marks a cell as rejected: SaveChangesToList
        /// leaves the file's text in place for any cell with this back colour.
        /// </summary>
        readonly Color _badColor = Color.Crimson;
        /// <summary>
        /// Filled only when the output file is read from disk; a re-parse from memory leaves it
        /// untouched.
        /// </summary>
        readonly List<String> _originalCecppFile = new List<String>();
        /// <summary>
        /// Rebuilt line for line on every parse, headers and blank lines included, so its indices
        /// match the file's line numbers; SaveChangesToList depends on that.
        /// </summary>
        readonly List<String> _modifiedCecppFile = new List<String>();

        /// <summary>
        /// Parser state: the last header line seen decides which section the following data lines
        /// belong to.
        /// </summary>
        private enum CecpPoutput
        {
            Pmb,
            Pcmb,
            Scv,
            Norfpmapv,
            Rfpm,
            Rfpv,
            Note,
            None
        };

        /// <summary>
        /// Only wires the worker's handlers; nothing runs until SetToWork is called.
        /// </summary>
        public CecppForm(String aDirCecpp, Main aMain)
        {
            InitializeComponent();
            _mDirCecpp = aDirCecpp;
            _mainForm = aMain;

            _lCecppBackGroundWorker.DoWork += LCecppBackGroundWorkerDoWork;
            _lCecppBackGroundWorker.RunWorkerCompleted += LCecppBackGroundWorkerRunWorkerCompleted;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The two prior grids are editable and share the validation and
        /// cell-leave handlers, while the two restriction grids are read-only. The value labels
        /// hold placeholder text until the parser fills them, and the note box stays hidden until a
        /// note or warning line is parsed.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(CecppForm));
            this.dgvPMB = new DataGridView();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.dgvPCMB = new DataGridView();
            this.groupBox4 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblNORFPV = new Label();
            this.lblNORFPM = new Label();
            this.lblTSS = new Label();
            this.lblSCV = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label5 = new Label();
            this.groupBox5 = new GroupBox();
            this.dgvRFPM = new DataGridView();
            this.groupBox6 = new GroupBox();
            this.dgvRFPV = new DataGridView();
            this.tboxNote = new TextBox();
            this.btOk = new Button();
            this.btCancel = new Button();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.groupBox7 = new GroupBox();
            this.lblBetaVector = new Label();
            this.groupBox8 = new GroupBox();
            this.grpboxNote = new GroupBox();
            ((ISupportInitialize)(this.dgvPMB)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.dgvPCMB)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)(this.dgvRFPM)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((ISupportInitialize)(this.dgvRFPV)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.grpboxNote.SuspendLayout();
            this.SuspendLayout();

            this.dgvPMB.AllowUserToAddRows = false;
            this.dgvPMB.AllowUserToDeleteRows = false;
            this.dgvPMB.AllowUserToResizeColumns = false;
            this.dgvPMB.AllowUserToResizeRows = false;
            this.dgvPMB.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPMB.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPMB.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new Padding(5, 0, 5, 0);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgvPMB.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPMB.EnableHeadersVisualStyles = false;
            this.dgvPMB.Location = new Point(6, 19);
            this.dgvPMB.MultiSelect = false;
            this.dgvPMB.Name = "dgvPMB";
            this.dgvPMB.RowHeadersVisible = false;
            this.dgvPMB.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvPMB.RowTemplate.Height = 18;
            this.dgvPMB.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvPMB.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvPMB.ShowCellToolTips = false;
            this.dgvPMB.Size = new Size(161, 32);
            this.dgvPMB.TabIndex = 0;
            this.dgvPMB.CellValueChanged += new DataGridViewCellEventHandler(this.DgvPmbCellValueChanged);
            this.dgvPMB.CellLeave += new DataGridViewCellEventHandler(this.DgvPmbCellLeave);

            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.dgvPMB);
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.MinimumSize = new Size(160, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(173, 70);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Prior means beta";

            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.dgvPCMB);
            this.groupBox2.Location = new Point(3, 79);
            this.groupBox2.MinimumSize = new Size(160, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(173, 61);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Prior covariance matrix beta";

            this.dgvPCMB.AllowUserToAddRows = false;
            this.dgvPCMB.AllowUserToDeleteRows = false;
            this.dgvPCMB.AllowUserToResizeColumns = false;
            this.dgvPCMB.AllowUserToResizeRows = false;
            this.dgvPCMB.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvPCMB.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPCMB.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new Padding(5, 0, 5, 0);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvPCMB.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPCMB.EnableHeadersVisualStyles = false;
            this.dgvPCMB.Location = new Point(6, 19);
            this.dgvPCMB.MultiSelect = false;
            this.dgvPCMB.Name = "dgvPCMB";
            this.dgvPCMB.RowHeadersVisible = false;
            this.dgvPCMB.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvPCMB.RowTemplate.Height = 18;
            this.dgvPCMB.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvPCMB.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvPCMB.ShowCellToolTips = false;
            this.dgvPCMB.Size = new Size(161, 23);
            this.dgvPCMB.TabIndex = 0;
            this.dgvPCMB.CellValueChanged += new DataGridViewCellEventHandler(this.DgvPmbCellValueChanged);
            this.dgvPCMB.CellLeave += new DataGridViewCellEventHandler(this.DgvPmbCellLeave);

            this.groupBox4.Controls.Add(this.tableLayoutPanel1);
            this.groupBox4.Location = new Point(3, 146);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new Padding(3, 0, 0, 0);
            this.groupBox4.Size = new Size(415, 115);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 119F));
            this.tableLayoutPanel1.Controls.Add(this.lblNORFPV, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblNORFPM, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTSS, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSCV, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Location = new Point(6, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(5);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(390, 90);
            this.tableLayoutPanel1.TabIndex = 4;

            this.lblNORFPV.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNORFPV.AutoSize = true;
            this.lblNORFPV.Location = new Point(288, 72);
            this.lblNORFPV.Name = "lblNORFPV";
            this.lblNORFPV.Size = new Size(41, 13);
            this.lblNORFPV.TabIndex = 9;
            this.lblNORFPV.Text = "label10";

            this.lblNORFPM.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNORFPM.AutoSize = true;
            this.lblNORFPM.Location = new Point(288, 52);
            this.lblNORFPM.Name = "lblNORFPM";
            this.lblNORFPM.Size = new Size(35, 13);
            this.lblNORFPM.TabIndex = 8;
            this.lblNORFPM.Text = "label9";

            this.lblTSS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblTSS.AutoSize = true;
            this.lblTSS.Location = new Point(288, 32);
            this.lblTSS.Name = "lblTSS";
            this.lblTSS.Size = new Size(35, 13);
            this.lblTSS.TabIndex = 7;
            this.lblTSS.Text = "label8";

            this.lblSCV.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblSCV.AutoSize = true;
            this.lblSCV.Location = new Point(288, 12);
            this.lblSCV.Name = "lblSCV";
            this.lblSCV.Size = new Size(35, 13);
            this.lblSCV.TabIndex = 6;
            this.lblSCV.Text = "label7";

            this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 52);
            this.label4.Name = "label4";
            this.label4.Size = new Size(174, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "number of restrictions for prior mean";

            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(105, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "scale CPP variances";

            this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 32);
            this.label3.Name = "label3";
            this.label3.Size = new Size(98, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "training sample size";

            this.label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 72);
            this.label5.Name = "label5";
            this.label5.Size = new Size(194, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "number of restrictions for prior variances";

            this.groupBox5.AutoSize = true;
            this.groupBox5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBox5.Controls.Add(this.dgvRFPM);
            this.groupBox5.Location = new Point(3, 267);
            this.groupBox5.MinimumSize = new Size(194, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(194, 70);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Restrictions for prior means of beta*";

            this.dgvRFPM.AllowUserToAddRows = false;
            this.dgvRFPM.AllowUserToDeleteRows = false;
            this.dgvRFPM.AllowUserToResizeColumns = false;
            this.dgvRFPM.AllowUserToResizeRows = false;
            this.dgvRFPM.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvRFPM.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRFPM.ColumnHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.Padding = new Padding(5, 0, 5, 0);
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgvRFPM.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvRFPM.EnableHeadersVisualStyles = false;
            this.dgvRFPM.Location = new Point(3, 16);
            this.dgvRFPM.MultiSelect = false;
            this.dgvRFPM.Name = "dgvRFPM";
            this.dgvRFPM.ReadOnly = true;
            this.dgvRFPM.RowHeadersVisible = false;
            this.dgvRFPM.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRFPM.RowTemplate.Height = 18;
            this.dgvRFPM.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvRFPM.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvRFPM.ShowCellToolTips = false;
            this.dgvRFPM.Size = new Size(185, 35);
            this.dgvRFPM.TabIndex = 0;
            this.dgvRFPM.CellLeave += new DataGridViewCellEventHandler(this.DgvPmbCellLeave);

            this.groupBox6.AutoSize = true;
            this.groupBox6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBox6.Controls.Add(this.dgvRFPV);
            this.groupBox6.Location = new Point(3, 343);
            this.groupBox6.MinimumSize = new Size(214, 59);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(214, 59);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Restrictions for prior variances of beta*";

            this.dgvRFPV.AllowUserToAddRows = false;
            this.dgvRFPV.AllowUserToDeleteRows = false;
            this.dgvRFPV.AllowUserToResizeColumns = false;
            this.dgvRFPV.AllowUserToResizeRows = false;
            this.dgvRFPV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvRFPV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRFPV.ColumnHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = SystemColors.Window;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle4.Padding = new Padding(5, 0, 5, 0);
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dgvRFPV.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvRFPV.EnableHeadersVisualStyles = false;
            this.dgvRFPV.Location = new Point(3, 16);
            this.dgvRFPV.MultiSelect = false;
            this.dgvRFPV.Name = "dgvRFPV";
            this.dgvRFPV.ReadOnly = true;
            this.dgvRFPV.RowHeadersVisible = false;
            this.dgvRFPV.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRFPV.RowTemplate.Height = 18;
            this.dgvRFPV.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvRFPV.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvRFPV.ShowCellToolTips = false;
            this.dgvRFPV.Size = new Size(205, 24);
            this.dgvRFPV.TabIndex = 0;
            this.dgvRFPV.CellLeave += new DataGridViewCellEventHandler(this.DgvPmbCellLeave);

            this.tboxNote.BorderStyle = BorderStyle.None;
            this.tboxNote.Dock = DockStyle.Fill;
            this.tboxNote.Location = new Point(3, 16);
            this.tboxNote.Multiline = true;
            this.tboxNote.Name = "tboxNote";
            this.tboxNote.ReadOnly = true;
            this.tboxNote.ScrollBars = ScrollBars.Vertical;
            this.tboxNote.Size = new Size(432, 60);
            this.tboxNote.TabIndex = 17;
            this.tboxNote.Text = resources.GetString("tboxNote.Text");
            this.tboxNote.Visible = false;

            this.btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOk.Location = new Point(542, 549);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(80, 28);
            this.btOk.TabIndex = 15;
            this.btOk.Text = "Ok";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new EventHandler(this.BtOkClick);

            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.Location = new Point(456, 549);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(80, 28);
            this.btCancel.TabIndex = 16;
            this.btCancel.Text = "Back";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Visible = false;
            this.btCancel.Click += new EventHandler(this.BtCancelClick);

            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.groupBox1);
            this.flowLayoutPanel1.Controls.Add(this.groupBox2);
            this.flowLayoutPanel1.Controls.Add(this.groupBox4);
            this.flowLayoutPanel1.Controls.Add(this.groupBox5);
            this.flowLayoutPanel1.Controls.Add(this.groupBox6);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(3, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(607, 467);
            this.flowLayoutPanel1.TabIndex = 18;
            this.flowLayoutPanel1.WrapContents = false;

            this.groupBox7.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBox7.Controls.Add(this.lblBetaVector);
            this.groupBox7.Location = new Point(12, 12);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(613, 39);
            this.groupBox7.TabIndex = 19;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Beta vector";

            this.lblBetaVector.AutoSize = true;
            this.lblBetaVector.Location = new Point(6, 16);
            this.lblBetaVector.Name = "lblBetaVector";
            this.lblBetaVector.Size = new Size(213, 13);
            this.lblBetaVector.TabIndex = 0;
            this.lblBetaVector.Text = "beta = ( mu(1,1), mu(2,1), mu(1,2), mu(2,2) ).";

            this.groupBox8.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox8.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBox8.Controls.Add(this.flowLayoutPanel1);
            this.groupBox8.Location = new Point(12, 57);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(613, 486);
            this.groupBox8.TabIndex = 20;
            this.groupBox8.TabStop = false;

            this.grpboxNote.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.grpboxNote.Controls.Add(this.tboxNote);
            this.grpboxNote.Location = new Point(12, 549);
            this.grpboxNote.Name = "grpboxNote";
            this.grpboxNote.Size = new Size(438, 79);
            this.grpboxNote.TabIndex = 21;
            this.grpboxNote.TabStop = false;
            this.grpboxNote.Text = "Note:";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(632, 662);
            this.ControlBox = false;
            this.Controls.Add(this.grpboxNote);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(644, 400);
            this.Name = "CecppForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Default Prior view";
            this.Load += new EventHandler(this.CecppFormLoad);
            this.Shown += new EventHandler(this.CeccpForm_Shown);
            this.FormClosing += new FormClosingEventHandler(this.CecppFormFormClosing);
            ((ISupportInitialize)(this.dgvPMB)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvPCMB)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvRFPM)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvRFPV)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.grpboxNote.ResumeLayout(false);
            this.grpboxNote.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The worker is started before the busy dialog is shown; the completion handler, which
        /// runs on the UI thread, closes that dialog, so Dispose is reached only after the run has
        /// ended.
        /// </summary>
        public void SetToWork()
        {
            _lCecppBackGroundWorker.RunWorkerAsync();
            _lBusyForm = new BusyForm("Generating conjugate expected-constrained posterior prior. This may take a while. Please wait");
            _lBusyForm.ShowDialog(_mainForm);
            _lBusyForm.Dispose();
        }

        /// <summary>
        /// Handles three outcomes: a user abort from the busy dialog, a successful run whose output
        /// parses (shows this form modally), and a cancelled run or failed parse, which leaves the
        /// main form in the failed state.
        /// </summary>
        void LCecppBackGroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_lBusyForm.DialogResult == DialogResult.Abort)
            {
                _mainForm.Cursor = Cursors.Default;
                _mainForm.Busy = false;
                _mainForm.SetGuiToState(Main.GuiState.PriorsFailedGenerating);
                _lBusyForm.Close();
                MessageBox.Show("Generating Prior Default stopped.", "Generating stopped", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Hide();
            }
            else
            {
                _lBusyForm.Close();
                // Short-circuits so the output file is not read when the worker cancelled, for
                // example when the executable is missing.
                if (!e.Cancelled && ReadCecppOutputFile(false))
                {
                    _mainForm.Busy = false;
                    _mainForm.Cursor = Cursors.Default;
                    _mainForm.SetGuiToState(Main.GuiState.PriorsGenerated);
                    this.ShowDialog();
                }
                else
                {
                    _mainForm.Busy = false;
                    _mainForm.SetGuiToState(Main.GuiState.PriorsFailedGenerating);
                    _mainForm.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread, so any failure here is reported only through e.Cancel, which
        /// the completion handler checks. The exit code of the process is not examined; success is
        /// judged later by whether the output file exists and parses.
        /// </summary>
        void LCecppBackGroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var lStartInfo = new ProcessStartInfo { FileName = _mDirCecpp + "biems_cecpp.exe" };
                if (!File.Exists(lStartInfo.FileName))
                {
                    MessageBox.Show("biems_cecpp.exe doesn't exist.");
                    e.Cancel = true;
                    return;
                }
                lStartInfo.WorkingDirectory = _mDirCecpp;
                lStartInfo.CreateNoWindow = true;
                lStartInfo.UseShellExecute = false;
                lStartInfo.ErrorDialog = false;

                // Removes the output of an earlier run, so a run that writes nothing is reported
                // as having no output file instead of showing stale results.
                if (File.Exists(_mDirCecpp + "output_CECPP.txt")) File.Delete(_mDirCecpp + "output_CECPP.txt");
                using (Process lProcess = Process.Start(lStartInfo))
                    if (lProcess != null) lProcess.WaitForExit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Parses either the file on disk or the in-memory working copy. Header lines switch the
        /// state, and each non-blank data line is then routed by that state into a table, a label
        /// or the note text. Header tests run in a fixed order: "number of restrictions" is tested
        /// before "restrictions for prior mean", so a header containing both goes to the count
        /// labels. Returns false only when the disk file is missing or reports conflicting
        /// restrictions.
        /// </summary>
        private Boolean ReadCecppOutputFile(Boolean useMemoryversion)
        {
            String[] lRawInput;
            if (useMemoryversion)
            {
                // ToArray gives a separate array, so clearing the list further down does not empty
                // the input being parsed.
                lRawInput = _modifiedCecppFile.ToArray();
            }
            else
            {
                if (File.Exists(_mDirCecpp + "output_CECPP.txt"))
                {
                    lRawInput = File.ReadAllLines(_mDirCecpp + "output_CECPP.txt");
                }
                else
                {
                    MessageBox.Show("Biems_CECPP didn't generate an output file.", "No output file", MessageBoxButtons.OK);
                    return false;
                }
                foreach (var line in lRawInput)
                {
                    // Returns before anything is parsed or cleared, so the grids and both line
                    // lists keep whatever they held before.
                    if (line.ToLowerInvariant().Contains("warning: conflicting restrictions for cecpp"))
                    {
                        MessageBox.Show("Conflicting restrictions for CECPP." + Environment.NewLine + "Adjust restrictions manually.", "Adjust restrictions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }
            var lDataTablePmb = new DataTable();
            var lDataTablePcmb = new DataTable();
            var lDataTableRfpMam = new DataTable();
            var lDataTableRfmv = new DataTable();
            tboxNote.Text = String.Empty;
            CecpPoutput lNextState = CecpPoutput.None;

            if (!useMemoryversion) _originalCecppFile.Clear();
            _modifiedCecppFile.Clear();

            for (int iLine = 0; iLine < lRawInput.Length; iLine++)
            {
                if (!useMemoryversion)
                {
                    _originalCecppFile.Add(lRawInput[iLine]);
                }
                _modifiedCecppFile.Add(lRawInput[iLine]);
                // Each line is stored in the lists before it is classified, so header, note and
                // blank lines keep their positions too.
                if (lRawInput[iLine].ToLowerInvariant().Trim().Contains("prior means beta"))
                {
                    lNextState = CecpPoutput.Pmb;
                    continue;
                }
                if (lRawInput[iLine].ToLowerInvariant().Trim().Contains("prior covariance matrix beta"))
                {
                    lNextState = CecpPoutput.Pcmb;
                    continue;
                }
                if (lRawInput[iLine].ToLowerInvariant().Trim().StartsWith("scale cpp variances"))
                {
                    lNextState = CecpPoutput.Scv;
                    continue;
                }
                if (lRawInput[iLine].ToLowerInvariant().Trim().Contains("number of restrictions"))
                {
                    lNextState = CecpPoutput.Norfpmapv;
                    continue;
                }
                if (lRawInput[iLine].ToLowerInvariant().Trim().Contains("restrictions for prior mean"))
                {
                    lNextState = CecpPoutput.Rfpm;
                    continue;
                }
                if (lRawInput[iLine].ToLowerInvariant().Trim().Contains("restrictions for prior variances"))
                {
                    lNextState = CecpPoutput.Rfpv;
                    continue;
                }

                // The group caption takes the first five characters as written, and the rest of
                // the line is appended after a space; for example "  Note:  scaled" gives the
                // caption "Note:" and adds " scaled".
                if (lRawInput[iLine].ToLowerInvariant().Trim().StartsWith("note:"))
                {
                    lNextState = CecpPoutput.Note;
                    grpboxNote.Text = lRawInput[iLine].Trim().Substring(0, 5);
                    tboxNote.Text += String.Format(" {0}", lRawInput[iLine].Trim().Substring(5).TrimStart());
                    tboxNote.Visible = true;
                    continue;
                }
                // Handled like a note but with an eight-character prefix; later lines go to the
                // same note box.
                if (lRawInput[iLine].ToLowerInvariant().Trim().StartsWith("warning:"))
                {
                    lNextState = CecpPoutput.Note;
                    grpboxNote.Text = lRawInput[iLine].Trim().Substring(0, 8);
                    tboxNote.Text += String.Format(" {0}", lRawInput[iLine].Trim().Substring(8).TrimStart());
                    tboxNote.Visible = true;
                    continue;
                }

                // Blank lines are skipped only here, after they have already been added to the
                // line lists.
                if (lRawInput[iLine].Trim() == String.Empty) continue;
                switch (lNextState)
                {
                    case CecpPoutput.Pmb:
                    {
                        var lStrArray = lRawInput[iLine].Split(new[] {" ", "\t"}, StringSplitOptions.RemoveEmptyEntries);
                        // The first row of a section creates the table's columns, one per
                        // whitespace-separated field; a later row with the same field count reuses
                        // them.
                        if (lDataTablePmb.Columns.Count != lStrArray.Length)
                        {
                            for (int j = 0; j < lStrArray.Length; j++)
                            {
                                lDataTablePmb.Columns.Add();
                            }
                        }
                        lDataTablePmb.Rows.Add(lStrArray);
                    }
                        break;
                    case CecpPoutput.Pcmb:
                    {
                        var lStrArray = lRawInput[iLine].Split(new[] {" ", "\t"}, StringSplitOptions.RemoveEmptyEntries);
                        if (lDataTablePcmb.Columns.Count != lStrArray.Length)
                        {
                            for (int j = 0; j < lStrArray.Length; j++)
                            {
                                lDataTablePcmb.Columns.Add();
                            }
                        }
                        lDataTablePcmb.Rows.Add(lStrArray);
                    }
                        break;
                    // Expects a single line with two fields: "1.0 12" puts "1.0" in the scale
                    // label and "12" in the training-sample label. A line with only one field
                    // throws IndexOutOfRangeException.
                    case CecpPoutput.Scv:
                        lblSCV.Text = lRawInput[iLine].Split(new[] {" ", "\t"}, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                        lblTSS.Text = lRawInput[iLine].Split(new[] {" ", "\t"}, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                        break;
                    // Same two-field layout: the first field is the mean restriction count, the
                    // second the variance restriction count.
                    case CecpPoutput.Norfpmapv:
                        lblNORFPM.Text = lRawInput[iLine].Split(new[] {" ", "\t"}, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                        lblNORFPV.Text = lRawInput[iLine].Split(new[] {" ", "\t"}, StringSplitOptions.RemoveEmptyEntries)[1].Trim();
                        break;
                    case CecpPoutput.Rfpm:
                    {
                        var lStrArray = lRawInput[iLine].Split(new[] {" ", "\t"}, StringSplitOptions.RemoveEmptyEntries);
                        if (lDataTableRfpMam.Columns.Count != lStrArray.Length)
                        {
                            for (int j = 0; j < lStrArray.Length; j++)
                            {
                                lDataTableRfpMam.Columns.Add();
                            }
                        }
                        lDataTableRfpMam.Rows.Add(lStrArray);
                    }
                        break;
                    case CecpPoutput.Rfpv:
                    {
                        var lStrArray = lRawInput[iLine].Split(new[] {" ", "\t"}, StringSplitOptions.RemoveEmptyEntries);
                        if (lDataTableRfmv.Columns.Count != lStrArray.Length)
                        {
                            for (int j = 0; j < lStrArray.Length; j++)
                            {
                                lDataTableRfmv.Columns.Add();
                            }
                        }
                        lDataTableRfmv.Rows.Add(lStrArray);
                    }
                        break;
                    // Every following non-header line is added on its own line in the note box
                    // until another header changes the state.
                    case CecpPoutput.Note:
                        tboxNote.Text += String.Format("{0} {1}", Environment.NewLine, lRawInput[iLine].Trim());
                        tboxNote.Visible = true;
                        break;
                    case CecpPoutput.None:
                        break;
                }
            }

            dgvPMB.DataSource = lDataTablePmb;
            dgvPCMB.DataSource = lDataTablePcmb;
            dgvRFPM.DataSource = lDataTableRfpMam;
            // With no variance restriction rows, the grid is unbound and shows a single "None"
            // cell; the count checks keep repeated parses from adding a second column or row.
            if (lDataTableRfmv.Rows.Count == 0)
            {
                dgvRFPV.DataSource = null;
                if (dgvRFPV.Columns.Count != 1) dgvRFPV.Columns.Add("", "");
                if (dgvRFPV.Rows.Count != 1) dgvRFPV.Rows.Add(1);
                dgvRFPV[0, 0].Value = "None";
            }
            else dgvRFPV.DataSource = lDataTableRfmv;
            return true;
        }

        /// <summary>
        /// Yes copies the valid grid values into the working copy, writes it over the output file
        /// and re-parses from memory, so rejected cells show their file values again. No re-parses
        /// the unchanged working copy, which throws away the grid edits. Cancel leaves the form
        /// open with the edits in place.
        /// </summary>
        private void BtOkClick(Object sender, EventArgs e)
        {
            if (_thereAreChanges)
            {
                DialogResult dialogResult = MessageBox.Show("There are changes. Use these as input?","Save Changes?", MessageBoxButtons.YesNoCancel);
                if (dialogResult == DialogResult.Yes)
                {
                    SaveChangesToList();
                    File.WriteAllLines(_mDirCecpp + "output_CECPP.txt", _modifiedCecppFile.ToArray());
                    ReadCecppOutputFile(true);
                    _thereAreChanges = false;
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    return;
                }
                else if(dialogResult == DialogResult.No)
                {
                    ReadCecppOutputFile(true);
                }
            }
            _thereAreChanges = false;
            _mainForm.SetGuiToState(Main.GuiState.PriorsGenerated);
            Hide();
            _mainForm.Enabled = true; // Mono leaves the other forms disabled when a modal form ends by Hide().
        }

        private void BtCancelClick(Object sender, EventArgs e)
        {
            Hide();
        }

        private void SaveChangesToList()
        {
            int iLine = 1;
            for (int i = 0; i < dgvPMB.Rows.Count; i++)
            {
                // Splits the stored line so that any field not overwritten, such as a rejected
                // cell, keeps its existing text.
                var strArray = _modifiedCecppFile[iLine + i].Split(new[] {" ", "\t"}, StringSplitOptions.RemoveEmptyEntries);
                for (int k = 0; k < dgvPMB.Rows[i].Cells.Count; k++)
                {
                    if (dgvPMB.Rows[i].Cells[k].Style.BackColor != _badColor)
                    {
                        strArray[k] = dgvPMB.Rows[i].Cells[k].Value.ToString().Replace(',', '.'); // Only change PMB if no bad data is entered.
                    }
                }
                // Each patched line is rewritten as tab-prefixed, tab-separated fields with a
                // trailing tab, regardless of how the original line was spaced.
                var lStr = "\t";
                for (int k = 0; k < strArray.Length; k++)
                {
                    lStr = lStr + strArray[k] + "\t";
                }
                _modifiedCecppFile[iLine + i] = lStr;
            }
            iLine += 2 + dgvPMB.Rows.Count;
            for (int i = 0; i < dgvPCMB.Rows.Count; i++)
            {
                var strArray = _modifiedCecppFile[iLine + i].Split(new[] { " ", "\t" }, StringSplitOptions.RemoveEmptyEntries);
                for (int k = 0; k < dgvPCMB.Rows[i].Cells.Count; k++)
                {
                    if (dgvPCMB.Rows[i].Cells[k].Style.BackColor != _badColor)
                    {
                        strArray[k] = dgvPCMB.Rows[i].Cells[k].Value.ToString().Replace(',', '.'); // Only change PCMB if no bad data is entered.
                    }
                }
                var lStr = "\t";
                for (int k = 0; k < strArray.Length; k++)
                {
                    lStr = lStr + strArray[k] + "\t";
                }
                _modifiedCecppFile[iLine + i] = lStr;
            }
            iLine += 2 + dgvPCMB.Rows.Count;
            iLine += 6;  // RFPM and RFPV do not get changed.
        }

        /// <summary>
        /// Accepts only text that parses as an invariant-culture float and contains no lowercase
        /// "e": "1e3" is marked red, while "1E3" passes both checks and turns green. Any edit,
        /// accepted or not, sets the change flag.
        /// </summary>
        private void DgvPmbCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var lDgv = (DataGridView)sender;
            String strValue = lDgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            float lFloat;
            if (Single.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out lFloat) && !strValue.Contains("e"))
            {
                lDgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = _goodColor;
            }
            else lDgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = _badColor;
            _thereAreChanges = true;
        }

        /// <summary>
        /// Clears the highlight on the cell being left and refits the grid to its content, since an
        /// edit can change a column's width.
        /// </summary>
        private void DgvPmbCellLeave(object sender, DataGridViewCellEventArgs e)
        {
            var lDgv = (DataGridView)sender;
            lDgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = false;
            ResizeDataGrid(lDgv);
        }

        /// <summary>
        /// Set by any cell edit in the two editable grids and cleared by the Ok button.
        /// </summary>
        private Boolean _thereAreChanges = false;


        /// <summary>
        /// Removes the default selection of each grid's first cell, so no cell looks highlighted
        /// when the form opens.
        /// </summary>
        private void CecppFormLoad(Object sender, EventArgs e)
        {
            if (dgvPCMB.Rows.Count > 0) dgvPCMB.Rows[0].Cells[0].Selected = false;
            if (dgvPMB.Rows.Count > 0) dgvPMB.Rows[0].Cells[0].Selected = false;
            if (dgvRFPM.Rows.Count > 0) dgvRFPM.Rows[0].Cells[0].Selected = false;
            if (dgvRFPV.Rows.Count > 0) dgvRFPV.Rows[0].Cells[0].Selected = false;
        }

        /// <summary>
        /// A user close of the visible form is turned into a hide, so the form and its parsed data
        /// stay available for the next show; other close reasons, or a hidden form, pass through
        /// unchanged.
        /// </summary>
        private void CecppFormFormClosing(Object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing || !Visible) return;
            e.Cancel = true;
            _mainForm.SetGuiToState(Main.GuiState.PriorsGenerated);
            Hide();
        }

        /// <summary>
        /// Sizes the grid to the sum of its column widths and row heights plus 4 pixels; for
        /// example, four 40-pixel columns and one 18-pixel row give 164 by 22. Any exception is
        /// ignored and the size stays as it was.
        /// </summary>
        private static void ResizeDataGrid(DataGridView aDgv)
        {
            try
            {
                var lWidth = 0;
                var lHeight = 0;
                foreach (DataGridViewColumn column in aDgv.Columns)
                {
                    lWidth += column.Width;
                }
                aDgv.Width = lWidth + 4;
                foreach (DataGridViewRow row in aDgv.Rows)
                {
                    lHeight += row.Height;
                }
                aDgv.Height = lHeight + 4;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fits each grid to its parsed content and rebuilds the beta label from the main form's
        /// variable list; the Substring drops the last ", ", so ["a", "b"] gives "beta = ( a, b
        /// ).". An exception leaves the label partly built.
        /// </summary>
        private void CeccpForm_Shown(Object sender, EventArgs e)
        {
            try
            {
                ResizeDataGrid(dgvPMB);
                ResizeDataGrid(dgvPCMB);
                ResizeDataGrid(dgvRFPM);
                ResizeDataGrid(dgvRFPV);
                lblBetaVector.Text = "beta = ( ";
                foreach (String lS in _mainForm.VarList)
                {
                    lblBetaVector.Text += lS + ", ";
                }
                lblBetaVector.Text = lblBetaVector.Text.Substring(0, lblBetaVector.Text.Length - 2);
                lblBetaVector.Text += " ).";
            }
            catch (Exception)
            {
            }
        }
    }
}
