/*
 * Shows database media records as a tree in which a record with TotalTime 0 is a folder and any
 * other record is a media file. The base tree view calls the overrides here to load a node's
 * children by ParentID, to draw each node, and to write renames, moves, gain edits and deletions
 * back through MysqlAccess.MySql. ControlRefresh sets the root folder and file filter, then
 * reloads. RefreshView remembers the selected record and reselects it after the reload. In
 * compacted mode the view shows one name column under an "All" root node whose MediaID is 0.
 */
using GlacialComponents.Controls.GlacialTreeList;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using controll.Properties;

namespace controll.Source.Public
{
	public class MediaListView : TreeListView
	{
		private const int MediaImageIndexCelt = 0;

		private const int MediaImageIndexAudio = 1;

		private const int MediaImageIndexVedio = 2;

		private const int MediaImageIndexUrl = 3;

		private const int MediaImageIndexGroup = 4;

		private Form MainFrm;

		/// <summary>
		/// Record whose MediaID is the ParentID used to load the top level. When it is null, the
		/// top level is loaded with ParentID 0.
		/// </summary>
		private MediaFileInfo RootFolder;

		/// <summary>
		/// The "All" root node, built only in compacted mode. When it exists, a refresh reloads its
		/// children instead of clearing the whole tree.
		/// </summary>
		private GTLTreeNode RootDirNode;

		private bool _LoadMainMenu;

		[Category("Custom")]
		[Description("LoadMediaFile")]
		private bool _LoadMediaFile;

		/// <summary>
		/// Filter applied to files in LoadNodeChildren. With 1, only FileFmt 0 or 1 is kept. With
		/// 2, those formats are excluded. Any other value keeps every file.
		/// </summary>
		private int FileFilter;

		/// <summary>
		/// UpdateNodeDisplay indexes these three tables by FileFmt, AudioCodec and VedioCodec. An
		/// index outside a table's bounds shows empty text.
		/// </summary>
		private readonly string[] PredefFileFmt = new string[5]
		{
			Resources.Media_File_Property_Fmt_Customized,
			Resources.Media_File_Property_Fmt_Mp3,
			Resources.Media_File_Property_Fmt_Ts,
			Resources.Media_File_Property_Fmt_Mpeg4,
			Resources.Media_File_Property_Fmt_AVI
		};

		private readonly string[] PredefVedioCodec = new string[3]
		{
			"H264",
			"MPEG4",
			"MPEG2"
		};

		private readonly string[] PredefAudioCodec = new string[4]
		{
			Resources.Media_File_AudioCodec_Customized,
			"MP3",
			"MP2",
			"AAC"
		};

		private IContainer components;

		private ContextMenuStrip MenuFile;

		private ImageList MediaImageList;

		private NumericUpDown GainEditor;

		private ToolStripMenuItem MenuItemRefresh;

		private ContextMenuStrip MenuFolder;

		private ToolStripMenuItem MenuItemNewClass;

		private ToolStripMenuItem MenuItemDeleteFolder;

		private ToolStripMenuItem MenuItemRefresh1;

		private ToolStripMenuItem MenuItemRename;

		public ToolStripMenuItem MenuItemDeleteFile;

		public ToolStripMenuItem MenuItemModify;

		private ToolStripMenuItem MenuItemImportVedio;

		private ToolStripMenuItem MenuItemAddURL;

		public ToolStripMenuItem MenuItemImport;

		private ToolStripSeparator toolStripSeparator1;

		public MediaListView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns the record tagged on the first selected node. It returns null when nothing is
		/// selected or that node has no tag.
		/// </summary>
		public MediaFileInfo GetSelectedMedia()
		{
			if (TreeList.SelectedNodes.Count == 0)
			{
				return null;
			}
			if (TreeList.SelectedNodes[0].Tag == null)
			{
				return null;
			}
			MediaFileInfo result = (MediaFileInfo)TreeList.SelectedNodes[0].Tag;
			return result;
		}

		/// <summary>
		/// Collects only media files (TotalTime not 0) from the selection. Folders and untagged
		/// nodes are skipped, so a selection made only of folders gives an empty list.
		/// </summary>
		public ArrayList GetSelectedFiles()
		{
			ArrayList arrayList = new ArrayList();
			foreach (GTLTreeNode selectedNode in TreeList.SelectedNodes)
			{
				MediaFileInfo mediaFileInfo = (MediaFileInfo)selectedNode.Tag;
				if (mediaFileInfo != null && mediaFileInfo.TotalTime != 0)
				{
					arrayList.Add(mediaFileInfo);
				}
			}
			return arrayList;
		}

