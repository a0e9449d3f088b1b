/*
 * Shows a title and unwrapped monospaced lines in a resizable read-only box; construct it, then
 * call Initialize before showing it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Biems
{
    /// <summary>
    /// Shows a title and lines of text read-only.
    /// </summary>
    public class EvaluateDetailsForm : Form
    {
        private TextBox tboxLines;
        private Button btClose;

        public EvaluateDetailsForm()
        {
            InitializeComponent();
        }

        public void Initialize(string aTitle, string[] aLines)
        {
            Text = aTitle;
            tboxLines.Lines = aLines;
            // Puts the caret at the start with nothing selected.
            tboxLines.Select(0, 0);
        }

        private void InitializeComponent()
        {
            this.tboxLines = new TextBox();
            this.btClose = new Button();
            this.SuspendLayout();
            // 
            // tboxLines
            // 
            this.tboxLines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tboxLines.Font = new Font(FontFamily.GenericMonospace, 8.25F);
            this.tboxLines.Location = new Point(12, 12);
            this.tboxLines.Multiline = true;
            this.tboxLines.Name = "tboxLines";
            this.tboxLines.ReadOnly = true;
            this.tboxLines.ScrollBars = ScrollBars.Both;
            this.tboxLines.Size = new Size(524, 384);
            this.tboxLines.TabIndex = 0;
            this.tboxLines.WordWrap = false;
            // 
            // btClose
            // 
            this.btClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btClose.DialogResult = DialogResult.Cancel;
            this.btClose.Location = new Point(456, 402);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(80, 28);
            this.btClose.TabIndex = 1;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // EvaluateDetailsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new Size(548, 442);
            this.Controls.Add(this.tboxLines);
            this.Controls.Add(this.btClose);
            this.MinimizeBox = false;
            this.Name = "EvaluateDetailsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
