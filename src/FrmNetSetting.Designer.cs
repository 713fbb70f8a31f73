namespace controll
{
    partial class FrmNetSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.listSubnet = new System.Windows.Forms.ListView();
            this.Colume1 = new System.Windows.Forms.ColumnHeader();
            this.column2 = new System.Windows.Forms.ColumnHeader();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.BtnDel = new System.Windows.Forms.Button();
            this.BtnModify = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(256, 203);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(65, 23);
            this.BtnOk.TabIndex = 39;
            this.BtnOk.Text = Properties.Resources.Common_Dialog_Confirm;
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnCancel.Location = new System.Drawing.Point(256, 232);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(65, 23);
            this.BtnCancel.TabIndex = 39;
            this.BtnCancel.Text = Properties.Resources.Common_Dialog_Cancel;
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            //
            // listSubnet
            //
            this.listSubnet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Colume1,
            this.column2});
            this.listSubnet.FullRowSelect = true;
            this.listSubnet.GridLines = true;
            this.listSubnet.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listSubnet.Location = new System.Drawing.Point(13, 4);
            this.listSubnet.MultiSelect = false;
            this.listSubnet.Name = "listSubnet";
            this.listSubnet.Size = new System.Drawing.Size(222, 251);
            this.listSubnet.TabIndex = 40;
            this.listSubnet.UseCompatibleStateImageBehavior = false;
            this.listSubnet.View = System.Windows.Forms.View.Details;
            //
            // Colume1
            //
            this.Colume1.Text = "IP地址";
            this.Colume1.Width = 100;
            //
            // column2
            //
            this.column2.Text = "子网掩码";
            this.column2.Width = 100;
            //
            // BtnAdd
            //
            this.BtnAdd.Location = new System.Drawing.Point(256, 39);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(65, 23);
            this.BtnAdd.TabIndex = 41;
            this.BtnAdd.Text = "增加";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            //
            // BtnDel
            //
            this.BtnDel.Location = new System.Drawing.Point(257, 68);
            this.BtnDel.Name = "BtnDel";
            this.BtnDel.Size = new System.Drawing.Size(65, 23);
            this.BtnDel.TabIndex = 42;
            this.BtnDel.Text = "删除";
            this.BtnDel.UseVisualStyleBackColor = true;
            this.BtnDel.Click += new System.EventHandler(this.BtnDel_Click);
            //
            // BtnModify
            //
            this.BtnModify.Location = new System.Drawing.Point(256, 97);
            this.BtnModify.Name = "BtnModify";
            this.BtnModify.Size = new System.Drawing.Size(65, 23);
            this.BtnModify.TabIndex = 43;
            this.BtnModify.Text = "修改";
            this.BtnModify.UseVisualStyleBackColor = true;
            this.BtnModify.Click += new System.EventHandler(this.BtnModify_Click);
            // 
            // FrmNetSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(334, 264);
            this.Controls.Add(this.BtnModify);
            this.Controls.Add(this.BtnDel);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.listSubnet);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNetSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网络设置";
            this.Load += new System.EventHandler(this.FrmNetSetting_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.ListView listSubnet;
        private System.Windows.Forms.ColumnHeader Colume1;
        private System.Windows.Forms.ColumnHeader column2;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Button BtnDel;
        private System.Windows.Forms.Button BtnModify;

    }
}