		/// <summary>
		/// In compacted mode, adds a synthetic folder record with MediaID 0 as the root node.
		/// Folders loaded beneath it therefore get ParentID 0 when renamed or created.
		/// </summary>
		private void InitRootNodes()
		{
			if (_CompactedMode)
			{
				MediaFileInfo mediaFileInfo = new MediaFileInfo();
				mediaFileInfo.TotalTime = 0;
				mediaFileInfo.FileName = Resources.Media_Class_All;
				mediaFileInfo.MediaID = 0;
				RootDirNode = new GTLTreeNode();
				RootDirNode.Tag = mediaFileInfo;
				TreeList.Nodes.Add(RootDirNode);
				UpdateNodeDisplay(RootDirNode);
			}
		}

		[Category("Custom")]
		[Description("LoadMainMenu")]
		public bool LoadMainMenu
		{
			get
			{
				return _LoadMainMenu;
			}
			set
			{
				_LoadMainMenu = value;
				// Root nodes are built only when the flag is set to true. Setting it to false
				// leaves the tree unchanged.
				if (_LoadMainMenu)
				{
					InitRootNodes();
				}
			}
		}

		/// <summary>
		/// Full mode builds eight columns whose order matches the SubItems indexes 0 to 6 written
		/// by UpdateNodeDisplay, and attaches the file menu. Compacted mode builds only the name
		/// column, hides the header and grid, and attaches the folder menu, or no menu in browser
		/// mode.
		/// </summary>
		protected override void InitTreeViewColumn()
		{
			if (!_CompactedMode)
			{
				GTLColumn nameColumn = new GTLColumn();
				GTLColumn lengthColumn = new GTLColumn();
				GTLColumn bitrateColumn = new GTLColumn();
				GTLColumn formatColumn = new GTLColumn();
				GTLColumn audioCodecColumn = new GTLColumn();
				GTLColumn videoCodecColumn = new GTLColumn();
				GTLColumn gainColumn = new GTLColumn();
				GTLColumn fillerColumn = new GTLColumn();
				nameColumn.ImageIndex = -1;
				nameColumn.Name = "Column1";
				nameColumn.Text = Resources.Media_File_Property_Name;
				nameColumn.Width = 200;
				lengthColumn.ImageIndex = -1;
				lengthColumn.Name = "Column10";
				lengthColumn.Text = Resources.Media_File_Property_Length;
				lengthColumn.Width = 80;
				bitrateColumn.ImageIndex = -1;
				bitrateColumn.Name = "Column2";
				bitrateColumn.Text = Resources.Media_File_Property_Bitrate;
				bitrateColumn.Width = 120;
				formatColumn.ImageIndex = -1;
				formatColumn.Name = "Column3";
				formatColumn.Text = Resources.Media_File_Property_Fmt;
				formatColumn.Width = 80;
				audioCodecColumn.ImageIndex = -1;
				audioCodecColumn.Name = "Column4";
				audioCodecColumn.Text = Resources.Media_File_AudioCodec;
				audioCodecColumn.Width = 80;
				videoCodecColumn.ImageIndex = -1;
				videoCodecColumn.Name = "Column5";
				videoCodecColumn.Text = Resources.Media_File_VideoCodec;
				videoCodecColumn.Width = 80;
				gainColumn.ImageIndex = -1;
				gainColumn.Name = "Column4";
				gainColumn.Text = Resources.Media_File_Property_audioGain;
				gainColumn.Width = 60;
				fillerColumn.ImageIndex = -1;
				fillerColumn.Name = "Column11";
				fillerColumn.Text = "";
				fillerColumn.Width = 20;
				TreeList.Columns.AddRange(new GTLColumn[8]
				{
					nameColumn,
					lengthColumn,
					bitrateColumn,
					formatColumn,
					audioCodecColumn,
					videoCodecColumn,
					gainColumn,
					fillerColumn
				});
				TreeList.ContextMenuStrip = MenuFile;
			}
			else
			{
				GTLColumn nameColumn = new GTLColumn();
				nameColumn.ImageIndex = -1;
				nameColumn.Name = "Column1";
				nameColumn.Text = Resources.Media_File_Property_Name;
				nameColumn.Width = 150;
				TreeList.Columns.AddRange(new GTLColumn[1]
				{
					nameColumn
				});
				TreeList.AlternateBackground = TreeList.BackColor;
				TreeList.GridColor = TreeList.BackColor;
				TreeList.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				TreeList.HeaderVisible = false;
				if (_BrowserMode)
				{
					TreeList.ContextMenuStrip = null;
				}
				else
				{
					TreeList.ContextMenuStrip = MenuFolder;
				}
			}
		}

