using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using GlacialComponents.Controls.GlacialTreeList;
using controll.Source.Public;

namespace controll
{
	/// <summary>
	/// Device tree with a check box per device: the receivers of a task (or of one player key),
	/// the members of a broadcast mode, or the rooms of a user. A device is checked when its list
	/// entry has ShouldSessionID set; the Submit methods write back the boxes that changed.
	/// </summary>
	public class BrowseSessionDevs : DeviceListView
	{
		private const int SourceNone = 0;
		private const int SourceSession = 1;
		private const int SourceMode = 2;
		private const int SourceUser = 3;

		private int Source = SourceNone;
		private int SourceID = 0;
		private int SessionKey = 0;
		private bool UserMgrPri = false;
		private bool _BrdDeviceFilter = false;
		private bool _CheckBoxDisabled = false;

		public BrowseSessionDevs()
		{
			ListeMode = DevListViewType.CompactTriCheck;
		}

		/// <summary>
		/// Keeps only broadcast devices: central controllers with broadcast, decoders, cabinets.
		/// </summary>
		[Description("BrdDeviceFilter"), Category("Custom")]
		public bool BrdDeviceFilter
		{
			get { return _BrdDeviceFilter; }
			set { _BrdDeviceFilter = value; }
		}

		/// <summary>
		/// Read-only view: no check boxes, only the member devices and the groups holding them.
		/// </summary>
		[Description("CheckBoxDisabled"), Category("Custom")]
		public bool CheckBoxDisabled
		{
			get { return _CheckBoxDisabled; }
			set
			{
				_CheckBoxDisabled = value;
				TreeList.Columns[0].CheckBoxes = !value;
			}
		}

		/// <summary>
		/// Receivers of a task; null clears the tree. The read-only view shows the devices the
		/// server counts as receivers (get_dev_session), the editable one the task's own list.
		/// </summary>
		public void UpdateSession(PlaySessionInfo Session)
		{
			UpdateSession(Session, 0);
		}

		/// <summary>
		/// Devices bound to one key of a task (key 0 is the task's receiver list).
		/// </summary>
		public void UpdateSession(PlaySessionInfo Session, int Key)
		{
			if (Session == null)
			{
				Source = SourceNone;
				TreeList.Nodes.Clear();
				return;
			}
			Source = SourceSession;
			SourceID = Session.SessionID;
			SessionKey = Key;
			RefreshView();
		}

		public void UpdateBrdMode(int ModeID)
		{
			Source = SourceMode;
			SourceID = ModeID;
			RefreshView();
		}

		public void UpdateUser(AuthorizedUsers User, bool mgrPri)
		{
			Source = SourceUser;
			SourceID = User.UserID;
			UserMgrPri = mgrPri;
			RefreshView();
		}

		public void CheckAll(bool Checked)
		{
			OnCheckedChange = false;
			foreach (GTLTreeNode Node in TreeList.AllNodes)
			{
				Node.CheckState = Checked ? CheckState.Checked : CheckState.Unchecked;
			}
			OnCheckedChange = true;
		}

		public GTLTreeNodeCollection GetNodes()
		{
			return TreeList.Nodes;
		}

		/// <summary>
		/// Writes the changed boxes as members of the mode (BrdModeMember).
		/// </summary>
		public void SubmitBrdModeDeivce(int ModeID)
		{
			Submit(ModeID, delegate(DeviceStatus Dev) { MysqlAccess.MySql.DB_UpdateBrdModeDevice(Dev); });
		}

		/// <summary>
		/// Writes the changed boxes as devices of the task under the key (SessionDevice).
		/// </summary>
		public void SubmitSessionDevice(int SessionID, int Key)
		{
			Submit(SessionID, delegate(DeviceStatus Dev) { MysqlAccess.MySql.DB_UpdateSessionDevice(Dev, Key); });
		}

