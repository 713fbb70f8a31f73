/*
 * Shows one read-only row per file of a task, with its number, name and length. Each row's Tag
 * holds its SessionFileInfo. The column headings are set from resources after InitializeComponent
 * creates the headers. UpdateSession rebuilds the rows between BeginUpdate and EndUpdate. If the
 * database returns no file list, the list stays empty.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace controll.Source.Public
{
	/// <summary>
	/// Read-only playlist of one task: number, file name and length, from DB_GetSessionFile.
	/// </summary>
	public class SessionFileList : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private ListView FileList;
		private ColumnHeader ColumnNumber;
		private ColumnHeader ColumnName;
		private ColumnHeader ColumnLength;

		public SessionFileList()
		{
			InitializeComponent();
			ColumnNumber.Text = controll.Properties.Resources.Common_Number;
			ColumnName.Text = controll.Properties.Resources.Media_File_Property_Name;
			ColumnLength.Text = controll.Properties.Resources.Media_File_Property_Length;
		}

		/// <summary>
		/// A null task clears the list. While the task plays, its current file is selected.
		/// </summary>
		public void UpdateSession(PlaySessionInfo Session)
		{
			FileList.BeginUpdate();
			FileList.Items.Clear();
			if (Session != null)
			{
				ArrayList Files = MysqlAccess.MySql.DB_GetSessionFile(Session.SessionID);
				if (Files != null)
				{
					int i = 0;
					foreach (SessionFileInfo File in Files)
					{
						// The play time is used when it is positive; otherwise the total time is
						// used. For example, PlayTime 0 and TotalTime 95 show as 00:01:35.
						int Length = File.PlayTime > 0 ? File.PlayTime : File.TotalTime;
						// The pre-increment numbers the rows from 1.
						ListViewItem Item = new ListViewItem((++i).ToString());
						Item.SubItems.Add(File.FileName);
						Item.SubItems.Add(TimeSpan.FromSeconds(Length).ToString());
						Item.Tag = File;
						// Only while Status is 1 is the row whose FileID matches the task's FileID
						// selected. HideSelection is false, so that row stays highlighted when the
						// list loses focus.
						Item.Selected = Session.Status == 1 && File.FileID == Session.FileID;
						FileList.Items.Add(Item);
					}
				}
			}
			FileList.EndUpdate();
		}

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
			this.FileList = new System.Windows.Forms.ListView();
			this.ColumnNumber = new System.Windows.Forms.ColumnHeader();
			this.ColumnName = new System.Windows.Forms.ColumnHeader();
			this.ColumnLength = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// FileList
			// 
			this.FileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ColumnNumber,
			this.ColumnName,
			this.ColumnLength});
			this.FileList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FileList.FullRowSelect = true;
			this.FileList.HideSelection = false;
			this.FileList.MultiSelect = false;
			this.FileList.Name = "FileList";
			this.FileList.TabIndex = 0;
			this.FileList.View = System.Windows.Forms.View.Details;
			this.ColumnNumber.Width = 30;
			this.ColumnName.Width = 140;
			this.ColumnLength.Width = 70;
			// 
			// SessionFileList
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.FileList);
			this.Name = "SessionFileList";
			this.Size = new System.Drawing.Size(250, 252);
			this.ResumeLayout(false);
		}
	}
}