		public bool LoadMediaFile
		{
			get
			{
				return _LoadMediaFile;
			}
			set
			{
				_LoadMediaFile = value;
			}
		}

		public void ControlRefresh(MediaFileInfo Media)
		{
			RootFolder = Media;
			RefreshView();
		}

		/// <summary>
		/// Same as the one-argument overload, but it first sets the filter that LoadNodeChildren
		/// applies to files during the reload.
		/// </summary>
		public void ControlRefresh(MediaFileInfo Media, int Filter)
		{
			FileFilter = Filter;
			RootFolder = Media;
			RefreshView();
		}

		public void SetMainForm(Form MediaForm)
		{
			MainFrm = MediaForm;
		}

		/// <summary>
		/// Splits a count of seconds into h:mm:ss fields, each padded to two digits. For example,
		/// 3725 gives 1 hour, 2 minutes and 5 seconds, so the result is "01:02:05".
		/// </summary>
		private string ConvertIntToTime(int Seconds)
		{
			int hours = Seconds / 3600;
			int minutes = Seconds % 3600 / 60;
			int seconds = Seconds % 3600 % 60;
			return hours.ToString("##00:") + minutes.ToString("##00:") + seconds.ToString("##00");
		}

		/// <summary>
		/// Saves an edited name. An untagged node becomes a new folder record (TotalTime 0, MediaID
		/// 0) under the parent's MediaID. The edit is refused when the parent is a file or has no
		/// tag.
		/// </summary>
		protected override bool UpdateNodeText(GTLTreeNode Node, string Text)
		{
			int parentID = 0;
			MediaFileInfo mediaFileInfo = null;
			if (Node.ParentNode != null)
			{
				if (Node.ParentNode.Tag == null || ((MediaFileInfo)Node.ParentNode.Tag).TotalTime != 0)
				{
					return false;
				}
				parentID = ((MediaFileInfo)Node.ParentNode.Tag).MediaID;
			}
			if (Node.Tag == null)
			{
				mediaFileInfo = new MediaFileInfo();
				mediaFileInfo.TotalTime = 0;
				mediaFileInfo.MediaID = 0;
			}
			else
			{
				mediaFileInfo = (MediaFileInfo)Node.Tag;
			}
			mediaFileInfo.FileName = Text;
			mediaFileInfo.ParentID = parentID;
			// A positive result means the database write succeeded. For a new record, that result
			// is stored as its MediaID. On failure the node keeps no new tag, and false is
			// returned.
			int updateResult = MysqlAccess.MySql.DB_UpdateMedia(mediaFileInfo, false);
			if (updateResult > 0)
			{
				if (mediaFileInfo.MediaID == 0)
				{
					mediaFileInfo.MediaID = updateResult;
				}
				if (Node.Tag == null)
				{
					Node.Tag = mediaFileInfo;
				}
				UpdateNodeDisplay(Node);
				return true;
			}
			return false;
		}

		/// <summary>
		/// The selected tag is captured before the nodes are cleared. After InitTreeLoad rebuilds
		/// the tree from fresh records, SetSelectNode looks the selection up again. CompareNode
		/// matches records by TotalTime and MediaID rather than by reference.
		/// </summary>
		protected override void RefreshView()
		{
			if (TreeList.SelectedNodes.Count == 0)
			{
				SelectedObject = null;
			}
			else
			{
				SelectedObject = TreeList.SelectedNodes[0].Tag;
			}
			if (RootDirNode != null)
			{
				RootDirNode.Nodes.Clear();
			}
			else
			{
				TreeList.Nodes.Clear();
			}
			InitTreeLoad(RootDirNode);
			SetSelectNode(SelectedObject);
		}