		/// <summary>
		/// Writes each device whose box changed, with ActualSessionID the new ID (0 unchecked);
		/// ShouldSessionID keeps the old one until then, the row to delete when unchecked.
		/// </summary>
		private void Submit(int ID, Action<DeviceStatus> Update)
		{
			foreach (GTLTreeNode Node in TreeList.AllNodes)
			{
				DeviceStatus Dev = Node.Tag as DeviceStatus;
				if (!CheckChanged(Node, Dev))
					continue;
				Dev.ActualSessionID = Node.CheckState == CheckState.Checked ? ID : 0;
				Update(Dev);
				Dev.ShouldSessionID = Dev.ActualSessionID;
			}
		}

		private bool CheckChanged(GTLTreeNode Node, DeviceStatus Dev)
		{
			if (Dev == null || Dev.DevType == DeviceType.DEV_TYPE_GROUP)
				return false;
			return (Node.CheckState == CheckState.Checked) != (Dev.ShouldSessionID != 0);
		}

		protected override void LoadNodeChildren(GTLTreeNode Node)
		{
			if (Source == SourceNone)
				return;
			int ParentID = 0;
			if (Node != null)
			{
				DeviceStatus Group = Node.Tag as DeviceStatus;
				if (Group == null || Group.DevType != DeviceType.DEV_TYPE_GROUP)
					return;
				ParentID = Group.OnLine;
			}
			OnCheckedChange = false;
			foreach (DeviceStatus Group in MysqlAccess.MySql.DB_GetDevGroup(ParentID))
			{
				AddDeviceNode(Node, Group);
			}
			ArrayList DevList;
			if (Source == SourceSession)
				DevList = MysqlAccess.MySql.DB_GetSessionDevList(ParentID, SourceID, SessionKey, _CheckBoxDisabled);
			else if (Source == SourceMode)
				DevList = MysqlAccess.MySql.DB_GetBrdModeDevList(ParentID, SourceID);
			else
				DevList = MysqlAccess.MySql.DB_GetUserDevList(ParentID, SourceID, UserMgrPri);
			foreach (DeviceStatus Dev in DevList)
			{
				if (_BrdDeviceFilter && Dev.DevType != DeviceType.DEV_TYPE_CENTRAL_BRD &&
					Dev.DevType != DeviceType.DEV_TYPE_BRD_DECODER && Dev.DevType != DeviceType.DEV_TYPE_BRD_CABINET)
					continue;
				if (_CheckBoxDisabled && Dev.ShouldSessionID == 0)
					continue;
				AddDeviceNode(Node, Dev).CheckState = Dev.ShouldSessionID != 0 ? CheckState.Checked : CheckState.Unchecked;
			}
			OnCheckedChange = true;
		}

		/// <summary>
		/// Runs bottom-up after a subtree has loaded: sets a group's box from its children, or in
		/// the read-only view drops the groups left empty.
		/// </summary>
		protected override void NodeLoadComplete(GTLTreeNode Node)
		{
			GTLTreeNodeCollection Nodes = Node == null ? TreeList.Nodes : Node.Nodes;
			if (_CheckBoxDisabled)
			{
				ArrayList Empty = new ArrayList();
				foreach (GTLTreeNode Child in Nodes)
				{
					if (((DeviceStatus)Child.Tag).DevType == DeviceType.DEV_TYPE_GROUP && Child.Nodes.Count == 0)
						Empty.Add(Child);
				}
				foreach (GTLTreeNode Child in Empty)
				{
					Nodes.Remove(Child);
				}
				return;
			}
			if (Node == null)
				return;
			foreach (GTLTreeNode Child in Nodes)
			{
				OnCheckedChange = false;
				CheckParent(Child);
				OnCheckedChange = true;
				break;
			}
		}

		private GTLTreeNode AddDeviceNode(GTLTreeNode Parent, DeviceStatus Dev)
		{
			GTLTreeNode TreeNode = new GTLTreeNode();
			for (int i = 0; i < TreeList.Columns.Count; i++)
			{
				TreeNode.SubItems.Add("");
			}
			TreeNode.Tag = Dev;
			if (Parent == null)
				TreeList.Nodes.Add(TreeNode);
			else
				Parent.Nodes.Add(TreeNode);
			UpdateNodeDisplay(TreeNode);
			return TreeNode;
		}

		/// <summary>
		/// The device menu is not attached here, so its items need no update.
		/// </summary>
		protected override void EvaluateMenuItems()
		{
		}
	}
}
