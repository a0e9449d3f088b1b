using System.Drawing;
using System.Windows.Forms;

namespace Biems
{
    /// <summary>
    /// Modal "please wait" dialog; Stop ends it with DialogResult.Abort, otherwise the caller closes it.
    /// </summary>
    public class BusyForm : Form
    {
        private Label lblMessage;
        private Button btStop;

        /// <summary>
        /// aMessage is shown centred in a fixed 336 by 52 area and wraps within it.
        /// </summary>
        public BusyForm(string aMessage)
        {
            InitializeComponent();
            lblMessage.Text = aMessage;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btStop = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(336, 52);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btStop
            // 
            this.btStop.DialogResult = DialogResult.Abort;
            this.btStop.Location = new Point(140, 70);
            this.btStop.Name = "btStop";
            this.btStop.Size = new Size(80, 28);
            this.btStop.TabIndex = 1;
            this.btStop.Text = "Stop";
            this.btStop.UseVisualStyleBackColor = true;
            // 
            // BusyForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 110);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btStop);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "BusyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Please wait";
            this.ResumeLayout(false);
        }
    }
}
