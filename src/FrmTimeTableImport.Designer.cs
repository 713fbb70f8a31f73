namespace controll
{
    partial class FrmTimeTableImport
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

        private void InitializeComponent()
        {
            this.TableList = new System.Windows.Forms.ListView();
            this.id = new System.Windows.Forms.ColumnHeader();
            this.teacher = new System.Windows.Forms.ColumnHeader();
            this.userSn = new System.Windows.Forms.ColumnHeader();
            this.icCard = new System.Windows.Forms.ColumnHeader();
            this.classroom = new System.Windows.Forms.ColumnHeader();
            this.courseName = new System.Windows.Forms.ColumnHeader();
            this.weekDay = new System.Windows.Forms.ColumnHeader();
            this.startTime = new System.Windows.Forms.ColumnHeader();
            this.endTime = new System.Windows.Forms.ColumnHeader();
            this.tbFilePath = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblFileModel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TableList
            // 
            this.TableList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TableList.AutoArrange = false;
            this.TableList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.id,
            this.teacher,
            this.userSn,
            this.icCard,
            this.classroom,
            this.courseName,
            this.weekDay,
            this.startTime,
            this.endTime});
            this.TableList.FullRowSelect = true;
            this.TableList.GridLines = true;
            this.TableList.HideSelection = false;
            this.TableList.Location = new System.Drawing.Point(12, 11);
            this.TableList.Name = "TableList";
            this.TableList.Size = new System.Drawing.Size(873, 475);
            this.TableList.TabIndex = 58;
            this.TableList.UseCompatibleStateImageBehavior = false;
            this.TableList.View = System.Windows.Forms.View.Details;
            // 
            // id
            // 
            this.id.Text = "序号";
            this.id.Width = 40;
            // 
            // teacher
            // 
            this.teacher.Text = "用户名称";
            this.teacher.Width = 100;
            // 
            // userSn
            // 
            this.userSn.Text = "学工号";
            this.userSn.Width = 80;
            // 
            // icCard
            // 
            this.icCard.Text = "IC卡号";
            this.icCard.Width = 100;
            // 
            // classroom
            // 
            this.classroom.Text = "教室";
            this.classroom.Width = 140;
            // 
            // courseName
            // 
            this.courseName.Text = "时段";
            this.courseName.Width = 140;
            // 
            // weekDay
            // 
            this.weekDay.Text = "周几";
            this.weekDay.Width = 80;
            // 
            // startTime
            // 
            this.startTime.Text = "开始时间";
            this.startTime.Width = 90;
            // 
            // endTime
            // 
            this.endTime.Text = "结束时间";
            this.endTime.Width = 90;
            // 
            // tbFilePath
            // 
            this.tbFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbFilePath.Location = new System.Drawing.Point(12, 492);
            this.tbFilePath.Name = "tbFilePath";
            this.tbFilePath.ReadOnly = true;
            this.tbFilePath.Size = new System.Drawing.Size(353, 21);
            this.tbFilePath.TabIndex = 59;
            // 
            // btnFile
            // 
            this.btnFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFile.Location = new System.Drawing.Point(371, 492);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(36, 21);
            this.btnFile.TabIndex = 60;
            this.btnFile.Text = "...";
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(822, 492);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 21);
            this.btnCancel.TabIndex = 61;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(750, 492);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(63, 21);
            this.btnSave.TabIndex = 62;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "csv";
            this.openFileDialog.Filter = "csv file|*.csv";
            // 
            // lblFileModel
            // 
            this.lblFileModel.AutoSize = true;
            this.lblFileModel.Font = new System.Drawing.Font("宋体", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFileModel.Location = new System.Drawing.Point(672, 496);
            this.lblFileModel.Name = "lblFileModel";
            this.lblFileModel.Size = new System.Drawing.Size(53, 12);
            this.lblFileModel.TabIndex = 65;
            this.lblFileModel.Text = "模板文件";
            this.lblFileModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFileModel.Click += new System.EventHandler(this.lblFileModel_Click);
            // 
            // FrmTimeTableImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 525);
            this.Controls.Add(this.lblFileModel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.tbFilePath);
            this.Controls.Add(this.TableList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.MinimumSize = new System.Drawing.Size(899, 527);
            this.Name = "FrmTimeTableImport";
            this.Load += new System.EventHandler(this.FrmTimeTableImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView TableList;
        private System.Windows.Forms.ColumnHeader teacher;
        private System.Windows.Forms.ColumnHeader classroom;
        private System.Windows.Forms.ColumnHeader courseName;
        private System.Windows.Forms.ColumnHeader weekDay;
        private System.Windows.Forms.TextBox tbFilePath;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ColumnHeader startTime;
        private System.Windows.Forms.ColumnHeader endTime;
        private System.Windows.Forms.ColumnHeader id;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ColumnHeader icCard;
        private System.Windows.Forms.ColumnHeader userSn;
        private System.Windows.Forms.Label lblFileModel;
    }
}
