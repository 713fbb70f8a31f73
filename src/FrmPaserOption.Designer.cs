using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Resources;

namespace controll
{
    partial class FrmPaserOption
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox cBoxDeviceName;
        private System.Windows.Forms.CheckBox cBoxConfiguration;
        private System.Windows.Forms.CheckBox cBoxTasks;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.CheckBox cBoxPri;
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
            this.cBoxDeviceName = new System.Windows.Forms.CheckBox();
            this.cBoxConfiguration = new System.Windows.Forms.CheckBox();
            this.cBoxTasks = new System.Windows.Forms.CheckBox();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.cBoxPri = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cBoxDeviceName
            // 
            this.cBoxDeviceName.AutoSize = true;
            this.cBoxDeviceName.Enabled = false;
            this.cBoxDeviceName.Location = new System.Drawing.Point(12, 37);
            this.cBoxDeviceName.Name = "cBoxDeviceName";
            this.cBoxDeviceName.Size = new System.Drawing.Size(84, 16);
            this.cBoxDeviceName.TabIndex = 0;
            this.cBoxDeviceName.Text = "名称和分组";
            this.cBoxDeviceName.UseVisualStyleBackColor = true;
            // 
            // cBoxConfiguration
            // 
            this.cBoxConfiguration.AutoSize = true;
            this.cBoxConfiguration.Location = new System.Drawing.Point(12, 12);
            this.cBoxConfiguration.Name = "cBoxConfiguration";
            this.cBoxConfiguration.Size = new System.Drawing.Size(72, 16);
            this.cBoxConfiguration.TabIndex = 1;
            this.cBoxConfiguration.Text = "基本配置";
            this.cBoxConfiguration.UseVisualStyleBackColor = true;
            this.cBoxConfiguration.CheckedChanged += new System.EventHandler(this.cBoxConfiguration_CheckedChanged);
            // 
            // cBoxTasks
            // 
            this.cBoxTasks.AutoSize = true;
            this.cBoxTasks.Location = new System.Drawing.Point(12, 59);
            this.cBoxTasks.Name = "cBoxTasks";
            this.cBoxTasks.Size = new System.Drawing.Size(84, 16);
            this.cBoxTasks.TabIndex = 2;
            this.cBoxTasks.Text = "任务和模式";
            this.cBoxTasks.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(167, 12);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(167, 74);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 3;
            this.BtnOK.Text = "确定";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // cBoxPri
            // 
            this.cBoxPri.AutoSize = true;
            this.cBoxPri.Location = new System.Drawing.Point(12, 81);
            this.cBoxPri.Name = "cBoxPri";
            this.cBoxPri.Size = new System.Drawing.Size(72, 16);
            this.cBoxPri.TabIndex = 4;
            this.cBoxPri.Text = "权限配置";
            this.cBoxPri.UseVisualStyleBackColor = true;
            // 
            // FrmPaserOption
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(245, 109);
            this.Controls.Add(this.cBoxPri);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.cBoxTasks);
            this.Controls.Add(this.cBoxConfiguration);
            this.Controls.Add(this.cBoxDeviceName);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.Name = "FrmPaserOption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择复制内容";
            this.Load += new System.EventHandler(this.FrmPaserOption_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
