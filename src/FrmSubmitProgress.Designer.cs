namespace controll
{
    partial class FrmSubmitProgress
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ProgressSubmit = new System.Windows.Forms.ProgressBar();
            this.SubmitTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // ProgressSubmit
            // 
            this.ProgressSubmit.Location = new System.Drawing.Point(20, 20);
            this.ProgressSubmit.Name = "ProgressSubmit";
            this.ProgressSubmit.Size = new System.Drawing.Size(320, 23);
            this.ProgressSubmit.TabIndex = 0;
            // 
            // SubmitTimer
            // 
            this.SubmitTimer.Enabled = true;
            this.SubmitTimer.Interval = 50;
            this.SubmitTimer.Tick += new System.EventHandler(this.SubmitTimer_Tick);
            // 
            // FrmSubmitProgress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 63);
            this.Controls.Add(this.ProgressSubmit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.Name = "FrmSubmitProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSubmitProgress_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar ProgressSubmit;
        private System.Windows.Forms.Timer SubmitTimer;
    }
}
