/*
 * A dialog for setting the schedule of one device or one group. The constructor keeps the device,
 * and the Load handler labels it and passes it to the embedded schedule control. OK asks that
 * control to save and then closes. Cancel closes without calling the save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace controll
{
    public class FrmDevSchedule : Form
    {
        private DeviceStatus   CurrentDevice;
        private System.ComponentModel.IContainer components = null;
        private controll.Source.Public.DeviceSchedule ScheduleList;
        private System.Windows.Forms.Label DevName;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.Button BtnCancel;

         /// <summary>
        /// 通过选择的设备来初始化设定对象。
        /// </summary>
        /// <param name="Device">设备</param>
        public FrmDevSchedule(DeviceStatus Device)
        {
            InitializeComponent();

            // Read only in the Load handler, so the device must be set here before the form is
            // shown.
            this.CurrentDevice = Device;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Saving comes before closing; the Cancel path never calls SaveSchedule.
            this.ScheduleList.SaveSchedule();
            this.Close();
        }

        private void FrmDevSchedule_Load(object sender, EventArgs e)
        {
            // Groups get the group-name prefix and every other device type gets the device-name
            // prefix, followed by the same DeviceName text.
            if (this.CurrentDevice.DevType == DeviceType.DEV_TYPE_GROUP)
            {
                this.DevName.Text = "分区名称:" + this.CurrentDevice.DeviceName;
            }
            else
            {
                this.DevName.Text = "设备名称:" + this.CurrentDevice.DeviceName;
            }
            this.ScheduleList.SetCurrentDevice(this.CurrentDevice);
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
        /// With ControlBox off on a fixed tool window there is no title-bar close button, so the
        /// two buttons are the way out.
        /// </summary>
        private void InitializeComponent()
        {
            this.DevName = new System.Windows.Forms.Label();
            this.BtnOK = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.ScheduleList = new controll.Source.Public.DeviceSchedule();
            this.SuspendLayout();
            // 
            // DevName
            // 
            this.DevName.AutoSize = true;
            this.DevName.Location = new System.Drawing.Point(26, 10);
            this.DevName.Name = "DevName";
            this.DevName.Size = new System.Drawing.Size(0, 13);
            this.DevName.TabIndex = 1;
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(398, 376);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 25);
            this.BtnOK.TabIndex = 2;
            this.BtnOK.Text = "确定";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(501, 376);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 25);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // ScheduleList
            // 
            this.ScheduleList.BackColor = System.Drawing.SystemColors.Control;
            this.ScheduleList.Location = new System.Drawing.Point(9, 23);
            this.ScheduleList.Margin = new System.Windows.Forms.Padding(0);
            this.ScheduleList.Name = "ScheduleList";
            this.ScheduleList.Size = new System.Drawing.Size(584, 350);
            this.ScheduleList.TabIndex = 0;
            // 
            // FrmDevSchedule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(592, 418);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.DevName);
            this.Controls.Add(this.ScheduleList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.Name = "FrmDevSchedule";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "定时设置";
            this.Load += new System.EventHandler(this.FrmDevSchedule_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
