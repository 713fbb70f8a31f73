using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Resources;

namespace controll
{
    partial class FrmPwrStatistic
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GlacialComponents.Controls.GlacialList DevPwrList;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker DTStopDate;
        private System.Windows.Forms.DateTimePicker DTStartDate;
        private System.Windows.Forms.Button BtnExport;
        private System.Windows.Forms.OpenFileDialog openSrcFile;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolTip listTip;
        private System.Windows.Forms.RadioButton rBtnMinutes;
        private System.Windows.Forms.RadioButton rBtnHour;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GlacialComponents.Controls.GLColumn DevName = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn DevDuration = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn DevPwrConsume = new GlacialComponents.Controls.GLColumn();
            this.DevPwrList = new GlacialComponents.Controls.GlacialList();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.DTStopDate = new System.Windows.Forms.DateTimePicker();
            this.DTStartDate = new System.Windows.Forms.DateTimePicker();
            this.BtnExport = new System.Windows.Forms.Button();
            this.openSrcFile = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rBtnMinutes = new System.Windows.Forms.RadioButton();
            this.rBtnHour = new System.Windows.Forms.RadioButton();
            this.listTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DevPwrList
            // 
            this.DevPwrList.AllowColumnResize = true;
            this.DevPwrList.AllowMultiselect = false;
            this.DevPwrList.AlternateBackground = Color.FromArgb(241, 244, 249);
            this.DevPwrList.AlternatingColors = true;
            this.DevPwrList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.DevPwrList.AutoHeight = false;
            this.DevPwrList.BackColor = SystemColors.ControlLightLight;
            this.DevPwrList.BackgroundStretchToFit = true;
            DevName.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            DevName.CheckBoxes = false;
            DevName.ImageIndex = -1;
            DevName.Name = "ColName";
            DevName.NumericSort = false;
            DevName.Text = controll.Properties.Resources.Common_Device;
            DevName.TextAlignment = ContentAlignment.MiddleCenter;
            DevName.Width = 120;
            DevDuration.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            DevDuration.CheckBoxes = false;
            DevDuration.ImageIndex = -1;
            DevDuration.Name = "ColProjTime";
            DevDuration.NumericSort = false;
            DevDuration.Text = "投影\r\n时长";
            DevDuration.TextAlignment = ContentAlignment.MiddleCenter;
            DevDuration.Width = 60;
            DevPwrConsume.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            DevPwrConsume.CheckBoxes = false;
            DevPwrConsume.ImageIndex = -1;
            DevPwrConsume.Name = "ColPrjPwr";
            DevPwrConsume.NumericSort = false;
            DevPwrConsume.Text = "投影\r\n能耗";
            DevPwrConsume.TextAlignment = ContentAlignment.MiddleCenter;
            DevPwrConsume.Width = 60;
            this.DevPwrList.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
            DevName,
            DevDuration,
            DevPwrConsume});
            this.DevPwrList.ControlStyle = GlacialComponents.Controls.GLControlStyles.Normal;
            this.DevPwrList.ForeColor = SystemColors.ControlText;
            this.DevPwrList.FullRowSelect = true;
            this.DevPwrList.GridColor = Color.LightGray;
            this.DevPwrList.GridLines = GlacialComponents.Controls.GLGridLines.gridBoth;
            this.DevPwrList.GridLineStyle = GlacialComponents.Controls.GLGridLineStyles.gridSolid;
            this.DevPwrList.GridTypes = GlacialComponents.Controls.GLGridTypes.gridOnExists;
            this.DevPwrList.HeaderHeight = 40;
            this.DevPwrList.HeaderVisible = true;
            this.DevPwrList.HeaderWordWrap = true;
            this.DevPwrList.HotColumnTracking = true;
            this.DevPwrList.HotItemTracking = true;
            this.DevPwrList.HotTrackingColor = Color.LightGray;
            this.DevPwrList.HoverEvents = false;
            this.DevPwrList.HoverTime = 1;
            this.DevPwrList.ImageList = null;
            this.DevPwrList.ItemHeight = 20;
            this.DevPwrList.ItemWordWrap = true;
            this.DevPwrList.Location = new System.Drawing.Point(9, 52);
            this.DevPwrList.Margin = new System.Windows.Forms.Padding(0);
            this.DevPwrList.Name = "DevPwrList";
            this.DevPwrList.Selectable = true;
            this.DevPwrList.SelectedTextColor = SystemColors.ControlText;
            this.DevPwrList.SelectionColor = Color.FromArgb(207, 228, 249);
            this.DevPwrList.ShowBorder = true;
            this.DevPwrList.ShowFocusRect = true;
            this.DevPwrList.Size = new System.Drawing.Size(1020, 421);
            this.DevPwrList.SortType = GlacialComponents.Controls.SortTypes.MergeSort;
            this.DevPwrList.SuperFlatHeaderColor = Color.Transparent;
            this.DevPwrList.TabIndex = 2;
            this.DevPwrList.Text = "glacialList1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.DTStopDate);
            this.groupBox2.Controls.Add(this.DTStartDate);
            this.groupBox2.Location = new System.Drawing.Point(26, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(292, 38);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "时间";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 15);
            this.label6.TabIndex = 19;
            this.label6.Text = "开始";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(142, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 14);
            this.label5.TabIndex = 17;
            this.label5.Text = "结束";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DTStopDate
            // 
            this.DTStopDate.CustomFormat = "yyyy-MM-dd";
            this.DTStopDate.Format = DateTimePickerFormat.Custom;
            this.DTStopDate.Location = new System.Drawing.Point(195, 14);
            this.DTStopDate.Name = "DTStopDate";
            this.DTStopDate.Size = new System.Drawing.Size(83, 21);
            this.DTStopDate.TabIndex = 22;
            this.DTStopDate.Value = new System.DateTime(2013, 5, 3, 14, 30, 59, 0);
            this.DTStopDate.ValueChanged += new System.EventHandler(this.BtnQuery_Click);
            // 
            // DTStartDate
            // 
            this.DTStartDate.CustomFormat = "yyyy-MM-dd";
            this.DTStartDate.Format = DateTimePickerFormat.Custom;
            this.DTStartDate.Location = new System.Drawing.Point(53, 13);
            this.DTStartDate.Name = "DTStartDate";
            this.DTStartDate.Size = new System.Drawing.Size(83, 21);
            this.DTStartDate.TabIndex = 20;
            this.DTStartDate.Value = new System.DateTime(2013, 5, 3, 14, 30, 50, 0);
            this.DTStartDate.ValueChanged += new System.EventHandler(this.BtnQuery_Click);
            // 
            // BtnExport
            // 
            this.BtnExport.Location = new System.Drawing.Point(517, 22);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(70, 21);
            this.BtnExport.TabIndex = 27;
            this.BtnExport.Text = controll.Properties.Resources.Common_Export;
            this.BtnExport.UseVisualStyleBackColor = true;
            this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // openSrcFile
            // 
            this.openSrcFile.CheckFileExists = false;
            this.openSrcFile.DefaultExt = "xlsx";
            this.openSrcFile.Filter = "(csv)*.csv|*.csv";
            this.openSrcFile.Title = controll.Properties.Resources.Common_SelectFile;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rBtnMinutes);
            this.groupBox1.Controls.Add(this.rBtnHour);
            this.groupBox1.Location = new System.Drawing.Point(324, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(153, 38);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "时长单位";
            // 
            // rBtnMinutes
            // 
            this.rBtnMinutes.AutoSize = true;
            this.rBtnMinutes.Location = new System.Drawing.Point(83, 16);
            this.rBtnMinutes.Name = "rBtnMinutes";
            this.rBtnMinutes.Size = new System.Drawing.Size(47, 16);
            this.rBtnMinutes.TabIndex = 1;
            this.rBtnMinutes.Text = controll.Properties.Resources.Common_Minute;
            this.rBtnMinutes.UseVisualStyleBackColor = true;
            this.rBtnMinutes.CheckedChanged += new System.EventHandler(this.BtnQuery_Click);
            // 
            // rBtnHour
            // 
            this.rBtnHour.AutoSize = true;
            this.rBtnHour.Checked = true;
            this.rBtnHour.Location = new System.Drawing.Point(16, 17);
            this.rBtnHour.Name = "rBtnHour";
            this.rBtnHour.Size = new System.Drawing.Size(47, 16);
            this.rBtnHour.TabIndex = 0;
            this.rBtnHour.TabStop = true;
            this.rBtnHour.Text = controll.Properties.Resources.Common_Hour;
            this.rBtnHour.UseVisualStyleBackColor = true;
            this.rBtnHour.CheckedChanged += new System.EventHandler(this.BtnQuery_Click);
            // 
            // FrmPwrStatistic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoValidate = AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(1038, 482);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BtnExport);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.DevPwrList);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(65536, 65536);
            this.MinimizeBox = false;
            this.Name = "FrmPwrStatistic";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "能耗统计";
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
