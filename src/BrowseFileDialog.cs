/*
 * A modal picker for media files. A hidden folder tree drops down under a path combo box, and a
 * file list shows the current folder's contents, narrowed by the filter value passed to the
 * constructor. Choosing a folder in the tree, pressing the up button or double-clicking a folder
 * entry sets Folder, puts its path in the combo box and refreshes the file list. Selection changes
 * fill SelectFileList, which the caller reads after the dialog closes with OK.
 */
namespace controll
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using MT.WindowsUI;

	using controll.Source.Public;

	/// <summary>
	/// BrowseFileDialog 浏览数字媒体文件的对话框
	/// </summary>
	public class BrowseFileDialog : System.Windows.Forms.Form
	{
		/// <summary> 返回所有被选择的文件
		///</summary>
		public ArrayList SelectFileList;

		/// <summary> 文件过滤器
		///</summary>
		int FileFilter = 0;

		/// <summary>文件夹 
		///</summary>
		MediaFileInfo Folder = null;

		#region members define
		private System.Windows.Forms.Button BtnUpperFolder;
		private System.Windows.Forms.Label LabelDir;
		private System.Windows.Forms.TextBox tBoxFiles;
		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Button BtnCancel;
		private System.Windows.Forms.ComboBox BrowseFolder;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button BtnConfirm;
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.IContainer components = null;

		private MediaListView FileList;
		private MediaListView FolderList;
		#endregion

		/// <summary>
		/// 返回所有被选择的文件 
		/// </summary>
		public ArrayList GetSelectFiles()
		{
			return SelectFileList;
		}

		/// <summary>
		/// 返回所有被选择的文件 
		/// FileFilter 文件过滤器 比如 选择视频类型
		/// </summary>
		public BrowseFileDialog(int Filter = 0)
		{
			InitializeComponent();

			FileFilter = Filter;

			// Both lists start from a null folder; only the file list gets the filter.
			FolderList.ControlRefresh(null);
			FileList.ControlRefresh(null, FileFilter);
		}

		private void BtnConfirm_Click(object sender, System.EventArgs e) 
		{
			// With nothing selected, Confirm leaves the dialog open and sets no result.
			if(SelectFileList==null || SelectFileList.Count==0)
			{
				return;
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void BtnCancel_Click(object sender, System.EventArgs e) 
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void BrowseFolder_DropDown(object sender, System.EventArgs e)
		{
			// Moving the tree from panel2 onto the form lets it overlap the file list. Adding the
			// panel's Left and Top turns the combo box's panel coordinates into form coordinates.
			// The combo's own drop-down is one pixel high, so this tree serves as its list.
			this.FolderList.Parent = this;

			this.FolderList.Location = new Point(this.BrowseFolder.Left+this.BrowseFolder.Parent.Left,this.BrowseFolder.Bottom+this.BrowseFolder.Parent.Top);
			this.FolderList.Width = BrowseFolder.Width;

			this.FolderList.Visible = true;
			this.FolderList.BringToFront();
			this.FolderList.Focus();

			this.FolderList.SetSelectNode(Folder);
		}

		/// <summary>
		/// Losing focus closes the pop-up tree without changing the folder.
		/// </summary>
		private void FolderList_Leave(object sender, System.EventArgs e)
		{
			this.FolderList.Visible = false;
		}

		private void FolderList_SelectedChange(object sender, System.EventArgs e)
		{
			this.Folder = this.FolderList.GetSelectedMedia();

			// The combo box only ever holds the current path. A null path (the root) is shown as a
			// backslash.
			this.BrowseFolder.Items.Clear();
			String _path = this.FolderList.GetSelectedNodePath();
			this.BrowseFolder.Items.Add(_path==null?@"\":_path);
			this.BrowseFolder.SelectedIndex = 0;
			this.FolderList.Visible = false;

			this.FileList.ControlRefresh(Folder,FileFilter);
		}

		private void BtnUpperFolder_Click(object sender, System.EventArgs e)
		{
			// The tree moves its selection to the parent and returns it, so Folder and the tree
			// stay in step.
			this.Folder = (MediaFileInfo)this.FolderList.SetSelectParentNode(this.Folder);

			this.BrowseFolder.Items.Clear();
			String _path = this.FolderList.GetSelectedNodePath();
			this.BrowseFolder.Items.Add(_path==null?@"\":_path);
			this.BrowseFolder.SelectedIndex = 0;

			this.FileList.ControlRefresh(Folder,FileFilter);
		}

		private void FileList_DoubleSelected(object sender, System.EventArgs e)
		{
			MediaFileInfo SelectedFile = this.FileList.GetSelectedMedia();
			if(SelectedFile==null) return;

			// A TotalTime of zero marks a folder. It is opened through the tree so the tree, the
			// combo box and the file list agree.
			if(SelectedFile.TotalTime==0)//文件夹
			{
				this.FolderList.SetSelectNode(SelectedFile);
				this.Folder = this.FolderList.GetSelectedMedia();

				this.BrowseFolder.Items.Clear();
				String _path = this.FolderList.GetSelectedNodePath();
				this.BrowseFolder.Items.Add(_path==null?@"\":_path);
				this.BrowseFolder.SelectedIndex = 0;

				this.FileList.ControlRefresh(Folder,FileFilter);
			}
			else//文件
			{
				// Double-clicking a file discards any multi-selection and returns just that file.
				SelectFileList = new ArrayList();
				SelectFileList.Add(SelectedFile);

				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void FileList_SelectedChange(object sender, System.EventArgs e)
		{
			SelectFileList = FileList.GetSelectedFiles();

			// Selecting files a and b gives "a; b; ", with a trailing separator.
			String _FileNames = "";
			foreach(MediaFileInfo _file in SelectFileList)
			{
				_FileNames = _FileNames+_file.FileName+"; ";
			}
			this.tBoxFiles.Text = _FileNames;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 窗口组件设计
		/// <summary>
		/// FolderList sits in panel2 and starts hidden; only the combo's drop-down shows it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseFileDialog));
			this.BtnUpperFolder = new System.Windows.Forms.Button();
			this.LabelDir = new System.Windows.Forms.Label();
			this.tBoxFiles = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.BtnCancel = new System.Windows.Forms.Button();
			this.BrowseFolder = new System.Windows.Forms.ComboBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.BtnConfirm = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.FileList = new controll.Source.Public.MediaListView();
			this.FolderList = new controll.Source.Public.MediaListView();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// BtnUpperFolder
			// 
			this.BtnUpperFolder.Image = ((System.Drawing.Image)(resources.GetObject("BtnUpperFolder.Image")));
			this.BtnUpperFolder.Location = new System.Drawing.Point(291, 11);
			this.BtnUpperFolder.Name = "BtnUpperFolder";
			this.BtnUpperFolder.Size = new System.Drawing.Size(27, 25);
			this.BtnUpperFolder.TabIndex = 37;
			this.BtnUpperFolder.UseVisualStyleBackColor = true;
			this.BtnUpperFolder.Click += new System.EventHandler(this.BtnUpperFolder_Click);
			// 
			// LabelDir
			// 
			this.LabelDir.Location = new System.Drawing.Point(3, 17);
			this.LabelDir.Name = "LabelDir";
			this.LabelDir.Size = new System.Drawing.Size(55, 13);
			this.LabelDir.TabIndex = 1;
			this.LabelDir.Text = controll.Properties.Resources.Media_File_Property_Path;
			this.LabelDir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tBoxFiles
			// 
			this.tBoxFiles.Location = new System.Drawing.Point(60, 24);
			this.tBoxFiles.Name = "tBoxFiles";
			this.tBoxFiles.Size = new System.Drawing.Size(152, 20);
			this.tBoxFiles.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = controll.Properties.Resources.Media_File_Property_Name;
			// 
			// BtnCancel
			// 
			this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnCancel.Location = new System.Drawing.Point(305, 23);
			this.BtnCancel.Margin = new System.Windows.Forms.Padding(10, 11, 10, 11);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(52, 24);
			this.BtnCancel.TabIndex = 6;
			this.BtnCancel.Text = controll.Properties.Resources.Common_Dialog_Cancel;
			this.BtnCancel.UseVisualStyleBackColor = true;
			this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// BrowseFolder
			// 
			this.BrowseFolder.DropDownHeight = 1;
			this.BrowseFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BrowseFolder.FormattingEnabled = true;
			this.BrowseFolder.IntegralHeight = false;
			this.BrowseFolder.Location = new System.Drawing.Point(60, 14);
			this.BrowseFolder.Name = "BrowseFolder";
			this.BrowseFolder.Size = new System.Drawing.Size(222, 21);
			this.BrowseFolder.TabIndex = 35;
			this.BrowseFolder.DropDown += new System.EventHandler(this.BrowseFolder_DropDown);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.FolderList);
			this.panel2.Controls.Add(this.BtnUpperFolder);
			this.panel2.Controls.Add(this.BrowseFolder);
			this.panel2.Controls.Add(this.LabelDir);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(20, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(357, 46);
			this.panel2.TabIndex = 9;
			// 
			// BtnConfirm
			// 
			this.BtnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnConfirm.Location = new System.Drawing.Point(237, 24);
			this.BtnConfirm.Margin = new System.Windows.Forms.Padding(10, 11, 10, 11);
			this.BtnConfirm.Name = "BtnConfirm";
			this.BtnConfirm.Size = new System.Drawing.Size(48, 24);
			this.BtnConfirm.TabIndex = 4;
			this.BtnConfirm.Text = controll.Properties.Resources.Common_Dialog_Confirm;
			this.BtnConfirm.UseVisualStyleBackColor = true;
			this.BtnConfirm.Click += new System.EventHandler(this.BtnConfirm_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tBoxFiles);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.BtnCancel);
			this.panel1.Controls.Add(this.BtnConfirm);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(20, 271);
			this.panel1.Margin = new System.Windows.Forms.Padding(10, 11, 10, 11);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(20, 22, 0, 22);
			this.panel1.Size = new System.Drawing.Size(357, 67);
			this.panel1.TabIndex = 8;
			// 
			// FileList
			// 
			this.FileList.AllowDrop = true;
			this.FileList.AllowNodeDrag = false;
			this.FileList.AllowNodeDrop = false;
			this.FileList.AutoScroll = true;
			this.FileList.AutoSize = true;
			this.FileList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
			this.FileList.BrowserMode = false;
			this.FileList.CompactedMode = true;
			this.FileList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FileList.LoadMainMenu = false;
			this.FileList.LoadMediaFile = true;
			this.FileList.LoadSubNode = false;
			this.FileList.Location = new System.Drawing.Point(20, 46);
			this.FileList.MultiSelect = true;
			this.FileList.Name = "FileList";
			this.FileList.Padding = new System.Windows.Forms.Padding(1);
			this.FileList.SelectAllColumn = true;
			this.FileList.Size = new System.Drawing.Size(357, 225);
			this.FileList.TabIndex = 10;
			this.FileList.DoubleSelected += new System.EventHandler(this.FileList_DoubleSelected);
			this.FileList.SelectedChange += new System.EventHandler(this.FileList_SelectedChange);
			// 
			// FolderList
			// 
			this.FolderList.AllowDrop = true;
			this.FolderList.AllowNodeDrag = false;
			this.FolderList.AllowNodeDrop = false;
			this.FolderList.AutoScroll = true;
			this.FolderList.AutoSize = true;
			this.FolderList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
			this.FolderList.BrowserMode = true;
			this.FolderList.CompactedMode = true;
			this.FolderList.LoadMainMenu = false;
			this.FolderList.LoadMediaFile = false;
			this.FolderList.LoadSubNode = true;
			this.FolderList.Location = new System.Drawing.Point(38, 40);
			this.FolderList.MultiSelect = false;
			this.FolderList.Name = "FolderList";
			this.FolderList.Padding = new System.Windows.Forms.Padding(1);
			this.FolderList.SelectAllColumn = true;
			this.FolderList.Size = new System.Drawing.Size(244, 87);
			this.FolderList.TabIndex = 38;
			this.FolderList.Visible = false;
			this.FolderList.SelectedChange += new System.EventHandler(this.FolderList_SelectedChange);
			this.FolderList.Leave += new System.EventHandler(this.FolderList_Leave);
			// 
			// BrowseFileDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(397, 338);
			this.Controls.Add(this.FileList);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BrowseFileDialog";
			this.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "BrowseFileDialog";
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
