/*
 * Lets the user edit one weekday's schedule for a given mode in an embedded ScheduleListView. The
 * constructor stores the mode and weekday, the Load handler fills the list from them, and the New
 * and Delete buttons edit rows in place. OK commits through SubmitScheduleChange and closes only
 * if that succeeds, while Cancel closes without committing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace controll
{
    public class FrmEditSchedule : Form
    {
        private BrdMode CurrentMode;

        private int CurrentWeekDay = -1;

        private IContainer components = null;

        private Panel panel1;

        private Button BtnCancel;

        private Button BtnOK;

        private Panel panel2;

        private Button BtnNew;

        private Button BtnDelete;

        private ScheduleListView scheduleList;

        private Label label1;

        public FrmEditSchedule(BrdMode Mode, int WeekDay)
        {
            this.InitializeComponent();
            this.CurrentMode = Mode;
            this.CurrentWeekDay = WeekDay;
        }

        /// <summary>
        /// Runs on Load, after the constructor, so CurrentMode and CurrentWeekDay are already set
        /// when the list is filled.
        /// </summary>
        private void FrmEditSchedule_Load(object sender, EventArgs e)
        {
            this.scheduleList.ControlRefresh(false, this.CurrentWeekDay, this.CurrentMode, null, ListItemTypes.BOSS);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // On a false result the dialog stays open with an error box so the user can correct
            // the entries, and DialogResult is left unset.
            if (!this.scheduleList.SubmitScheduleChange(0))
            {
                MessageBox.Show("时间表设置错误!", controll.Properties.Resources.Common_Error);
                return;
            }
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void BtnNew_Click(object sender, EventArgs e)
        {
            this.scheduleList.AddNewRecord();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            this.scheduleList.DeleteSelectedItems();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditSchedule));
            this.panel1 = new Panel();
            this.BtnCancel = new Button();
            this.BtnOK = new Button();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.BtnNew = new Button();
            this.BtnDelete = new Button();
            this.scheduleList = new ScheduleListView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.BtnCancel);
            this.panel1.Controls.Add(this.BtnOK);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(20, 533);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 11, 20, 11);
            this.panel1.Size = new System.Drawing.Size(632, 51);
            this.panel1.TabIndex = 0;
            this.BtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnCancel.Location = new System.Drawing.Point(557, 14);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 29);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = controll.Properties.Resources.Common_Dialog_Cancel;
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            this.BtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnOK.Location = new System.Drawing.Point(454, 14);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 29);
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = controll.Properties.Resources.Common_Dialog_Confirm;
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.BtnNew);
            this.panel2.Controls.Add(this.BtnDelete);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(20, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 11, 20, 11);
            this.panel2.Size = new System.Drawing.Size(632, 51);
            this.panel2.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = controll.Properties.Resources.Tip_EditTime_Hint;
            this.BtnNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnNew.Image = (System.Drawing.Image)resources.GetObject("BtnNew.Image");
            this.BtnNew.Location = new System.Drawing.Point(600, 15);
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(30, 33);
            this.BtnNew.TabIndex = 1;
            this.BtnNew.UseVisualStyleBackColor = true;
            this.BtnNew.Click += new EventHandler(this.BtnNew_Click);
            this.BtnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnDelete.Image = (System.Drawing.Image)resources.GetObject("BtnDelete.Image");
            this.BtnDelete.Location = new System.Drawing.Point(564, 15);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(30, 33);
            this.BtnDelete.TabIndex = 0;
            this.BtnDelete.UseVisualStyleBackColor = true;
            this.BtnDelete.Click += new EventHandler(this.BtnDelete_Click);
            this.scheduleList.AllowDrop = true;
            this.scheduleList.AllowNodeDrag = false;
            this.scheduleList.AllowNodeDrop = true;
            this.scheduleList.BackColor = System.Drawing.Color.FromArgb(143, 185, 223);
            this.scheduleList.BrowserMode = false;
            this.scheduleList.CompactedMode = false;
            this.scheduleList.Dock = DockStyle.Fill;
            this.scheduleList.EditAble = true;
            this.scheduleList.LoadSubNode = true;
            this.scheduleList.Location = new System.Drawing.Point(20, 51);
            this.scheduleList.MenuDisabled = true;
            this.scheduleList.MultiSelect = true;
            this.scheduleList.Name = "scheduleList";
            this.scheduleList.Padding = new System.Windows.Forms.Padding(1);
            this.scheduleList.SelectAllColumn = true;
            this.scheduleList.Size = new System.Drawing.Size(632, 482);
            this.scheduleList.TabIndex = 3;
            this.scheduleList.ViewType = ScheduleViewType.ShowAllDays;
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(672, 584);
            base.ControlBox = false;
            base.Controls.Add(this.scheduleList);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Name = "FrmEditSchedule";
            base.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = controll.Properties.Resources.Tip_EditTime_Title;
            base.Load += new EventHandler(this.FrmEditSchedule_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
