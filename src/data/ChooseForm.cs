/*
 * Fixed-size dialog with no logic of its own: each button sets DialogResult and closes it, Enter
 * meaning generate data and Escape cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Biems
{
    /// <summary>
    /// Asks how the data is selected: OK = generate data, No = use a data file, Cancel = nothing.
    /// </summary>
    public class ChooseForm : Form
    {
        private Label lblChoose;
        private Button btGenerate;
        private Button btUseFile;
        private Button btCancel;

        public ChooseForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblChoose = new Label();
            this.btGenerate = new Button();
            this.btUseFile = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // lblChoose
            // 
            this.lblChoose.AutoSize = true;
            this.lblChoose.Location = new Point(12, 15);
            this.lblChoose.Name = "lblChoose";
            this.lblChoose.Size = new Size(230, 13);
            this.lblChoose.TabIndex = 0;
            this.lblChoose.Text = "Generate data or use an existing data file?";
            // 
            // btGenerate
            // 
            this.btGenerate.DialogResult = DialogResult.OK;
            this.btGenerate.Location = new Point(12, 42);
            this.btGenerate.Name = "btGenerate";
            this.btGenerate.Size = new Size(90, 28);
            this.btGenerate.TabIndex = 1;
            this.btGenerate.Text = "Generate data";
            this.btGenerate.UseVisualStyleBackColor = true;
            // 
            // btUseFile
            // 
            this.btUseFile.DialogResult = DialogResult.No;
            this.btUseFile.Location = new Point(108, 42);
            this.btUseFile.Name = "btUseFile";
            this.btUseFile.Size = new Size(90, 28);
            this.btUseFile.TabIndex = 2;
            this.btUseFile.Text = "Use data file";
            this.btUseFile.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(204, 42);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(80, 28);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // ChooseForm
            // 
            this.AcceptButton = this.btGenerate;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(296, 82);
            this.Controls.Add(this.lblChoose);
            this.Controls.Add(this.btGenerate);
            this.Controls.Add(this.btUseFile);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select or Generate";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
