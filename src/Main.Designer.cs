namespace Biems
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.btData = new System.Windows.Forms.Button();
            this.tBoxDV = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tBoxCov = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tBoxTCov = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tBoxValues = new System.Windows.Forms.TextBox();
            this.lblIseed = new System.Windows.Forms.Label();
            this.tBoxIseed = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.grpboxDataSettings = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblDataStatus = new System.Windows.Forms.Label();
            this.lbldatacharsText = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tBoxGroups = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btGenVars = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grBoxDesignHyp = new System.Windows.Forms.GroupBox();
            this.btRestart = new System.Windows.Forms.Button();
            this.btExit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listboxModels = new System.Windows.Forms.ListBox();
            this.btDeleteModel = new System.Windows.Forms.Button();
            this.btEditModel = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblSelectedVar = new System.Windows.Forms.Label();
            this.lBoxVars = new System.Windows.Forms.ListBox();
            this.btDeleteLastHypEntry = new System.Windows.Forms.Button();
            this.tBoxHypDesign = new System.Windows.Forms.TextBox();
            this.lblDesignError = new System.Windows.Forms.Label();
            this.btAddDesignHyp = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btPadPlus = new System.Windows.Forms.Button();
            this.btPadMin = new System.Windows.Forms.Button();
            this.btPadTimes = new System.Windows.Forms.Button();
            this.btPadDevide = new System.Windows.Forms.Button();
            this.btPadFour = new System.Windows.Forms.Button();
            this.btPadSix = new System.Windows.Forms.Button();
            this.btPadFive = new System.Windows.Forms.Button();
            this.btPadLike = new System.Windows.Forms.Button();
            this.btPadRight = new System.Windows.Forms.Button();
            this.btPadIs = new System.Windows.Forms.Button();
            this.btPadLeft = new System.Windows.Forms.Button();
            this.btPadPoint = new System.Windows.Forms.Button();
            this.btPadNine = new System.Windows.Forms.Button();
            this.btPadThree = new System.Windows.Forms.Button();
            this.btPadEight = new System.Windows.Forms.Button();
            this.btPadTwo = new System.Windows.Forms.Button();
            this.btPadOne = new System.Windows.Forms.Button();
            this.btPadSeven = new System.Windows.Forms.Button();
            this.btPadZero = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btDefineAsModel = new System.Windows.Forms.Button();
            this.lBoxHyps = new System.Windows.Forms.ListBox();
            this.btDeleteHyp = new System.Windows.Forms.Button();
            this.btEditHyp = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.dgvStandardize = new System.Windows.Forms.DataGridView();
            this.VarName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YesOption = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NoOption = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tboxMaxBF = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tboxSampleSize = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioManuallyScale = new System.Windows.Forms.RadioButton();
            this.radioNumberOfFree = new System.Windows.Forms.RadioButton();
            this.tboxManuallyScale = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkInputRestrictionMode = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkInputModelMode = new System.Windows.Forms.CheckBox();
            this.radioManualPrior = new System.Windows.Forms.RadioButton();
            this.radioEquivalent = new System.Windows.Forms.RadioButton();
            this.btGenDefPrior = new System.Windows.Forms.Button();
            this.btViewDefaultPrior = new System.Windows.Forms.Button();
            this.btEvaluateModels = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkStep4 = new System.Windows.Forms.CheckBox();
            this.chkStep3 = new System.Windows.Forms.CheckBox();
            this.chkStep2 = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.chkStep1 = new System.Windows.Forms.CheckBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.grpboxDataSettings.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grBoxDesignHyp.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStandardize)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.SuspendLayout();
            // 
            // btData
            // 
            this.btData.Location = new System.Drawing.Point(6, 19);
            this.btData.Name = "btData";
            this.btData.Size = new System.Drawing.Size(80, 37);
            this.btData.TabIndex = 0;
            this.btData.Text = "Select or Generate";
            this.btData.UseVisualStyleBackColor = true;
            this.btData.Click += new System.EventHandler(this.BtDataClick);
            // 
            // tBoxDV
            // 
            this.tBoxDV.Enabled = false;
            this.tBoxDV.Location = new System.Drawing.Point(240, 30);
            this.tBoxDV.Name = "tBoxDV";
            this.tBoxDV.Size = new System.Drawing.Size(40, 20);
            this.tBoxDV.TabIndex = 2;
            this.tBoxDV.Text = "2";
            this.tBoxDV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBoxDV.TextChanged += new System.EventHandler(this.CheckCharacteristicsDataAreGood);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 32);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Number of dependent variables";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 59);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Number of explanatory variables";
            // 
            // tBoxCov
            // 
            this.tBoxCov.Enabled = false;
            this.tBoxCov.Location = new System.Drawing.Point(240, 57);
            this.tBoxCov.Name = "tBoxCov";
            this.tBoxCov.Size = new System.Drawing.Size(40, 20);
            this.tBoxCov.TabIndex = 4;
            this.tBoxCov.Text = "2";
            this.tBoxCov.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBoxCov.TextChanged += new System.EventHandler(this.CheckCharacteristicsDataAreGood);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 86);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(217, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Number of time-varying explanatory variables";
            // 
            // tBoxTCov
            // 
            this.tBoxTCov.Enabled = false;
            this.tBoxTCov.Location = new System.Drawing.Point(240, 84);
            this.tBoxTCov.Name = "tBoxTCov";
            this.tBoxTCov.Size = new System.Drawing.Size(40, 20);
            this.tBoxTCov.TabIndex = 6;
            this.tBoxTCov.Text = "0";
            this.tBoxTCov.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBoxTCov.TextChanged += new System.EventHandler(this.CheckCharacteristicsDataAreGood);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 113);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Number of observations";
            // 
            // tBoxValues
            // 
            this.tBoxValues.Enabled = false;
            this.tBoxValues.Location = new System.Drawing.Point(240, 111);
            this.tBoxValues.Name = "tBoxValues";
            this.tBoxValues.Size = new System.Drawing.Size(40, 20);
            this.tBoxValues.TabIndex = 8;
            this.tBoxValues.Text = "1";
            this.tBoxValues.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIseed
            // 
            this.lblIseed.AutoSize = true;
            this.lblIseed.Location = new System.Drawing.Point(3, 140);
            this.lblIseed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblIseed.Name = "lblIseed";
            this.lblIseed.Size = new System.Drawing.Size(80, 13);
            this.lblIseed.TabIndex = 11;
            this.lblIseed.Text = "iSeed (optional)";
            // 
            // tBoxIseed
            // 
            this.tBoxIseed.Enabled = false;
            this.tBoxIseed.Location = new System.Drawing.Point(240, 138);
            this.tBoxIseed.Name = "tBoxIseed";
            this.tBoxIseed.Size = new System.Drawing.Size(40, 20);
            this.tBoxIseed.TabIndex = 10;
            this.tBoxIseed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Variables";
            // 
            // grpboxDataSettings
            // 
            this.grpboxDataSettings.Controls.Add(this.label11);
            this.grpboxDataSettings.Controls.Add(this.lblDataStatus);
            this.grpboxDataSettings.Controls.Add(this.lbldatacharsText);
            this.grpboxDataSettings.Controls.Add(this.tableLayoutPanel3);
            this.grpboxDataSettings.Location = new System.Drawing.Point(27, 223);
            this.grpboxDataSettings.Name = "grpboxDataSettings";
            this.grpboxDataSettings.Size = new System.Drawing.Size(519, 210);
            this.grpboxDataSettings.TabIndex = 14;
            this.grpboxDataSettings.TabStop = false;
            this.grpboxDataSettings.Text = "Characteristics of the selected data";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(320, 30);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(174, 52);
            this.label11.TabIndex = 18;
            this.label11.Text = "Optional: Change numbers of:\r\n - dependent variables\r\n - explanatory variables\r\n - time-varying explanatory variables";
            // 
            // lblDataStatus
            // 
            this.lblDataStatus.AutoSize = true;
            this.lblDataStatus.Location = new System.Drawing.Point(320, 185);
            this.lblDataStatus.Name = "lblDataStatus";
            this.lblDataStatus.Size = new System.Drawing.Size(41, 13);
            this.lblDataStatus.TabIndex = 17;
            this.lblDataStatus.Text = "label11";
            this.lblDataStatus.Visible = false;
            // 
            // lbldatacharsText
            // 
            this.lbldatacharsText.AutoSize = true;
            this.lbldatacharsText.Location = new System.Drawing.Point(320, 96);
            this.lbldatacharsText.MaximumSize = new System.Drawing.Size(160, 0);
            this.lbldatacharsText.Name = "lbldatacharsText";
            this.lbldatacharsText.Size = new System.Drawing.Size(150, 65);
            this.lbldatacharsText.TabIndex = 15;
            this.lbldatacharsText.Text = "Fill in the dependent variables,\r\nexplanatory variables and time-varying\r\nexplanatory variables.\r\n\r\n";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21F));
            this.tableLayoutPanel3.Controls.Add(this.tBoxIseed, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.tBoxCov, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tBoxValues, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.tBoxTCov, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.tBoxDV, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tBoxGroups, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblIseed, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 30);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(300, 168);
            this.tableLayoutPanel3.TabIndex = 14;
            // 
            // tBoxGroups
            // 
            this.tBoxGroups.Enabled = false;
            this.tBoxGroups.Location = new System.Drawing.Point(240, 3);
            this.tBoxGroups.Name = "tBoxGroups";
            this.tBoxGroups.Size = new System.Drawing.Size(40, 20);
            this.tBoxGroups.TabIndex = 12;
            this.tBoxGroups.Text = "1";
            this.tBoxGroups.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBoxGroups.TextChanged += new System.EventHandler(this.CheckCharacteristicsDataAreGood);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 5);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Number of groups";
            // 
            // btGenVars
            // 
            this.btGenVars.Location = new System.Drawing.Point(6, 19);
            this.btGenVars.Name = "btGenVars";
            this.btGenVars.Size = new System.Drawing.Size(80, 37);
            this.btGenVars.TabIndex = 15;
            this.btGenVars.Text = "Model Specification";
            this.btGenVars.UseVisualStyleBackColor = true;
            this.btGenVars.Click += new System.EventHandler(this.BtGenVarsClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btData);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 27);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(104, 62);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Data Input";
            // 
            // grBoxDesignHyp
            // 
            this.grBoxDesignHyp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grBoxDesignHyp.Controls.Add(this.btRestart);
            this.grBoxDesignHyp.Controls.Add(this.btExit);
            this.grBoxDesignHyp.Controls.Add(this.groupBox1);
            this.grBoxDesignHyp.Controls.Add(this.groupBox7);
            this.grBoxDesignHyp.Controls.Add(this.groupBox6);
            this.grBoxDesignHyp.Controls.Add(this.groupBox3);
            this.grBoxDesignHyp.Location = new System.Drawing.Point(3, 4);
            this.grBoxDesignHyp.MaximumSize = new System.Drawing.Size(700, 525);
            this.grBoxDesignHyp.MinimumSize = new System.Drawing.Size(700, 525);
            this.grBoxDesignHyp.Name = "grBoxDesignHyp";
            this.grBoxDesignHyp.Size = new System.Drawing.Size(700, 525);
            this.grBoxDesignHyp.TabIndex = 17;
            this.grBoxDesignHyp.TabStop = false;
            this.grBoxDesignHyp.Text = "Specify Models";
            this.grBoxDesignHyp.Visible = false;
            // 
            // btRestart
            // 
            this.btRestart.Location = new System.Drawing.Point(528, 482);
            this.btRestart.Name = "btRestart";
            this.btRestart.Size = new System.Drawing.Size(80, 37);
            this.btRestart.TabIndex = 32;
            this.btRestart.Text = "Step Back";
            this.btRestart.UseVisualStyleBackColor = true;
            this.btRestart.Click += new System.EventHandler(this.BtRestartClick);
            // 
            // btExit
            // 
            this.btExit.Location = new System.Drawing.Point(614, 482);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(80, 37);
            this.btExit.TabIndex = 31;
            this.btExit.Text = "Close";
            this.btExit.UseVisualStyleBackColor = true;
            this.btExit.Click += new System.EventHandler(this.BtExitClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listboxModels);
            this.groupBox1.Controls.Add(this.btDeleteModel);
            this.groupBox1.Controls.Add(this.btEditModel);
            this.groupBox1.Location = new System.Drawing.Point(377, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(317, 103);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "3: List of Models";
            // 
            // listboxModels
            // 
            this.listboxModels.FormattingEnabled = true;
            this.listboxModels.Location = new System.Drawing.Point(8, 19);
            this.listboxModels.Name = "listboxModels";
            this.listboxModels.Size = new System.Drawing.Size(209, 69);
            this.listboxModels.TabIndex = 26;
            // 
            // btDeleteModel
            // 
            this.btDeleteModel.Enabled = false;
            this.btDeleteModel.Location = new System.Drawing.Point(223, 60);
            this.btDeleteModel.Name = "btDeleteModel";
            this.btDeleteModel.Size = new System.Drawing.Size(80, 28);
            this.btDeleteModel.TabIndex = 22;
            this.btDeleteModel.Text = "Delete Model";
            this.btDeleteModel.UseVisualStyleBackColor = true;
            this.btDeleteModel.Click += new System.EventHandler(this.BtDeleteModelClick);
            // 
            // btEditModel
            // 
            this.btEditModel.Enabled = false;
            this.btEditModel.Location = new System.Drawing.Point(223, 19);
            this.btEditModel.Name = "btEditModel";
            this.btEditModel.Size = new System.Drawing.Size(80, 28);
            this.btEditModel.TabIndex = 23;
            this.btEditModel.Text = "Edit Model";
            this.btEditModel.UseVisualStyleBackColor = true;
            this.btEditModel.Click += new System.EventHandler(this.BtEditModelClick);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblSelectedVar);
            this.groupBox7.Controls.Add(this.lBoxVars);
            this.groupBox7.Controls.Add(this.btDeleteLastHypEntry);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.tBoxHypDesign);
            this.groupBox7.Controls.Add(this.lblDesignError);
            this.groupBox7.Controls.Add(this.btAddDesignHyp);
            this.groupBox7.Controls.Add(this.panel1);
            this.groupBox7.Location = new System.Drawing.Point(6, 20);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(356, 303);
            this.groupBox7.TabIndex = 30;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "1: Compose";
            // 
            // lblSelectedVar
            // 
            this.lblSelectedVar.AutoSize = true;
            this.lblSelectedVar.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblSelectedVar.Location = new System.Drawing.Point(14, 216);
            this.lblSelectedVar.Name = "lblSelectedVar";
            this.lblSelectedVar.Size = new System.Drawing.Size(0, 13);
            this.lblSelectedVar.TabIndex = 29;
            // 
            // lBoxVars
            // 
            this.lBoxVars.FormattingEnabled = true;
            this.lBoxVars.HorizontalScrollbar = true;
            this.lBoxVars.Location = new System.Drawing.Point(11, 36);
            this.lBoxVars.Name = "lBoxVars";
            this.lBoxVars.Size = new System.Drawing.Size(85, 173);
            this.lBoxVars.TabIndex = 24;
            this.lBoxVars.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LBoxVarsMouseDoubleClick);
            this.lBoxVars.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LBoxVarsMouseClick);
            // 
            // btDeleteLastHypEntry
            // 
            this.btDeleteLastHypEntry.Location = new System.Drawing.Point(270, 209);
            this.btDeleteLastHypEntry.Name = "btDeleteLastHypEntry";
            this.btDeleteLastHypEntry.Size = new System.Drawing.Size(80, 28);
            this.btDeleteLastHypEntry.TabIndex = 28;
            this.btDeleteLastHypEntry.Text = "Backspace";
            this.btDeleteLastHypEntry.UseVisualStyleBackColor = true;
            this.btDeleteLastHypEntry.Click += new System.EventHandler(this.BtDeleteLastHypEntryClick);
            // 
            // tBoxHypDesign
            // 
            this.tBoxHypDesign.BackColor = System.Drawing.SystemColors.InfoText;
            this.tBoxHypDesign.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBoxHypDesign.ForeColor = System.Drawing.Color.Yellow;
            this.tBoxHypDesign.Location = new System.Drawing.Point(11, 243);
            this.tBoxHypDesign.Name = "tBoxHypDesign";
            this.tBoxHypDesign.ReadOnly = true;
            this.tBoxHypDesign.Size = new System.Drawing.Size(339, 23);
            this.tBoxHypDesign.TabIndex = 14;
            // 
            // lblDesignError
            // 
            this.lblDesignError.AutoSize = true;
            this.lblDesignError.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblDesignError.Location = new System.Drawing.Point(11, 277);
            this.lblDesignError.Name = "lblDesignError";
            this.lblDesignError.Size = new System.Drawing.Size(35, 13);
            this.lblDesignError.TabIndex = 25;
            this.lblDesignError.Text = "label9";
            this.lblDesignError.Visible = false;
            // 
            // btAddDesignHyp
            // 
            this.btAddDesignHyp.Enabled = false;
            this.btAddDesignHyp.Location = new System.Drawing.Point(270, 269);
            this.btAddDesignHyp.Name = "btAddDesignHyp";
            this.btAddDesignHyp.Size = new System.Drawing.Size(80, 28);
            this.btAddDesignHyp.TabIndex = 18;
            this.btAddDesignHyp.Text = "Add to list";
            this.btAddDesignHyp.UseVisualStyleBackColor = true;
            this.btAddDesignHyp.Click += new System.EventHandler(this.BtAddDesignHypClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(102, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(177, 183);
            this.panel1.TabIndex = 21;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.btPadPlus, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btPadMin, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btPadTimes, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btPadDevide, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btPadFour, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btPadSix, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.btPadFive, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btPadLike, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btPadRight, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.btPadIs, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.btPadLeft, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.btPadPoint, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.btPadNine, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btPadThree, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.btPadEight, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btPadTwo, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btPadOne, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btPadSeven, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btPadZero, 0, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(163, 157);
            this.tableLayoutPanel1.TabIndex = 41;
            // 
            // btPadPlus
            // 
            this.btPadPlus.Location = new System.Drawing.Point(123, 34);
            this.btPadPlus.Name = "btPadPlus";
            this.btPadPlus.Size = new System.Drawing.Size(28, 25);
            this.btPadPlus.TabIndex = 37;
            this.btPadPlus.Text = "+";
            this.btPadPlus.UseVisualStyleBackColor = true;
            this.btPadPlus.Click += new System.EventHandler(this.BtPadPlusClick);
            // 
            // btPadMin
            // 
            this.btPadMin.Location = new System.Drawing.Point(123, 3);
            this.btPadMin.Name = "btPadMin";
            this.btPadMin.Size = new System.Drawing.Size(28, 25);
            this.btPadMin.TabIndex = 38;
            this.btPadMin.Text = "-";
            this.btPadMin.UseVisualStyleBackColor = true;
            this.btPadMin.Click += new System.EventHandler(this.BtPadMinClick);
            // 
            // btPadTimes
            // 
            this.btPadTimes.Location = new System.Drawing.Point(83, 3);
            this.btPadTimes.Name = "btPadTimes";
            this.btPadTimes.Size = new System.Drawing.Size(28, 25);
            this.btPadTimes.TabIndex = 39;
            this.btPadTimes.Text = "*";
            this.btPadTimes.UseVisualStyleBackColor = true;
            this.btPadTimes.Click += new System.EventHandler(this.BtPadTimesClick);
            // 
            // btPadDevide
            // 
            this.btPadDevide.Location = new System.Drawing.Point(43, 3);
            this.btPadDevide.Name = "btPadDevide";
            this.btPadDevide.Size = new System.Drawing.Size(28, 25);
            this.btPadDevide.TabIndex = 40;
            this.btPadDevide.Text = "/";
            this.btPadDevide.UseVisualStyleBackColor = true;
            this.btPadDevide.Click += new System.EventHandler(this.BtPadDevideClick);
            // 
            // btPadFour
            // 
            this.btPadFour.Location = new System.Drawing.Point(3, 65);
            this.btPadFour.Name = "btPadFour";
            this.btPadFour.Size = new System.Drawing.Size(28, 25);
            this.btPadFour.TabIndex = 25;
            this.btPadFour.Text = "4";
            this.btPadFour.UseVisualStyleBackColor = true;
            this.btPadFour.Click += new System.EventHandler(this.BtPadFourClick);
            // 
            // btPadSix
            // 
            this.btPadSix.Location = new System.Drawing.Point(83, 65);
            this.btPadSix.Name = "btPadSix";
            this.btPadSix.Size = new System.Drawing.Size(28, 25);
            this.btPadSix.TabIndex = 27;
            this.btPadSix.Text = "6";
            this.btPadSix.UseVisualStyleBackColor = true;
            this.btPadSix.Click += new System.EventHandler(this.BtPadSixClick);
            // 
            // btPadFive
            // 
            this.btPadFive.Location = new System.Drawing.Point(43, 65);
            this.btPadFive.Name = "btPadFive";
            this.btPadFive.Size = new System.Drawing.Size(28, 25);
            this.btPadFive.TabIndex = 26;
            this.btPadFive.Text = "5";
            this.btPadFive.UseVisualStyleBackColor = true;
            this.btPadFive.Click += new System.EventHandler(this.BtPadFiveClick);
            // 
            // btPadLike
            // 
            this.btPadLike.Location = new System.Drawing.Point(3, 3);
            this.btPadLike.Name = "btPadLike";
            this.btPadLike.Size = new System.Drawing.Size(28, 25);
            this.btPadLike.TabIndex = 35;
            this.btPadLike.Text = "~~";
            this.btPadLike.UseVisualStyleBackColor = true;
            this.btPadLike.Click += new System.EventHandler(this.BtPadLikeClick);
            // 
            // btPadRight
            // 
            this.btPadRight.Location = new System.Drawing.Point(123, 65);
            this.btPadRight.Name = "btPadRight";
            this.btPadRight.Size = new System.Drawing.Size(28, 25);
            this.btPadRight.TabIndex = 33;
            this.btPadRight.Text = ">";
            this.btPadRight.UseVisualStyleBackColor = true;
            this.btPadRight.Click += new System.EventHandler(this.BtPadRightClick);
            // 
            // btPadIs
            // 
            this.btPadIs.Location = new System.Drawing.Point(123, 127);
            this.btPadIs.Name = "btPadIs";
            this.btPadIs.Size = new System.Drawing.Size(28, 27);
            this.btPadIs.TabIndex = 34;
            this.btPadIs.Text = "=";
            this.btPadIs.UseVisualStyleBackColor = true;
            this.btPadIs.Click += new System.EventHandler(this.BtPadIsClick);
            // 
            // btPadLeft
            // 
            this.btPadLeft.Location = new System.Drawing.Point(123, 96);
            this.btPadLeft.Name = "btPadLeft";
            this.btPadLeft.Size = new System.Drawing.Size(28, 25);
            this.btPadLeft.TabIndex = 36;
            this.btPadLeft.Text = "<";
            this.btPadLeft.UseVisualStyleBackColor = true;
            this.btPadLeft.Click += new System.EventHandler(this.BtPadLeftClick);
            // 
            // btPadPoint
            // 
            this.btPadPoint.Location = new System.Drawing.Point(83, 127);
            this.btPadPoint.Name = "btPadPoint";
            this.btPadPoint.Size = new System.Drawing.Size(28, 27);
            this.btPadPoint.TabIndex = 31;
            this.btPadPoint.Text = ".";
            this.btPadPoint.UseVisualStyleBackColor = true;
            this.btPadPoint.Click += new System.EventHandler(this.BtPadPointClick);
            // 
            // btPadNine
            // 
            this.btPadNine.Location = new System.Drawing.Point(83, 34);
            this.btPadNine.Name = "btPadNine";
            this.btPadNine.Size = new System.Drawing.Size(28, 25);
            this.btPadNine.TabIndex = 30;
            this.btPadNine.Text = "9";
            this.btPadNine.UseVisualStyleBackColor = true;
            this.btPadNine.Click += new System.EventHandler(this.BtPadNineClick);
            // 
            // btPadThree
            // 
            this.btPadThree.Location = new System.Drawing.Point(83, 96);
            this.btPadThree.Name = "btPadThree";
            this.btPadThree.Size = new System.Drawing.Size(28, 25);
            this.btPadThree.TabIndex = 24;
            this.btPadThree.Text = "3";
            this.btPadThree.UseVisualStyleBackColor = true;
            this.btPadThree.Click += new System.EventHandler(this.BtPadThreeClick);
            // 
            // btPadEight
            // 
            this.btPadEight.Location = new System.Drawing.Point(43, 34);
            this.btPadEight.Name = "btPadEight";
            this.btPadEight.Size = new System.Drawing.Size(28, 25);
            this.btPadEight.TabIndex = 29;
            this.btPadEight.Text = "8";
            this.btPadEight.UseVisualStyleBackColor = true;
            this.btPadEight.Click += new System.EventHandler(this.BtPadEightClick);
            // 
            // btPadTwo
            // 
            this.btPadTwo.Location = new System.Drawing.Point(43, 96);
            this.btPadTwo.Name = "btPadTwo";
            this.btPadTwo.Size = new System.Drawing.Size(28, 25);
            this.btPadTwo.TabIndex = 23;
            this.btPadTwo.Text = "2";
            this.btPadTwo.UseVisualStyleBackColor = true;
            this.btPadTwo.Click += new System.EventHandler(this.BtPadTwoClick);
            // 
            // btPadOne
            // 
            this.btPadOne.Location = new System.Drawing.Point(3, 96);
            this.btPadOne.Name = "btPadOne";
            this.btPadOne.Size = new System.Drawing.Size(28, 25);
            this.btPadOne.TabIndex = 22;
            this.btPadOne.Text = "1";
            this.btPadOne.UseVisualStyleBackColor = true;
            this.btPadOne.Click += new System.EventHandler(this.BtPadOneClick);
            // 
            // btPadSeven
            // 
            this.btPadSeven.Location = new System.Drawing.Point(3, 34);
            this.btPadSeven.Name = "btPadSeven";
            this.btPadSeven.Size = new System.Drawing.Size(28, 25);
            this.btPadSeven.TabIndex = 28;
            this.btPadSeven.Text = "7";
            this.btPadSeven.UseVisualStyleBackColor = true;
            this.btPadSeven.Click += new System.EventHandler(this.BtPadSevenClick);
            // 
            // btPadZero
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btPadZero, 2);
            this.btPadZero.Location = new System.Drawing.Point(3, 127);
            this.btPadZero.Name = "btPadZero";
            this.btPadZero.Size = new System.Drawing.Size(70, 27);
            this.btPadZero.TabIndex = 32;
            this.btPadZero.Text = "0";
            this.btPadZero.UseVisualStyleBackColor = true;
            this.btPadZero.Click += new System.EventHandler(this.BtPadZeroClick);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btDefineAsModel);
            this.groupBox6.Controls.Add(this.lBoxHyps);
            this.groupBox6.Controls.Add(this.btDeleteHyp);
            this.groupBox6.Controls.Add(this.btEditHyp);
            this.groupBox6.Location = new System.Drawing.Point(6, 333);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(356, 183);
            this.groupBox6.TabIndex = 29;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "2: List of Inequalities and Equalities";
            // 
            // btDefineAsModel
            // 
            this.btDefineAsModel.Enabled = false;
            this.btDefineAsModel.Location = new System.Drawing.Point(261, 146);
            this.btDefineAsModel.Name = "btDefineAsModel";
            this.btDefineAsModel.Size = new System.Drawing.Size(93, 28);
            this.btDefineAsModel.TabIndex = 27;
            this.btDefineAsModel.Text = "Define as Model";
            this.btDefineAsModel.UseVisualStyleBackColor = true;
            this.btDefineAsModel.Click += new System.EventHandler(this.BtDefineAsModelClick);
            // 
            // lBoxHyps
            // 
            this.lBoxHyps.FormattingEnabled = true;
            this.lBoxHyps.HorizontalScrollbar = true;
            this.lBoxHyps.Location = new System.Drawing.Point(6, 19);
            this.lBoxHyps.Name = "lBoxHyps";
            this.lBoxHyps.Size = new System.Drawing.Size(344, 121);
            this.lBoxHyps.TabIndex = 26;
            this.lBoxHyps.SelectedIndexChanged += new System.EventHandler(this.LBoxModelsSelectedIndexChanged);
            // 
            // btDeleteHyp
            // 
            this.btDeleteHyp.Enabled = false;
            this.btDeleteHyp.Location = new System.Drawing.Point(92, 146);
            this.btDeleteHyp.Name = "btDeleteHyp";
            this.btDeleteHyp.Size = new System.Drawing.Size(80, 28);
            this.btDeleteHyp.TabIndex = 22;
            this.btDeleteHyp.Text = "Delete";
            this.btDeleteHyp.UseVisualStyleBackColor = true;
            this.btDeleteHyp.Click += new System.EventHandler(this.BtDeleteHypClick);
            // 
            // btEditHyp
            // 
            this.btEditHyp.Enabled = false;
            this.btEditHyp.Location = new System.Drawing.Point(6, 146);
            this.btEditHyp.Name = "btEditHyp";
            this.btEditHyp.Size = new System.Drawing.Size(80, 28);
            this.btEditHyp.TabIndex = 23;
            this.btEditHyp.Text = "Edit";
            this.btEditHyp.UseVisualStyleBackColor = true;
            this.btEditHyp.Click += new System.EventHandler(this.BtEditHypClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox11);
            this.groupBox3.Controls.Add(this.tboxMaxBF);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.tboxSampleSize);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Location = new System.Drawing.Point(377, 120);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(317, 356);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "4: Settings";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.dgvStandardize);
            this.groupBox11.Location = new System.Drawing.Point(6, 200);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(305, 153);
            this.groupBox11.TabIndex = 20;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Standardize";
            // 
            // dgvStandardize
            // 
            this.dgvStandardize.AllowUserToAddRows = false;
            this.dgvStandardize.AllowUserToDeleteRows = false;
            this.dgvStandardize.AllowUserToResizeColumns = false;
            this.dgvStandardize.AllowUserToResizeRows = false;
            this.dgvStandardize.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvStandardize.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStandardize.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VarName,
            this.YesOption,
            this.NoOption});
            this.dgvStandardize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStandardize.Location = new System.Drawing.Point(3, 16);
            this.dgvStandardize.MultiSelect = false;
            this.dgvStandardize.Name = "dgvStandardize";
            this.dgvStandardize.ReadOnly = true;
            this.dgvStandardize.RowHeadersVisible = false;
            this.dgvStandardize.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvStandardize.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvStandardize.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvStandardize.ShowCellErrors = false;
            this.dgvStandardize.ShowCellToolTips = false;
            this.dgvStandardize.ShowEditingIcon = false;
            this.dgvStandardize.ShowRowErrors = false;
            this.dgvStandardize.Size = new System.Drawing.Size(299, 134);
            this.dgvStandardize.TabIndex = 19;
            this.dgvStandardize.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvStandardizeCellClick);
            // 
            // VarName
            // 
            this.VarName.FillWeight = 138.2196F;
            this.VarName.HeaderText = "Variable";
            this.VarName.MinimumWidth = 80;
            this.VarName.Name = "VarName";
            this.VarName.ReadOnly = true;
            this.VarName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.VarName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // YesOption
            // 
            this.YesOption.FillWeight = 85.63824F;
            this.YesOption.HeaderText = "Yes";
            this.YesOption.MinimumWidth = 50;
            this.YesOption.Name = "YesOption";
            this.YesOption.ReadOnly = true;
            this.YesOption.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // NoOption
            // 
            this.NoOption.FillWeight = 76.14212F;
            this.NoOption.HeaderText = "No";
            this.NoOption.MinimumWidth = 50;
            this.NoOption.Name = "NoOption";
            this.NoOption.ReadOnly = true;
            this.NoOption.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // tboxMaxBF
            // 
            this.tboxMaxBF.Location = new System.Drawing.Point(232, 175);
            this.tboxMaxBF.Name = "tboxMaxBF";
            this.tboxMaxBF.Size = new System.Drawing.Size(62, 20);
            this.tboxMaxBF.TabIndex = 5;
            this.tboxMaxBF.Text = "30";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 178);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(191, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Max BF steps for models with equalities";
            // 
            // tboxSampleSize
            // 
            this.tboxSampleSize.Location = new System.Drawing.Point(115, 155);
            this.tboxSampleSize.Name = "tboxSampleSize";
            this.tboxSampleSize.Size = new System.Drawing.Size(75, 20);
            this.tboxSampleSize.TabIndex = 3;
            this.tboxSampleSize.Text = "20000";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 158);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "MCMC sample size:";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioManuallyScale);
            this.groupBox5.Controls.Add(this.radioNumberOfFree);
            this.groupBox5.Controls.Add(this.tboxManuallyScale);
            this.groupBox5.Location = new System.Drawing.Point(8, 89);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(303, 65);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Scale of prior variance";
            // 
            // radioManuallyScale
            // 
            this.radioManuallyScale.AutoSize = true;
            this.radioManuallyScale.Location = new System.Drawing.Point(6, 42);
            this.radioManuallyScale.Name = "radioManuallyScale";
            this.radioManuallyScale.Size = new System.Drawing.Size(70, 17);
            this.radioManuallyScale.TabIndex = 4;
            this.radioManuallyScale.Text = "Manually:";
            this.radioManuallyScale.UseVisualStyleBackColor = true;
            this.radioManuallyScale.CheckedChanged += new System.EventHandler(this.RadioManuallyScaleCheckedChanged);
            // 
            // radioNumberOfFree
            // 
            this.radioNumberOfFree.AutoSize = true;
            this.radioNumberOfFree.Checked = true;
            this.radioNumberOfFree.Location = new System.Drawing.Point(6, 19);
            this.radioNumberOfFree.Name = "radioNumberOfFree";
            this.radioNumberOfFree.Size = new System.Drawing.Size(251, 17);
            this.radioNumberOfFree.TabIndex = 3;
            this.radioNumberOfFree.TabStop = true;
            this.radioNumberOfFree.Text = "Number of free parameters under the restrictions";
            this.radioNumberOfFree.UseVisualStyleBackColor = true;
            // 
            // tboxManuallyScale
            // 
            this.tboxManuallyScale.Location = new System.Drawing.Point(77, 41);
            this.tboxManuallyScale.Name = "tboxManuallyScale";
            this.tboxManuallyScale.Size = new System.Drawing.Size(75, 20);
            this.tboxManuallyScale.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkInputRestrictionMode);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.chkInputModelMode);
            this.groupBox4.Controls.Add(this.radioManualPrior);
            this.groupBox4.Controls.Add(this.radioEquivalent);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(8, 20);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(303, 63);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Prior Restrictions CECPP";
            // 
            // chkInputRestrictionMode
            // 
            this.chkInputRestrictionMode.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkInputRestrictionMode.AutoSize = true;
            this.chkInputRestrictionMode.Enabled = false;
            this.chkInputRestrictionMode.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.chkInputRestrictionMode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkInputRestrictionMode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkInputRestrictionMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkInputRestrictionMode.Location = new System.Drawing.Point(200, 38);
            this.chkInputRestrictionMode.Name = "chkInputRestrictionMode";
            this.chkInputRestrictionMode.Size = new System.Drawing.Size(67, 23);
            this.chkInputRestrictionMode.TabIndex = 7;
            this.chkInputRestrictionMode.Text = "Restriction";
            this.chkInputRestrictionMode.UseVisualStyleBackColor = true;
            this.chkInputRestrictionMode.CheckedChanged += new System.EventHandler(this.ChkInputRestrictionModeCheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(267, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "mode";
            // 
            // chkInputModelMode
            // 
            this.chkInputModelMode.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkInputModelMode.AutoSize = true;
            this.chkInputModelMode.Checked = true;
            this.chkInputModelMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInputModelMode.Enabled = false;
            this.chkInputModelMode.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.chkInputModelMode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkInputModelMode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkInputModelMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkInputModelMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkInputModelMode.Location = new System.Drawing.Point(159, 38);
            this.chkInputModelMode.Name = "chkInputModelMode";
            this.chkInputModelMode.Size = new System.Drawing.Size(46, 23);
            this.chkInputModelMode.TabIndex = 5;
            this.chkInputModelMode.Text = "Model";
            this.chkInputModelMode.UseVisualStyleBackColor = true;
            this.chkInputModelMode.CheckedChanged += new System.EventHandler(this.ChkInputModelModeCheckedChanged);
            // 
            // radioManualPrior
            // 
            this.radioManualPrior.AutoSize = true;
            this.radioManualPrior.Location = new System.Drawing.Point(6, 41);
            this.radioManualPrior.Name = "radioManualPrior";
            this.radioManualPrior.Size = new System.Drawing.Size(157, 17);
            this.radioManualPrior.TabIndex = 3;
            this.radioManualPrior.TabStop = true;
            this.radioManualPrior.Text = "Specify restrictions manually";
            this.radioManualPrior.UseVisualStyleBackColor = true;
            this.radioManualPrior.CheckedChanged += new System.EventHandler(this.RadioManualPriorCheckedChanged);
            // 
            // radioEquivalent
            // 
            this.radioEquivalent.AutoSize = true;
            this.radioEquivalent.Checked = true;
            this.radioEquivalent.Location = new System.Drawing.Point(6, 19);
            this.radioEquivalent.Name = "radioEquivalent";
            this.radioEquivalent.Size = new System.Drawing.Size(172, 17);
            this.radioEquivalent.TabIndex = 2;
            this.radioEquivalent.TabStop = true;
            this.radioEquivalent.Text = "Equivalent to model constraints";
            this.radioEquivalent.UseVisualStyleBackColor = true;
            // 
            // btGenDefPrior
            // 
            this.btGenDefPrior.Location = new System.Drawing.Point(6, 19);
            this.btGenDefPrior.Name = "btGenDefPrior";
            this.btGenDefPrior.Size = new System.Drawing.Size(80, 37);
            this.btGenDefPrior.TabIndex = 18;
            this.btGenDefPrior.Text = "Generate Default Prior";
            this.btGenDefPrior.UseVisualStyleBackColor = true;
            this.btGenDefPrior.Click += new System.EventHandler(this.BtGenDefPriorClick);
            // 
            // btViewDefaultPrior
            // 
            this.btViewDefaultPrior.Enabled = false;
            this.btViewDefaultPrior.Location = new System.Drawing.Point(6, 19);
            this.btViewDefaultPrior.Name = "btViewDefaultPrior";
            this.btViewDefaultPrior.Size = new System.Drawing.Size(80, 37);
            this.btViewDefaultPrior.TabIndex = 29;
            this.btViewDefaultPrior.Text = "View / Edit Default Prior";
            this.btViewDefaultPrior.UseVisualStyleBackColor = true;
            this.btViewDefaultPrior.Click += new System.EventHandler(this.BtViewDefaultPriorClick);
            // 
            // btEvaluateModels
            // 
            this.btEvaluateModels.Enabled = false;
            this.btEvaluateModels.Location = new System.Drawing.Point(92, 19);
            this.btEvaluateModels.Name = "btEvaluateModels";
            this.btEvaluateModels.Size = new System.Drawing.Size(80, 37);
            this.btEvaluateModels.TabIndex = 30;
            this.btEvaluateModels.Text = "Calculate Bayes factors";
            this.btEvaluateModels.UseVisualStyleBackColor = true;
            this.btEvaluateModels.Click += new System.EventHandler(this.BtEvaluateModelsClick);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel2.Controls.Add(this.chkStep4, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkStep3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkStep2, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox9, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox8, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox10, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkStep1, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(550, 92);
            this.tableLayoutPanel2.TabIndex = 31;
            // 
            // chkStep4
            // 
            this.chkStep4.AutoCheck = false;
            this.chkStep4.AutoSize = true;
            this.chkStep4.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkStep4.Location = new System.Drawing.Point(410, 3);
            this.chkStep4.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.chkStep4.Name = "chkStep4";
            this.chkStep4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkStep4.Size = new System.Drawing.Size(57, 18);
            this.chkStep4.TabIndex = 36;
            this.chkStep4.TabStop = false;
            this.chkStep4.Text = "Step 4";
            this.chkStep4.UseVisualStyleBackColor = true;
            // 
            // chkStep3
            // 
            this.chkStep3.AutoCheck = false;
            this.chkStep3.AutoSize = true;
            this.chkStep3.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkStep3.Location = new System.Drawing.Point(270, 3);
            this.chkStep3.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.chkStep3.Name = "chkStep3";
            this.chkStep3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkStep3.Size = new System.Drawing.Size(57, 18);
            this.chkStep3.TabIndex = 35;
            this.chkStep3.TabStop = false;
            this.chkStep3.Text = "Step 3";
            this.chkStep3.UseVisualStyleBackColor = true;
            // 
            // chkStep2
            // 
            this.chkStep2.AutoCheck = false;
            this.chkStep2.AutoSize = true;
            this.chkStep2.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkStep2.Location = new System.Drawing.Point(150, 3);
            this.chkStep2.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.chkStep2.Name = "chkStep2";
            this.chkStep2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkStep2.Size = new System.Drawing.Size(57, 18);
            this.chkStep2.TabIndex = 32;
            this.chkStep2.TabStop = false;
            this.chkStep2.Text = "Step 2";
            this.chkStep2.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btGenVars);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(113, 27);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(114, 62);
            this.groupBox9.TabIndex = 32;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Models";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btViewDefaultPrior);
            this.groupBox8.Controls.Add(this.btEvaluateModels);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Location = new System.Drawing.Point(373, 27);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(174, 62);
            this.groupBox8.TabIndex = 21;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Calculate Bayes factors";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.btGenDefPrior);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox10.Location = new System.Drawing.Point(233, 27);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(134, 62);
            this.groupBox10.TabIndex = 33;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Generate Default Prior";
            // 
            // chkStep1
            // 
            this.chkStep1.AutoCheck = false;
            this.chkStep1.AutoSize = true;
            this.chkStep1.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkStep1.Location = new System.Drawing.Point(40, 3);
            this.chkStep1.Margin = new System.Windows.Forms.Padding(40, 3, 3, 3);
            this.chkStep1.Name = "chkStep1";
            this.chkStep1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkStep1.Size = new System.Drawing.Size(57, 18);
            this.chkStep1.TabIndex = 34;
            this.chkStep1.TabStop = false;
            this.chkStep1.Text = "Step 1";
            this.chkStep1.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox12);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.grBoxDesignHyp);
            this.splitContainer1.Panel2.Controls.Add(this.grpboxDataSettings);
            this.splitContainer1.Size = new System.Drawing.Size(711, 641);
            this.splitContainer1.SplitterDistance = 101;
            this.splitContainer1.TabIndex = 32;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label8);
            this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox12.Location = new System.Drawing.Point(559, -2);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(144, 94);
            this.groupBox12.TabIndex = 32;
            this.groupBox12.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(6, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(111, 65);
            this.label8.TabIndex = 0;
            this.label8.Text = "BIEMS - Bayesian\r\ninequality and equality\r\nconstrained model\r\nselection.\r\nBy Jan Voorbeeld.";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 641);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "Main";
            this.Text = "BIEMS";
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.grpboxDataSettings.ResumeLayout(false);
            this.grpboxDataSettings.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.grBoxDesignHyp.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStandardize)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btData;
        private System.Windows.Forms.TextBox tBoxDV;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tBoxCov;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tBoxTCov;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tBoxValues;
        private System.Windows.Forms.Label lblIseed;
        private System.Windows.Forms.TextBox tBoxIseed;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grpboxDataSettings;
        private System.Windows.Forms.Button btGenVars;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tBoxGroups;
        private System.Windows.Forms.GroupBox grBoxDesignHyp;
        private System.Windows.Forms.Button btAddDesignHyp;
        private System.Windows.Forms.TextBox tBoxHypDesign;
        private System.Windows.Forms.Button btDeleteHyp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btPadDevide;
        private System.Windows.Forms.Button btPadTimes;
        private System.Windows.Forms.Button btPadMin;
        private System.Windows.Forms.Button btPadPlus;
        private System.Windows.Forms.Button btPadLeft;
        private System.Windows.Forms.Button btPadLike;
        private System.Windows.Forms.Button btPadIs;
        private System.Windows.Forms.Button btPadRight;
        private System.Windows.Forms.Button btPadZero;
        private System.Windows.Forms.Button btPadPoint;
        private System.Windows.Forms.Button btPadNine;
        private System.Windows.Forms.Button btPadEight;
        private System.Windows.Forms.Button btPadSeven;
        private System.Windows.Forms.Button btPadSix;
        private System.Windows.Forms.Button btPadFive;
        private System.Windows.Forms.Button btPadFour;
        private System.Windows.Forms.Button btPadThree;
        private System.Windows.Forms.Button btPadTwo;
        private System.Windows.Forms.Button btPadOne;
        private System.Windows.Forms.Button btEditHyp;
        private System.Windows.Forms.Button btGenDefPrior;
        private System.Windows.Forms.ListBox lBoxVars;
        private System.Windows.Forms.Label lblDesignError;
        private System.Windows.Forms.ListBox lBoxHyps;
        private System.Windows.Forms.Button btDeleteLastHypEntry;
        private System.Windows.Forms.Button btViewDefaultPrior;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tboxMaxBF;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tboxSampleSize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tboxManuallyScale;
        private System.Windows.Forms.DataGridView dgvStandardize;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btEvaluateModels;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox chkStep2;
        private System.Windows.Forms.CheckBox chkStep4;
        private System.Windows.Forms.CheckBox chkStep3;
        private System.Windows.Forms.CheckBox chkStep1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RadioButton radioManualPrior;
        private System.Windows.Forms.RadioButton radioEquivalent;
        private System.Windows.Forms.RadioButton radioManuallyScale;
        private System.Windows.Forms.RadioButton radioNumberOfFree;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox listboxModels;
        private System.Windows.Forms.Button btDeleteModel;
        private System.Windows.Forms.Button btEditModel;
        private System.Windows.Forms.Button btDefineAsModel;
        private System.Windows.Forms.Label lbldatacharsText;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblDataStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn VarName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn YesOption;
        private System.Windows.Forms.DataGridViewCheckBoxColumn NoOption;
        private System.Windows.Forms.Button btRestart;
        private System.Windows.Forms.Button btExit;
        private System.Windows.Forms.CheckBox chkInputRestrictionMode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkInputModelMode;
        private System.Windows.Forms.Label lblSelectedVar;
        private System.Windows.Forms.Label label11;
    }
}