		/// <summary>
		/// The image indexes follow the order of MediaImageList: 4 is the folder, 0 is FileFmt 0, 3
		/// is FileFmt -1, 1 is a file with VedioCodec -1, and 2 is any other video file. The
		/// columns after the name are filled only when more than one column exists, which is never
		/// the case in compacted mode.
		/// </summary>
		protected override void UpdateNodeDisplay(GTLTreeNode Node)
		{
			if (Node != null && Node.Tag != null)
			{
				MediaFileInfo mediaFileInfo = (MediaFileInfo)Node.Tag;
				if (mediaFileInfo.TotalTime == 0)
				{
					Node.SubItems[0].ImageIndex = 4;
					Node.SubItems[0].Text = mediaFileInfo.FileName;
				}
				else
				{
					switch (mediaFileInfo.FileFmt)
					{
					case 0:
						Node.SubItems[0].ImageIndex = 0;
						break;
					case -1:
						Node.SubItems[0].ImageIndex = 3;
						break;
					default:
						if (mediaFileInfo.VedioCodec == -1)
						{
							Node.SubItems[0].ImageIndex = 1;
						}
						else
						{
							Node.SubItems[0].ImageIndex = 2;
						}
						break;
					}
					Node.SubItems[0].Text = mediaFileInfo.FileName;
					if (TreeList.Columns.Count <= 1)
					{
						return;
					}
					Node.SubItems[1].Text = ConvertIntToTime(mediaFileInfo.TotalTime);
					Node.SubItems[2].Text = mediaFileInfo.BitRate + "K bps";
					Node.SubItems[3].Text = ((mediaFileInfo.FileFmt < 0 || mediaFileInfo.FileFmt >= PredefFileFmt.Length) ? "" : PredefFileFmt[mediaFileInfo.FileFmt]);
					Node.SubItems[4].Text = ((mediaFileInfo.AudioCodec < 0 || mediaFileInfo.AudioCodec >= PredefAudioCodec.Length) ? "" : PredefAudioCodec[mediaFileInfo.AudioCodec]);
					Node.SubItems[5].Text = ((mediaFileInfo.VedioCodec < 0 || mediaFileInfo.VedioCodec >= PredefVedioCodec.Length) ? "" : PredefVedioCodec[mediaFileInfo.VedioCodec]);
					Node.SubItems[6].Text = mediaFileInfo.Gain.ToString();
				}
			}
		}

		/// <summary>
		/// A null Node loads the top level under RootFolder. A file node has no children, so the
		/// method returns. Folders are added in a first pass and files in a second, so folders
		/// always appear above files. Files are added only when LoadMediaFile is true.
		/// </summary>
		protected override void LoadNodeChildren(GTLTreeNode Node)
		{
			int parentID = ((RootFolder == null) ? 0 : RootFolder.MediaID);
			if (Node != null)
			{
				if (Node.Tag == null || ((MediaFileInfo)Node.Tag).TotalTime != 0)
				{
					return;
				}
				parentID = ((MediaFileInfo)Node.Tag).MediaID;
			}
			ArrayList mediaList = MysqlAccess.MySql.DB_GetMediaList(parentID);
			foreach (MediaFileInfo folderItem in mediaList)
			{
				if (folderItem.TotalTime == 0)
				{
					GTLTreeNode folderNode = new GTLTreeNode();
					// One empty sub-item is added per column so that UpdateNodeDisplay can write
					// SubItems by index.
					for (int i = 0; i < TreeList.Columns.Count; i++)
					{
						folderNode.SubItems.Add("");
					}
					folderNode.Tag = folderItem;
					UpdateNodeDisplay(folderNode);
					if (Node == null)
					{
						TreeList.Nodes.Add(folderNode);
					}
					else
					{
						Node.Nodes.Add(folderNode);
					}
				}
			}
			if (!_LoadMediaFile)
			{
				return;
			}
			foreach (MediaFileInfo fileItem in mediaList)
			{
				if (fileItem.TotalTime == 0)
				{
					continue;
				}
				if (FileFilter == 1)
				{
					if (fileItem.FileFmt != 0 && fileItem.FileFmt != 1)
					{
						continue;
					}
				}
				else if (FileFilter == 2 && (fileItem.FileFmt == 0 || fileItem.FileFmt == 1))
				{
					continue;
				}
				GTLTreeNode fileNode = new GTLTreeNode();
				for (int j = 0; j < TreeList.Columns.Count; j++)
				{
					fileNode.SubItems.Add("");
				}
				fileNode.Tag = fileItem;
				UpdateNodeDisplay(fileNode);
				if (Node == null)
				{
					TreeList.Nodes.Add(fileNode);
				}
				else
				{
					Node.Nodes.Add(fileNode);
				}
			}
		}

		protected override bool IsSelectedNodeDragable()
		{
			return _AllowDrag;
		}

