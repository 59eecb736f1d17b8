/*
 * A fixed-size dialog, centred on its parent, whose only button closes it with DialogResult OK on
 * Enter or a click.
 */
using System.Windows.Forms;

namespace AlteLix.FlyView
{
    /// <summary>
    ///   Options dialog, opened modally from the bar's Options link
    /// </summary>
    public class frmOptions : Form
    {
        private Button btnOK;

        public frmOptions()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(197, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(284, 111);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FlyView for SharePoint Options";
            this.ResumeLayout(false);
        }
    }
}
