namespace controll
{
    partial class FrmDevAuth
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.lv_Users = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colSn = new System.Windows.Forms.ColumnHeader();
            this.colIcCard = new System.Windows.Forms.ColumnHeader();
            this.colPhone = new System.Windows.Forms.ColumnHeader();
            this.colDpmSn = new System.Windows.Forms.ColumnHeader();
            this.colDpmName = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.tv_Devices = new System.Windows.Forms.TreeView();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Modify = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Import = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lv_Users
            // 
            this.lv_Users.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colSn,
            this.colIcCard,
            this.colPhone,
            this.colDpmSn,
            this.colDpmName,
            this.colType});
            this.lv_Users.FullRowSelect = true;
            this.lv_Users.GridLines = true;
            this.lv_Users.HideSelection = false;
            this.lv_Users.Location = new System.Drawing.Point(12, 12);
            this.lv_Users.MultiSelect = false;
            this.lv_Users.Name = "lv_Users";
            this.lv_Users.Size = new System.Drawing.Size(560, 400);
            this.lv_Users.TabIndex = 0;
            this.lv_Users.UseCompatibleStateImageBehavior = false;
            this.lv_Users.View = System.Windows.Forms.View.Details;
            this.lv_Users.SelectedIndexChanged += new System.EventHandler(this.lv_Users_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Width = 90;
            // 
            // colSn
            // 
            this.colSn.Width = 70;
            // 
            // colIcCard
            // 
            this.colIcCard.Width = 90;
            // 
            // colPhone
            // 
            this.colPhone.Width = 80;
            // 
            // colDpmSn
            // 
            this.colDpmSn.Width = 70;
            // 
            // colDpmName
            // 
            this.colDpmName.Width = 90;
            // 
            // colType
            // 
            this.colType.Width = 60;
            // 
            // tv_Devices
            // 
            this.tv_Devices.CheckBoxes = true;
            this.tv_Devices.Location = new System.Drawing.Point(584, 12);
            this.tv_Devices.Name = "tv_Devices";
            this.tv_Devices.Size = new System.Drawing.Size(220, 400);
            this.tv_Devices.TabIndex = 1;
            this.tv_Devices.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tv_Devices_AfterCheck);
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(12, 424);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(75, 25);
            this.btn_Add.TabIndex = 2;
            this.btn_Add.Text = "New";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_Modify
            // 
            this.btn_Modify.Location = new System.Drawing.Point(93, 424);
            this.btn_Modify.Name = "btn_Modify";
            this.btn_Modify.Size = new System.Drawing.Size(75, 25);
            this.btn_Modify.TabIndex = 3;
            this.btn_Modify.Text = "Modify";
            this.btn_Modify.UseVisualStyleBackColor = true;
            this.btn_Modify.Click += new System.EventHandler(this.btn_Modify_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(174, 424);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 25);
            this.btn_Delete.TabIndex = 4;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Import
            // 
            this.btn_Import.Location = new System.Drawing.Point(255, 424);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(75, 25);
            this.btn_Import.TabIndex = 5;
            this.btn_Import.Text = "Import";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(648, 424);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 25);
            this.btn_Save.TabIndex = 6;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(729, 424);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // FrmDevAuth
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(816, 460);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Import);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Modify);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.tv_Devices);
            this.Controls.Add(this.lv_Users);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDevAuth";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device Authorization";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lv_Users;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colSn;
        private System.Windows.Forms.ColumnHeader colIcCard;
        private System.Windows.Forms.ColumnHeader colPhone;
        private System.Windows.Forms.ColumnHeader colDpmSn;
        private System.Windows.Forms.ColumnHeader colDpmName;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.TreeView tv_Devices;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_Modify;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Import;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