		/// <summary>
		/// Only folder nodes accept drops. A null target means the top level, and it is accepted
		/// only in compacted mode.
		/// </summary>
		protected override bool IsNodewDropable(GTLTreeNode Node)
		{
			if (Node == null)
			{
				if (_CompactedMode)
				{
					return true;
				}
				return false;
			}
			if (Node.Tag == null)
			{
				return false;
			}
			MediaFileInfo mediaFileInfo = (MediaFileInfo)Node.Tag;
			if (mediaFileInfo.TotalTime != 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Moves a record to the target folder's MediaID, or to 0 for a null or untagged target.
		/// Dropping a record onto its current parent returns false without a database write. If the
		/// write fails, ParentID is restored so the object still matches the database.
		/// </summary>
		protected override bool NodeChangeParent(GTLTreeNode SrcNode, GTLTreeNode TargetNode)
		{
			if (SrcNode.Tag == null)
			{
				return false;
			}
			MediaFileInfo mediaFileInfo = (MediaFileInfo)SrcNode.Tag;
			int newParentID = 0;
			if (TargetNode != null && TargetNode.Tag != null)
			{
				newParentID = ((MediaFileInfo)TargetNode.Tag).MediaID;
			}
			if (mediaFileInfo.ParentID == newParentID)
			{
				return false;
			}
			int oldParentID = mediaFileInfo.ParentID;
			mediaFileInfo.ParentID = newParentID;
			if (MysqlAccess.MySql.DB_UpdateMedia(mediaFileInfo, false) > 0)
			{
				return true;
			}
			mediaFileInfo.ParentID = oldParentID;
			return false;
		}

		/// <summary>
		/// Column 0 (the name) is editable for any tagged node. Column 4 is editable only for media
		/// files.
		/// </summary>
		protected override bool IsNodeEditable(GTLTreeNode Node, int Column)
		{
			if (Node == null || Node.Tag == null)
			{
				return false;
			}
			MediaFileInfo mediaFileInfo = (MediaFileInfo)Node.Tag;
			if (Column == 0 || (Column == 4 && mediaFileInfo.TotalTime != 0))
			{
				return true;
			}
			return false;
		}

		private bool FtpDelteFile(MediaFileInfo Media)
		{
			try
			{
				Uri requestUri = new Uri("ftp://" + MysqlAccess.MySql.GetServerIP() + "/media/" + Media.MediaID);
				FtpWebRequest ftpWebRequest = (FtpWebRequest)WebRequest.Create(requestUri);
				ftpWebRequest.Credentials = new NetworkCredential("mysql", "<ftp-password>");
				ftpWebRequest.KeepAlive = false;
				ftpWebRequest.Method = "DELE";
				FtpWebResponse ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
				Stream responseStream = ftpWebResponse.GetResponseStream();
				StreamReader streamReader = new StreamReader(responseStream);
				streamReader.ReadToEnd();
				streamReader.Close();
				responseStream.Close();
				ftpWebResponse.Close();
				return true;
			}
			catch (Exception)
			{
				return true;
			}
		}

		/// <summary>
		/// A folder that still has child nodes in the tree is refused. When DB_DeleteMedia fails, a
		/// message box naming the file is shown and the node is kept.
		/// </summary>
		protected override bool DeleteTreeNode(GTLTreeNode Node)
		{
			if (Node == null || Node.Tag == null)
			{
				return false;
			}
			MediaFileInfo mediaFileInfo = (MediaFileInfo)Node.Tag;
			if (mediaFileInfo.TotalTime == 0 && Node.Nodes.Count > 0)
			{
				return false;
			}
			if (!MysqlAccess.MySql.DB_DeleteMedia(mediaFileInfo))
			{
				MessageBox.Show("\"" + mediaFileInfo.FileName + "\"正在播放!", "删除失败");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Prepares the inline editor: the name text box for column 0, or GainEditor loaded with
		/// the record's gain for column 4. Any previous editor is hidden first. The sub-item's Tag
		/// points to the editor and the editor's Tag points back to the node, which
		/// GainEditor_VisibleChanged relies on.
		/// </summary>
		protected override void ColumnIsChecked(GTLTreeNode Node, int Column)
		{
			MediaFileInfo mediaFileInfo = (MediaFileInfo)Node.Tag;
			Control control = null;
			if (Column == 0)
			{
				tBoxName.Text = Node.SubItems[0].Text;
				control = tBoxName;
			}
			else if (Column == 4)
			{
				GainEditor.Value = mediaFileInfo.Gain;
				control = GainEditor;
			}
			if (control != null)
			{
				if (pEditCtrl != null)
				{
					pEditCtrl.Visible = false;
				}
				pEditCtrl = control;
				Node.SubItems[Column].Tag = control;
				control.Visible = false;
				control.Tag = Node;
			}
		}

		/// <summary>
		/// With null Data, only RootDirNode matches. A MediaFileInfo matches when both TotalTime
		/// and MediaID are equal. Any other Data is unboxed as an int and compared with MediaID.
		/// </summary>
		protected override bool CompareNode(GTLTreeNode Node, object Data)
		{
			if (Node == null || Node.Tag == null)
			{
				return false;
			}
			MediaFileInfo mediaFileInfo = (MediaFileInfo)Node.Tag;
			if (Data == null)
			{
				if (Node == RootDirNode)
				{
					return true;
				}
				return false;
			}
			if (Data.GetType() == typeof(MediaFileInfo))
			{
				MediaFileInfo dataMedia = (MediaFileInfo)Data;
				return mediaFileInfo.TotalTime == dataMedia.TotalTime && dataMedia.MediaID == mediaFileInfo.MediaID;
			}
			return mediaFileInfo.MediaID == (int)Data;
		}

		public void MenuItemDeleteFile_Click(object sender, EventArgs e)
		{
			if (TreeList.SelectedNodes.Count != 0)
			{
				foreach (GTLTreeNode selectedNode in TreeList.SelectedNodes)
				{
					if (selectedNode.Tag != null)
					{
						RemoveTreeNode(selectedNode);
					}
				}
			}
		}

		/// <summary>
		/// After the dialog closes, every node is cleared and the tree is reloaded from the top
		/// level, so the previous selection is not restored.
		/// </summary>
		public void MenuItemImport_Click(object sender, EventArgs e)
		{
			ImportMediaDialog importMediaDialog = new ImportMediaDialog(RootFolder, false);
			importMediaDialog.ShowDialog();
			TreeList.Nodes.Clear();
			InitTreeLoad(null);
		}

		private void GainEditor_Leave(object sender, EventArgs e)
		{
			GainEditor.Visible = false;
		}

		/// <summary>
		/// Hiding the gain editor commits the edit. The gain is copied into the record, saved, and
		/// redrawn only when the save succeeds. GainEditor_Leave triggers this by hiding the
		/// control.
		/// </summary>
		private void GainEditor_VisibleChanged(object sender, EventArgs e)
		{
			if (!GainEditor.Visible)
			{
				pEditCtrl = null;
				GTLTreeNode node = (GTLTreeNode)GainEditor.Tag;
				node.SubItems[4].Tag = null;
				if (node.Tag != null)
				{
					MediaFileInfo mediaFileInfo = (MediaFileInfo)node.Tag;
					mediaFileInfo.Gain = Program.Typed(GainEditor);
					if (MysqlAccess.MySql.DB_UpdateMedia(mediaFileInfo, false) > 0)
					{
						UpdateNodeDisplay(node);
					}
				}
			}
		}

		public void MenuItemRefresh_Click(object sender, EventArgs e)
		{
			RefreshView();
		}

		/// <summary>
		/// Acts only when the first selected record has SystemFolder 0. Only folders in the
		/// selection are passed to RemoveTreeNode.
		/// </summary>
		public void MenuItemDeleteFolder_Click(object sender, EventArgs e)
		{
			if (TreeList.SelectedNodes.Count != 0 && ((MediaFileInfo)TreeList.SelectedNodes[0].Tag).SystemFolder == 0)
			{
				foreach (GTLTreeNode selectedNode in TreeList.SelectedNodes)
				{
					if (selectedNode.Tag != null && ((MediaFileInfo)selectedNode.Tag).TotalTime == 0)
					{
						RemoveTreeNode(selectedNode);
					}
				}
			}
		}

		/// <summary>
		/// Requires a MediaID other than 0, which excludes the compacted "All" root, and
		/// SystemFolder 0. Opening the name editor is wrapped in BeginUpdate and EndUpdate.
		/// </summary>
		public void MenuItemRename_Click(object sender, EventArgs e)
		{
			if (TreeList.SelectedNodes.Count != 0 && ((MediaFileInfo)TreeList.SelectedNodes[0].Tag).MediaID != 0 && ((MediaFileInfo)TreeList.SelectedNodes[0].Tag).SystemFolder == 0)
			{
				TreeList.BeginUpdate();
				ColumnIsChecked(TreeList.SelectedNodes[0], 0);
				TreeList.Focus();
				TreeList.EndUpdate();
			}
		}

		public void MenuItemNewClass_Click(object sender, EventArgs e)
		{
			AddNewNode(Resources.Media_Op_NewFolder);
		}

		/// <summary>
		/// The node is redrawn only when the dialog returns OK, but the main form is notified
		/// whenever MainFrm is set. MainFrm must then be an FrmMedia, or the cast throws.
		/// </summary>
		public void MenuItemModify_Click(object sender, EventArgs e)
		{
			if (TreeList.SelectedNodes.Count != 0)
			{
				ModifyMediaDialog modifyMediaDialog = new ModifyMediaDialog((MediaFileInfo)TreeList.SelectedNodes[0].Tag);
				if (modifyMediaDialog.ShowDialog() == DialogResult.OK)
				{
					UpdateNodeDisplay(TreeList.SelectedNodes[0]);
				}
				if (MainFrm != null)
				{
					((FrmMedia)MainFrm).InvokeExternalCmd(6);
				}
			}
		}

		/// <summary>
		/// Delete and Modify need any tagged selection. Delete Folder and Rename need the selection
		/// to be a folder record.
		/// </summary>
		protected override void EvaluateMenuItems()
		{
			MediaFileInfo selectedMedia = GetSelectedMedia();
			if (selectedMedia == null)
			{
				MenuItemDeleteFile.Enabled = false;
				MenuItemModify.Enabled = false;
			}
			else
			{
				MenuItemDeleteFile.Enabled = true;
				MenuItemModify.Enabled = true;
			}
			if (selectedMedia == null || selectedMedia.TotalTime != 0)
			{
				MenuItemDeleteFolder.Enabled = false;
				MenuItemRename.Enabled = false;
			}
			else
			{
				MenuItemDeleteFolder.Enabled = true;
				MenuItemRename.Enabled = true;
			}
		}

		/// <summary>
		/// Stops with an error message when DB_HaveBrdPri returns false. Otherwise it opens the
		/// import dialog, then clears and reloads the whole tree.
		/// </summary>
		private void MenuItemImportVedio_Click(object sender, EventArgs e)
		{
			if (!MysqlAccess.MySql.DB_HaveBrdPri())
			{
				MessageBox.Show("Error: " + Resources.DeviceListView_MsgNeesPri);
				return;
			}
			ImportMediaDialog importMediaDialog = new ImportMediaDialog(RootFolder, true);
			importMediaDialog.ShowDialog();
			TreeList.Nodes.Clear();
			InitTreeLoad(null);
		}

		private void MenuItemAddURL_Click(object sender, EventArgs e)
		{
			if (!MysqlAccess.MySql.DB_HaveBrdPri())
			{
				MessageBox.Show("Error: " + Resources.DeviceListView_MsgNeesPri);
				return;
			}
			FrmImportVedioFile frmImportVedioFile = new FrmImportVedioFile(RootFolder);
			frmImportVedioFile.ShowDialog();
			TreeList.Nodes.Clear();
			InitTreeLoad(null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds both menus, the image list whose index order UpdateNodeDisplay depends on, and
		/// GainEditor, whose decimal bounds give a range of -10 to 10. MenuFile starts as the
		/// tree's menu until InitTreeViewColumn chooses one. Both refresh items share one handler,
		/// and MenuItemImport starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaListView));
			this.MenuFile = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemImportVedio = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemAddURL = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemModify = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.MediaImageList = new System.Windows.Forms.ImageList(this.components);
			this.GainEditor = new System.Windows.Forms.NumericUpDown();
			this.MenuFolder = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemNewClass = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDeleteFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemRefresh1 = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GainEditor)).BeginInit();
			this.MenuFolder.SuspendLayout();
			this.SuspendLayout();
			this.TreeList.ContextMenuStrip = this.MenuFile;
			this.TreeList.FullRowSelect = true;
			this.TreeList.ImageList = this.MediaImageList;
			this.TreeList.ItemHeight = 20;
			this.TreeList.Size = new System.Drawing.Size(431, 385);
			this.TreeList.UnfocusedSelectionColor = System.Drawing.Color.LightGray;
			this.tBoxName.Location = new System.Drawing.Point(4, 225);
			this.cBoxBrdMode.Location = new System.Drawing.Point(3, 197);
			this.MenuFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[7]
			{
				this.MenuItemImport,
				this.MenuItemImportVedio,
				this.MenuItemAddURL,
				this.toolStripSeparator1,
				this.MenuItemDeleteFile,
				this.MenuItemModify,
				this.MenuItemRefresh
			});
			this.MenuFile.Name = "MediaMenu";
			this.MenuFile.Size = new System.Drawing.Size(140, 142);
			this.MenuItemImport.Name = "MenuItemImport";
			this.MenuItemImport.Size = new System.Drawing.Size(139, 22);
			this.MenuItemImport.Text = controll.Properties.Resources.Media_Op_AudioConvert;
			this.MenuItemImport.Visible = false;
			this.MenuItemImport.Click += new System.EventHandler(MenuItemImport_Click);
			this.MenuItemImportVedio.Name = "MenuItemImportVedio";
			this.MenuItemImportVedio.Size = new System.Drawing.Size(139, 22);
			this.MenuItemImportVedio.Text = controll.Properties.Resources.Media_Op_UploadFile;
			this.MenuItemImportVedio.Click += new System.EventHandler(MenuItemImportVedio_Click);
			this.MenuItemAddURL.Name = "MenuItemAddURL";
			this.MenuItemAddURL.Size = new System.Drawing.Size(139, 22);
			this.MenuItemAddURL.Text = controll.Properties.Resources.Media_Op_AddProgramSource;
			this.MenuItemAddURL.Click += new System.EventHandler(MenuItemAddURL_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(136, 6);
			this.MenuItemDeleteFile.Name = "MenuItemDeleteFile";
			this.MenuItemDeleteFile.Size = new System.Drawing.Size(139, 22);
			this.MenuItemDeleteFile.Text = controll.Properties.Resources.Common_Delete;
			this.MenuItemDeleteFile.Click += new System.EventHandler(MenuItemDeleteFile_Click);
			this.MenuItemModify.Name = "MenuItemModify";
			this.MenuItemModify.Size = new System.Drawing.Size(139, 22);
			this.MenuItemModify.Text = controll.Properties.Resources.Common_Modify;
			this.MenuItemModify.Click += new System.EventHandler(MenuItemModify_Click);
			this.MenuItemRefresh.Name = "MenuItemRefresh";
			this.MenuItemRefresh.Size = new System.Drawing.Size(139, 22);
			this.MenuItemRefresh.Text = controll.Properties.Resources.Common_Refresh;
			this.MenuItemRefresh.Click += new System.EventHandler(MenuItemRefresh_Click);
			this.MediaImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("MediaImageList.ImageStream");
			this.MediaImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.MediaImageList.Images.SetKeyName(0, "the_music_icon.png");
			this.MediaImageList.Images.SetKeyName(1, "document_music.png");
			this.MediaImageList.Images.SetKeyName(2, "document_movie.png");
			this.MediaImageList.Images.SetKeyName(3, "filetype_url.png");
			this.MediaImageList.Images.SetKeyName(4, "graphite_stripped_folder_music.png");
			this.GainEditor.Location = new System.Drawing.Point(4, 168);
			this.GainEditor.Maximum = new decimal(new int[4]
			{
				10,
				0,
				0,
				0
			});
			this.GainEditor.Minimum = new decimal(new int[4]
			{
				10,
				0,
				0,
				-2147483648
			});
			this.GainEditor.Name = "GainEditor";
			this.GainEditor.Size = new System.Drawing.Size(120, 20);
			this.GainEditor.TabIndex = 3;
			this.GainEditor.Visible = false;
			this.GainEditor.VisibleChanged += new System.EventHandler(GainEditor_VisibleChanged);
			this.GainEditor.Leave += new System.EventHandler(GainEditor_Leave);
			this.MenuFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[4]
			{
				this.MenuItemNewClass,
				this.MenuItemDeleteFolder,
				this.MenuItemRename,
				this.MenuItemRefresh1
			});
			this.MenuFolder.Name = "MenuFolder";
			this.MenuFolder.Size = new System.Drawing.Size(153, 114);
			this.MenuItemNewClass.Name = "MenuItemNewClass";
			this.MenuItemNewClass.Size = new System.Drawing.Size(152, 22);
			this.MenuItemNewClass.Text = controll.Properties.Resources.Media_Op_NewFolder;
			this.MenuItemNewClass.Click += new System.EventHandler(MenuItemNewClass_Click);
			this.MenuItemDeleteFolder.Name = "MenuItemDeleteFolder";
			this.MenuItemDeleteFolder.Size = new System.Drawing.Size(152, 22);
			this.MenuItemDeleteFolder.Text = controll.Properties.Resources.Media_Op_DeleteFolder;
			this.MenuItemDeleteFolder.Click += new System.EventHandler(MenuItemDeleteFolder_Click);
			this.MenuItemRename.Name = "MenuItemRename";
			this.MenuItemRename.Size = new System.Drawing.Size(152, 22);
			this.MenuItemRename.Text = controll.Properties.Resources.Common_Rename;
			this.MenuItemRename.Click += new System.EventHandler(MenuItemRename_Click);
			this.MenuItemRefresh1.Name = "MenuItemRefresh1";
			this.MenuItemRefresh1.Size = new System.Drawing.Size(152, 22);
			this.MenuItemRefresh1.Text = controll.Properties.Resources.Common_Refresh;
			this.MenuItemRefresh1.Click += new System.EventHandler(MenuItemRefresh_Click);
			base.AllowNodeDrag = true;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.Controls.Add(this.GainEditor);
			base.Name = "MediaListView";
			base.Size = new System.Drawing.Size(433, 387);
			base.Controls.SetChildIndex(this.tBoxName, 0);
			base.Controls.SetChildIndex(this.cBoxBrdMode, 0);
			base.Controls.SetChildIndex(this.GainEditor, 0);
			base.Controls.SetChildIndex(this.TreeList, 0);
			this.MenuFile.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GainEditor)).EndInit();
			this.MenuFolder.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
