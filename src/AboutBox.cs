/*
 * Shows the About dialog: fixed name and description labels, a version label filled at
 * construction from the executing assembly, and an OK button, bound to Enter, that closes it.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace ReinforcedWeave
{
    public class AboutBox : Form		//Help -> About dialog: name, version, purpose
    {
        public AboutBox()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
			Close();
        }

        private Label labelName;
        private Label labelVersion;
        private Label labelDescription;
        private Button buttonOK;

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.labelName.Location = new System.Drawing.Point(12, 12);
            this.labelName.Name = "labelName";
            this.labelName.Text = "ReinforcedWeave";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(12, 36);
            this.labelVersion.Name = "labelVersion";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(12, 60);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Text = "Editor of weaving drafts: threading, peg plan or tie-up and treadling.";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(363, 92);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(450, 127);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About ReinforcedWeave";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
