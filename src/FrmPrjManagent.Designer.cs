namespace controll
{
    partial class FrmPrjManagent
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
            GlacialComponents.Controls.GLColumn glColumn1 = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glColumn2 = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn glColumn3 = new GlacialComponents.Controls.GLColumn();
            this.btn_select = new System.Windows.Forms.Button();
            this.lView_prj = new GlacialComponents.Controls.GlacialList();
            this.btn_return = new System.Windows.Forms.Button();
            this.btn_import = new System.Windows.Forms.Button();
            this.btn_export = new System.Windows.Forms.Button();
            this.btn_delete = new System.Windows.Forms.Button();
            this.btn_modify = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_select
            // 
            this.btn_select.Location = new System.Drawing.Point(360, 244);
            this.btn_select.Name = "btn_select";
            this.btn_select.Size = new System.Drawing.Size(75, 25);
            this.btn_select.TabIndex = 25;
            this.btn_select.Text = global::controll.Properties.Resources.Common_Select;
            this.btn_select.UseVisualStyleBackColor = true;
            this.btn_select.Visible = false;
            this.btn_select.Click += new System.EventHandler(this.btn_select_Click);
            // 
            // lView_prj
            // 
            this.lView_prj.AllowColumnResize = true;
            this.lView_prj.AllowMultiselect = false;
            this.lView_prj.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.lView_prj.AlternatingColors = false;
            this.lView_prj.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lView_prj.AutoHeight = false;
            this.lView_prj.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lView_prj.BackgroundStretchToFit = true;
            glColumn1.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glColumn1.CheckBoxes = false;
            glColumn1.ImageIndex = -1;
            glColumn1.Name = "Column1";
            glColumn1.NumericSort = false;
            glColumn1.Text = global::controll.Properties.Resources.Common_Number;
            glColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            glColumn1.Width = 45;
            glColumn2.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glColumn2.CheckBoxes = false;
            glColumn2.ImageIndex = -1;
            glColumn2.Name = "Column2";
            glColumn2.NumericSort = false;
            glColumn2.Text = global::controll.Properties.Resources.FrmModifyConfig_Type;
            glColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn2.Width = 180;
            glColumn3.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            glColumn3.CheckBoxes = false;
            glColumn3.ImageIndex = -1;
            glColumn3.Name = "Column3";
            glColumn3.NumericSort = false;
            glColumn3.Text = global::controll.Properties.Resources.FrmModifyConfig_PoweroffDelay;
            glColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            glColumn3.Width = 100;
            this.lView_prj.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
            glColumn1,
            glColumn2,
            glColumn3});
            this.lView_prj.ControlStyle = GlacialComponents.Controls.GLControlStyles.SuperFlat;
            this.lView_prj.Font = new System.Drawing.Font("SimSun", 9F);
            this.lView_prj.FullRowSelect = true;
            this.lView_prj.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(201)))), ((int)(((byte)(223)))));
            this.lView_prj.GridLines = GlacialComponents.Controls.GLGridLines.gridBoth;
            this.lView_prj.GridLineStyle = GlacialComponents.Controls.GLGridLineStyles.gridSolid;
            this.lView_prj.GridTypes = GlacialComponents.Controls.GLGridTypes.gridNone;
            this.lView_prj.HeaderHeight = 22;
            this.lView_prj.HeaderVisible = true;
            this.lView_prj.HeaderWordWrap = false;
            this.lView_prj.HotColumnTracking = true;
            this.lView_prj.HotItemTracking = false;
            this.lView_prj.HotTrackingColor = System.Drawing.Color.White;
            this.lView_prj.HoverEvents = false;
            this.lView_prj.HoverTime = 1;
            this.lView_prj.ImageList = null;
            this.lView_prj.ItemHeight = 22;
            this.lView_prj.ItemWordWrap = false;
            this.lView_prj.Location = new System.Drawing.Point(12, 35);
            this.lView_prj.Name = "lView_prj";
            this.lView_prj.Selectable = true;
            this.lView_prj.SelectedTextColor = System.Drawing.Color.White;
            this.lView_prj.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(107)))), ((int)(((byte)(196)))));
            this.lView_prj.ShowBorder = true;
            this.lView_prj.ShowFocusRect = false;
            this.lView_prj.Size = new System.Drawing.Size(332, 296);
            this.lView_prj.SortType = GlacialComponents.Controls.SortTypes.None;
            this.lView_prj.SuperFlatHeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(238)))), ((int)(((byte)(237)))));
            this.lView_prj.TabIndex = 24;
            // 
            // btn_return
            // 
            this.btn_return.Location = new System.Drawing.Point(360, 278);
            this.btn_return.Name = "btn_return";
            this.btn_return.Size = new System.Drawing.Size(75, 25);
            this.btn_return.TabIndex = 23;
            this.btn_return.Text = global::controll.Properties.Resources.Common_Dialog_Cancel;
            this.btn_return.UseVisualStyleBackColor = true;
            this.btn_return.Click += new System.EventHandler(this.btn_return_Click);
            // 
            // btn_import
            // 
            this.btn_import.Location = new System.Drawing.Point(360, 195);
            this.btn_import.Name = "btn_import";
            this.btn_import.Size = new System.Drawing.Size(75, 25);
            this.btn_import.TabIndex = 22;
            this.btn_import.Text = global::controll.Properties.Resources.Common_Import;
            this.btn_import.UseVisualStyleBackColor = true;
            this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
            // 
            // btn_export
            // 
            this.btn_export.Location = new System.Drawing.Point(360, 157);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(75, 25);
            this.btn_export.TabIndex = 21;
            this.btn_export.Text = global::controll.Properties.Resources.Common_Export;
            this.btn_export.UseVisualStyleBackColor = true;
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Location = new System.Drawing.Point(360, 119);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(75, 25);
            this.btn_delete.TabIndex = 20;
            this.btn_delete.Text = global::controll.Properties.Resources.Common_Delete;
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // btn_modify
            // 
            this.btn_modify.Location = new System.Drawing.Point(360, 81);
            this.btn_modify.Name = "btn_modify";
            this.btn_modify.Size = new System.Drawing.Size(75, 25);
            this.btn_modify.TabIndex = 19;
            this.btn_modify.Text = global::controll.Properties.Resources.Common_Modify;
            this.btn_modify.UseVisualStyleBackColor = true;
            this.btn_modify.Click += new System.EventHandler(this.btn_modify_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(360, 43);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(75, 25);
            this.btn_add.TabIndex = 18;
            this.btn_add.Text = global::controll.Properties.Resources.Common_Add;
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // FrmPrjManagent
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(446, 365);
            this.Controls.Add(this.btn_select);
            this.Controls.Add(this.lView_prj);
            this.Controls.Add(this.btn_return);
            this.Controls.Add(this.btn_import);
            this.Controls.Add(this.btn_export);
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.btn_modify);
            this.Controls.Add(this.btn_add);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrjManagent";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::controll.Properties.Resources.FrmModifyConfig_Type;
            this.Load += new System.EventHandler(this.FrmPrjManagent_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_select;
        private GlacialComponents.Controls.GlacialList lView_prj;
        private System.Windows.Forms.Button btn_return;
        private System.Windows.Forms.Button btn_import;
        private System.Windows.Forms.Button btn_export;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.Button btn_modify;
        private System.Windows.Forms.Button btn_add;
    }
}
