/*
 * Windows Forms control that shows device groups and devices in a tree list, fills it from the
 * database or from a FrmGroupSetting cache, and sends power, disable, copy and configuration
 * commands for the selected rows. RefreshView is the central path: it reloads the controller
 * columns and base settings, clears the nodes, reloads them through InitTreeLoad, and then
 * restores the selection and the online/offline counters. Node tags hold DeviceStatus objects.
 * UpdateNodeDisplay turns each one into subitem text and images at positions fixed by the column
 * layout that the chosen ListeMode builds. Group edits, moves and deletions come in through the
 * overridden base hooks and are written to DeviceTmp when it is set, otherwise straight to the
 * database. Service messages reach UpdateItemStatus through ProcessMsg, which refreshes or adds a
 * single row and raises DeviceChanged.
 */
using System;
using System.ComponentModel;
using GlacialComponents.Controls.GlacialTreeList;
using GlacialComponents.Controls.GTLCommon;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Runtime.InteropServices;
using controll.Properties;

namespace controll.Source.Public
{
	/// <summary>
	/// RoomJoint树形列表Public控件
	/// </summary>
	public class DeviceListView : TreeListView
	{
		#region 私有

		/// <summary>
		/// 设备组列表图片的索引
		/// </summary>
		private const int DeviceImageIndexGroup = 0;
		/// <summary>
		/// 设备控制器列表图片的索引
		/// </summary>
		private const int DeviceImageIndexDevice = 1;
		/// <summary>
		/// 设备节点列表图片的索引
		/// </summary>
		private const int DeviceImageIndexDecoderNode = 2;
		/// <summary>
		/// 呼叫器列表图片的索引
		/// </summary>
		private const int DeviceImageIndexCaller = 3;
		/// <summary>
		/// 在线List图片索引
		/// </summary>
		private const int DeviceImageIndexOnline = 4;
		/// <summary>
		/// 离线List图片索引
		/// </summary>
		private const int DeviceImageIndexOffline = 5;
		/// <summary>
		/// 开机List 图片索引
		/// </summary>
		private const int DeviceImageIndexPowerOn = 6;
		/// <summary>
		/// 关机List图片索引
		/// </summary>
		private const int DeviceImageIndexPowerOff = 7;
		/// <summary>
		/// 故障状态，投影机开, 
		/// </summary>
		private const int DeviceImageIndexOnWithFault = 8;
		/// <summary>
		/// 故障状态，投影机关
		/// </summary>
		private const int DeviceImageIndexOffWithFault = 9;
		/// <summary>
		/// 投影机状态开机中
		/// </summary>
		private const int DeviceImageIndexPowerOning = 10;
		/// <summary>
		/// 投影机状态关机中
		/// </summary>
		private const int DeviceImageIndexPowerOffing = 11;
		/// <summary>
		/// 会话未激活
		/// </summary>
		private const int DeviceImageIndexNoSes = 12;
		/// <summary>
		/// 会话无禁止播放
		/// </summary>
		private const int DeviceImageIndexSession = 13;
		/// <summary>
		/// 会话禁止播放
		/// </summary>
		private const int DeviceImageIndexSesBan = 14;
		/// <summary>
		/// 设备树视图 设备组图标索引号 
		/// </summary>
		private const int DeviceImageIndexCallerFolder = 18;
		/// <summary>
		/// AC锁定状态
		/// </summary>
		private const int DeviceImageIndexLock = 19;
		/// <summary>
		/// 禁用状态图片
		/// </summary>
		private const int DeviceImageIndexInhibit = 20;

		/// <summary>
		/// Image index for the on LED that UpdateAcStatus draws when bit 7 of a controller status
		/// byte is set. It must match entry 27 of DeviceImages in InitializeComponent.
		/// </summary>
		private const int DeviceImageAirConditionOn = 27;

		/// <summary>
		/// Image index UpdateAcStatus uses when bit 3 of the status byte is set but bit 7 is clear.
		/// It pairs with DeviceImages entry 28.
		/// </summary>
		private const int DeviceImageAirConditionOff = 28;


		/// <summary>
		/// 复制源设备
		/// </summary>
		private DeviceStatus CopySrcDevice = null;

		/// <summary>
		/// CentralDeviceChanged 事件
		/// </summary>
		public event EventHandler DeviceChanged = null;

		/// <summary>
		/// Power状态改变事件
		/// </summary>
		public event EventHandler CallStatusChanged = null;

		/// <summary>
		/// Root group whose contents the view shows. Its OnLine value is used as the group's id in
		/// database calls. When it is null, LoadNodeChildren starts from parent id 0, and with
		/// nothing selected the power menus have no target.
		/// </summary>
		private DeviceStatus RootGroupDev = null;

		/// <summary>
		/// 基本配置信息
		/// </summary>
		private SysBaseInfo BaseInfo = null;

		/// <summary>
		/// 设备类型过滤
		/// </summary>
		private int FilterDevType = 0;

		/// <summary>
		/// 设置上下线标签内容，并提供实时刷新
		/// </summary>
		/// <param name="Online">上线数标签</param>
		/// <param name="Offline">下线数标签</param>
		public void SetCountLable(Label Online, Label Offline)
		{
			// The labels are only stored here. Their text is written at the end of each
			// RefreshView from GetOnlineDevices and GetOfflineDevices, so they keep their old text
			// until the next refresh.
			LBOnline = Online;
			LBOffline = Offline;
		}

		/// <summary>
		/// 下线数标签
		/// </summary>
		private Label LBOffline = null;
		/// <summary>
		/// 上线数标签
		/// </summary>
		private Label LBOnline = null;
		/// <summary>
		/// 只显示组列表标记
		/// </summary>
		private bool GroupMode = false;

		/// <summary>
		/// 是否仅仅显示设备组列表
		/// </summary>
		[Description("DisplayGroupOnly"), Category("Custom")]
		public bool DisplayGroupOnly
		{
			get
			{
				return GroupMode;
			}
			set
			{
				// In group-only mode LoadNodeChildren returns after adding the group rows and
				// never loads device rows.
				GroupMode = value;
				if (!GroupMode)
				{
					// Leaving group-only mode drops the cached root nodes, so RefreshView clears
					// TreeList.Nodes and reloads from the top instead of under RootGroupNode.
					RootGroupNode = null;
					RootCallerNode = null;
				}
			}

		}

		/// <summary>
		/// 树形列表根节点对象
		/// </summary>
		private GTLTreeNode RootGroupNode = null;

		/// <summary>
		/// 树形列表主叫根节点对象
		/// </summary>
		private GTLTreeNode RootCallerNode = null;

		/// <summary>
		/// 是否显示ID号码
		/// </summary>
		private bool ShowID = false;
		/// <summary>
		/// 是否显示ip地址
		/// </summary>
		private bool ShowIp = false;

		/// <summary>
		/// 设备列表视图类型
		/// </summary>
		DevListViewType _ListeMode = DevListViewType.Normal;

		/// <summary>
		/// 设备组设置窗体
		/// </summary>
		public FrmGroupSetting DeviceTmp = null;

		/// <summary>
		/// 设备列表视图类型
		/// </summary>
		[Description("ListMode"), Category("Custom")]
		public DevListViewType ListeMode
		{
			set
			{
				_ListeMode = value;
				// Setting the mode builds that mode's columns at once. UpdateNodeDisplay later
				// relies on the column count and positions this produces.
				InitTreeListViewType();
			}
			get
			{
				return _ListeMode;
			}
		}

		/// <summary>
		/// 设备显示类型
		/// </summary>
		private DevListDisplayType _DisplayMode = DevListDisplayType.Tree;

		/// <summary>
		/// 设备显示类型
		/// </summary>
		[Description("DisplayMode"), Category("Custom")]
		public DevListDisplayType DisplayMode
		{
			set
			{
				// Only stored here. LoadNodeChildren, IsNodewDropable and MenuItemNewGroup_Click
				// read it, so rows already loaded change only on the next refresh.
				_DisplayMode = value;
			}
			get
			{
				return _DisplayMode;
			}
		}

		/// <summary>
		/// 显示设备ID
		/// </summary>
		[Description("ShowDevID"), Category("Custom")]
		public bool ShowDevID
		{
			set
			{
				// Read by UpdateNodeDisplay, which puts the device id and a space in front of
				// controller and broadcast node names when this is set.
				ShowID = value;
			}
			get
			{
				return ShowID;
			}
		}

		/// <summary>
		/// 显示设备网络地址
		/// </summary>
		[Description("ShowDevIP"), Category("Custom")]
		public bool ShowDevIP
		{
			set
			{
				// Read by UpdateNodeDisplay to show the IP address, instead of a single space, in
				// the link cell of online devices.
				ShowIp = value;
			}
			get
			{
				return ShowIp;
			}
		}

		/// <summary>
		/// 初始化普通列表列类型
		/// </summary>
		private void InitNormalColumns()
		{
			// The resulting layout has 24 columns: nine fixed ones at indexes 0 to 8, Controller2
			// to Controller15 at 9 to 22, and the trailing blank column at 23. UpdateNodeDisplay,
			// UpdateAcStatus and UpdateListViewColum index subitems and columns by these
			// positions.
			GTLColumn Column = null;

			GTLColumn colName = new GTLColumn();
			GTLColumn colDevMode = new GTLColumn();
			GTLColumn colLocation = new GTLColumn();
			GTLColumn colLink = new GTLColumn();
			GTLColumn colStatus = new GTLColumn();
			GTLColumn colComputer = new GTLColumn();
			GTLColumn colProjector = new GTLColumn();
			GTLColumn colDisable = new GTLColumn();
			GTLColumn colBroadcast = new GTLColumn();

			// colName
			colName.ImageIndex = -1;
			colName.Name = "Column1";
			colName.Text = controll.Properties.Resources.Dev_Property_Name;
			colName.Width = 240;
			// 
			// colDevMode
			// 
			colDevMode.ImageIndex = -1;
			colDevMode.Name = "Column20";
			colDevMode.Text = controll.Properties.Resources.Dev_Property_DevMode;
			colDevMode.Width = 80;
			// 
			// colLocation
			// 
			colLocation.ImageIndex = -1;
			colLocation.Name = "Column8";
			colLocation.Text = controll.Properties.Resources.Dev_Property_Location;
			// 
			// colLink
			// 
			colLink.ImageIndex = -1;
			colLink.Name = "Column2";
			colLink.Text = controll.Properties.Resources.Dev_Property_Link;
			colLink.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			colLink.Width = 60;
			// 
			// colStatus
			// 
			colStatus.ImageIndex = -1;
			colStatus.Name = "Column3";
			colStatus.Text = controll.Properties.Resources.Dev_Property_Status;
			colStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			colStatus.Width = 60;
			// 
			// colComputer
			// 
			colComputer.ImageIndex = -1;
			colComputer.Name = "ColumnComputer";
			colComputer.Text = controll.Properties.Resources.Dev_Property_Channel_Computer;
			colComputer.Width = 60;

			// 
			// colProjector
			// 
			colProjector.ImageIndex = -1;
			colProjector.Name = "Column4";
			colProjector.Text = controll.Properties.Resources.Dev_Property_Projector;
			colProjector.TextAlignment = ContentAlignment.MiddleCenter;
			colProjector.Width = 60;

			// 
			// colDisable
			// 
			colDisable.ImageIndex = -1;
			colDisable.Name = "Column5";
			colDisable.Text = controll.Properties.Resources.DevCtrl_Disable;
			colDisable.Width = 60;
			// This is the only column here given an explicit state, read-only and visible.
			colDisable.State = ColumnStates.ReadOnly | ColumnStates.Visible;
			// 
			// colBroadcast
			colBroadcast.ImageIndex = -1;
			colBroadcast.Name = "Column6";
			colBroadcast.Text = controll.Properties.Resources.Dev_Property_Broadcast;
			colBroadcast.Width = 60;


			// The order of this array fixes the subitem indexes: name 0, mode 1, location 2, link
			// 3, status 4, computer 5, projector 6, disable 7, broadcast 8.
			TreeList.Columns.AddRange(new GTLColumn[]{colName, colDevMode, colLocation, colLink, colStatus,colComputer, colProjector, colDisable, colBroadcast});

			// Adds fourteen hidden columns, one per controller id 2 to 15. Controller i lands at
			// column 7 + i, so id 5 is column 12. UpdateListViewColum later shows and renames the
			// ones configured in the database.
			for (int i = 2; i < 16; i++)
			{
				Column = new GTLColumn();
				Column.Name = "Controller" + i.ToString();
				Column.Text = "Controller" + i.ToString();
				Column.Width = 60;
				Column.ImageIndex = -1;
				Column.Visible = false;
				TreeList.Columns.Add(Column);
			}

			// A 40-pixel blank column closes the row after the controller columns.
			Column = new GTLColumn();
			Column.ImageIndex = -1;
			Column.Name = "blank";
			Column.Text = "";
			Column.Width = 40;
			TreeList.Columns.Add(Column);
		}

		/// <summary>
		/// 初始化精简视图下的表格列
		/// </summary>
		/// <param name="Type">视图类型</param>
		private void InitCompctColumns(DevListViewType Type)
		{
			// Compact modes have exactly one column. UpdateNodeDisplay detects this through
			// Columns.Count == 1 and stops after writing the name.
			GTLColumn colName = new GTLColumn();
			// 
			// colName
			// 
			colName.ImageIndex = -1;
			colName.Name = "Column1";
			colName.Text = controll.Properties.Resources.Dev_Property_Name;
			colName.Width = 240;
			TreeList.Columns.AddRange(new GTLColumn[] { colName});
			// Alternate rows and grid lines take the background color and the header is hidden, so
			// the single column looks like a plain tree.
			TreeList.AlternateBackground = TreeList.BackColor;
			TreeList.GridColor = TreeList.BackColor;
			TreeList.GridLineStyle = DashStyle.Solid;
			TreeList.HeaderVisible = false;

			// Tri-state and two-state modes turn on check boxes in the name column with the
			// matching style. The non-check mode turns them off.
			switch (Type)
			{
				case DevListViewType.CompactTriCheck:
					// 
					// colName
					// 
					colName.CheckBoxStyle = GTLCheckBoxTypes.Tristate;
					colName.CheckBoxes = true;
					break;
				case DevListViewType.CompactTwoCheck:
					colName.CheckBoxStyle = GTLCheckBoxTypes.Default;
					colName.CheckBoxes = true;
					break;
				case DevListViewType.CompactNonCheck:
					// 
					// colName
					// 
					colName.CheckBoxes = false;
					break;
			}
		}

		/// <summary>
		/// Browse mode has only the name and mode columns. UpdateNodeDisplay returns right after
		/// filling subitem 1 when this mode is active.
		/// </summary>
		private void InitBrowseModeColumns()
		{
			GTLColumn colName = new GTLColumn();
			GTLColumn colDevMode = new GTLColumn();

			// 
			// colName
			// 
			colName.ImageIndex = -1;
			colName.Name = "Column1";
			colName.Text = controll.Properties.Resources.Dev_Property_Name;
			colName.Width = 240;
			// 
			// colDevMode
			// 
			colDevMode.ImageIndex = -1;
			colDevMode.Name = "Column20";
			colDevMode.Text = controll.Properties.Resources.Dev_Property_DevMode;
			colDevMode.Width = 80;

			TreeList.Columns.AddRange(new GTLColumn[] { colName, colDevMode });
		}

		/// <summary>
		/// 初始化设备列表Tree
		/// </summary>
		private void InitTreeListViewType()
		{
			// Only the normal mode attaches MenuDevCtrl. Compact and browse modes leave
			// TreeList.ContextMenuStrip unchanged.
			switch (_ListeMode)
			{
				case DevListViewType.Normal:
					InitNormalColumns();
					TreeList.ContextMenuStrip = MenuDevCtrl;
					break;
				case DevListViewType.CompactNonCheck:
				case DevListViewType.CompactTwoCheck:
				case DevListViewType.CompactTriCheck:
					InitCompctColumns(_ListeMode);
					break;
				case DevListViewType.BrowseMode:
					InitBrowseModeColumns();
					break;
			}
		}

		#endregion


		/// <summary>
		/// 构造函数.
		/// </summary>
		public DeviceListView()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// These three menu texts are reset from resources after InitializeComponent, replacing
			// the literal texts set there.
			MenuItemCams.Text = controll.Properties.Resources.LiveDisp_Monitors;
			MenuItemLogAll.Text = controll.Properties.Resources.FrmDevLog_Title;
			MenuItemCourse.Text = controll.Properties.Resources.TimeTable;
			try
			{
				// A non-zero user id hides the configuration, IP, copy, paste, delete and firmware
				// items and two separators. If the lookup throws, the exception is swallowed and
				// those items stay visible.
				if (MysqlAccess.MySql.DB_GetUserID() != 0)
				{
					MenuItemConfig.Visible = false;
					MenuItemSetIp.Visible = false;
					MenuItemCopy.Visible = false;
					MenuItemPaser.Visible = false;
					MenuItemDevDelete.Visible = false;
					MenuItemFirmware.Visible = false;
					toolStripSeparator2.Visible = false;
					toolStripSeparator5.Visible = false;
				}
			}
			catch (Exception ex)
			{
				;
			}
		}

		/// <summary>
		/// 更新节点CheckBox
		/// </summary>
		/// <param name="Node">单节点</param>
		/// <param name="Text">Text文本</param>
		/// <returns></returns>
		protected override bool UpdateNodeText(GTLTreeNode Node, string Text)
		{
			// Saves a renamed or newly created group. The parent must be a group row or absent;
			// with no parent the parent id stays 0. A non-group node or parent returns false
			// without saving anything.
			int ParentID = 0;
			DeviceStatus Status = null;
			int Result = 0;
			if (Node.ParentNode != null)
			{
				if (Node.ParentNode.Tag == null ||
					((DeviceStatus)Node.ParentNode.Tag).DevType != DeviceType.DEV_TYPE_GROUP)
					return false;
				// Group rows keep their database id in OnLine, so the parent group's OnLine
				// becomes this group's ParentID.
				ParentID = ((DeviceStatus)Node.ParentNode.Tag).OnLine;
			}
			// A node without a tag is a group being created. A fresh group status with id 0 is
			// built, and the id returned by the save is stored into it below.
			if (Node.Tag == null)
			{
				Status = new DeviceStatus();
				Status.DevType = DeviceType.DEV_TYPE_GROUP;
				Status.OnLine = 0;
			}
			else
			{
				Status = (DeviceStatus)Node.Tag;
				if (Status.DevType != DeviceType.DEV_TYPE_GROUP)
					return false;
			}

			Status.DeviceName = Text;
			Status.ParentID = ParentID;

			// The group goes to the FrmGroupSetting cache when one is attached, otherwise straight
			// to the database. A positive result counts as success.
			if (DeviceTmp == null)
				Result = MysqlAccess.MySql.DB_UpdateDevGroup(Status);
			else
				Result = DeviceTmp.UpdateDevGroup(Status);
			if (Result > 0)
			{
				// Only a new group takes the returned value as its id and gets its tag set here;
				// an existing group keeps its id. For example, a new group saved with result 42
				// ends up with OnLine 42 and becomes the node's tag.
				if (Node.Tag == null)
				{
					Status.OnLine = Result;
					Node.Tag = Status;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Fills one controller cell from a status byte. The controller id must be found in
		/// DevSetList, which UpdateListViewColum loads; otherwise the cell is left untouched.
		/// </summary>
		private void UpdateAcStatus(GTLSubItem SubItem, byte Status, int RfDevId)
		{
			PwrDsplSet Temp = null;

			foreach (PwrDsplSet PwrDspl in DevSetList)
			{
				if (PwrDspl.DevID == RfDevId)
				{
					Temp = PwrDspl;
					break;
				}
			}

			if (Temp == null)
			{
				return;
			}

			// Bit 3 (value 8) gates the display, and the cell is emptied when it is clear. Bit 7
			// then picks the on or off LED image. For example, status 0x8A has both bits set, gets
			// the on image, and has 2 in its low three bits.
			if ((Status & 0x8) == 0)
			{
				SubItem.ImageIndex = -1;
				SubItem.Text = null;
				return;
			}
			else
			{
				SubItem.ImageIndex = 0 == (Status & 128) ? DeviceImageAirConditionOff : DeviceImageAirConditionOn;
			}

			try
			{
				// Type 0 entries read the low bits as a mode, with descriptions from BaseInfo;
				// other types read them as a switch state. So 0x8A shows BaseInfo.AirMode2Desc for
				// Type 0, but for another type value 2 falls to default and the cell is cleared.
				// An exception inside is swallowed and keeps the image chosen above.
				if (Temp.Type == 0)
				{
					switch (Status & 7)
					{                               // 低3位表示模式，1-3为普通模式1-3, 4本地控制, 0关闭
						case 0:
							SubItem.Text = controll.Properties.Resources.Dev_Property_RfDev_Close;
							break;
						case 1:
							SubItem.Text = BaseInfo.AirMode1Desc;
							break;
						case 2:
							SubItem.Text = BaseInfo.AirMode2Desc;
							break;
						case 3:
							SubItem.Text = BaseInfo.AirMode3Desc;
							break;
						case 4:
							SubItem.Text = controll.Properties.Resources.Dev_Property_RfDev_LocalCtrl;
							break;
						default:
							SubItem.Text = null;
							SubItem.ImageIndex = -1;
							break;
					}
				}
				else
				{
					switch (Status & 7)
					{                               // 低3位表示开关状态，开/关/本地控制
						case 0:
							SubItem.Text = controll.Properties.Resources.Dev_Property_RfDev_Close;
							break;
						case 1:
							SubItem.Text = controll.Properties.Resources.Dev_Property_RfDev_Open;
							break;
						case 4:
							SubItem.Text = controll.Properties.Resources.Dev_Property_RfDev_Local;
							break;
						default:
							SubItem.Text = null;
							SubItem.ImageIndex = -1;
							break;
					}

				}
			}
			catch (Exception ex)
			{ ;; }
		}

		/// <summary>
		/// 刷新设备列表树形节点信息
		/// </summary>
		/// <param name="Node">单节点</param>
		protected override void UpdateNodeDisplay(GTLTreeNode Node)
		{
			// Writes a node's DeviceStatus into its subitems. The node needs one subitem per
			// column; LoadNodeChildren and UpdateItemStatus add one empty subitem per column
			// before calling this.
			if (Node == null || Node.Tag == null)
				return;
			DeviceStatus Status = (DeviceStatus)Node.Tag;

			// 设置节点图片
			switch (Status.DevType)
			{
				case DeviceType.DEV_TYPE_GROUP:
					Node.SubItems[0].ImageIndex = DeviceImageIndexGroup;
					Node.SubItems[0].Text = "";
					break;
				case DeviceType.DEV_TYPE_CENTRAL_NON_BRD:
				case DeviceType.DEV_TYPE_CENTRAL_BRD:
					Node.SubItems[0].ImageIndex = DeviceImageIndexDevice;
					// The name cell text is reset here before the name is appended below, so
					// repeated calls do not pile up names. With ShowID, id 1001 and name Room A
					// become "1001 Room A". Types not listed keep their current image and get the
					// bare name.
					Node.SubItems[0].Text = ShowID ? Status.DeviceID + " " : "";
					break;
				case DeviceType.DEV_TYPE_BRD_DECODER:
				case DeviceType.DEV_TYPE_BRD_CABINET:
					Node.SubItems[0].ImageIndex = DeviceImageIndexDecoderNode;
					Node.SubItems[0].Text = ShowID ? Status.DeviceID + " " : "";
					break;
				default:
					Node.SubItems[0].Text = "";
					break;
			}
			// 显示设备名称
			Node.SubItems[0].Text += Status.DeviceName;

			//列表精简视图
			if (TreeList.Columns.Count == 1)
				return;

			// 如果是组，则返回
			if (Status.DevType == DeviceType.DEV_TYPE_GROUP)
			{
				// Group rows show only the icon and name; their other cells are not touched.
				return;
			}

			// 显示MODE
			Node.SubItems[1].Text = Status.ModeName;
			// 浏览视图只有名称和MODE两列
			if (_ListeMode == DevListViewType.BrowseMode)
				return;
			// 显示位置
			Node.SubItems[2].Text = Status.Remark == "" ? Status.DeviceID : Status.Remark;
			// 离线设备，设定目前在线状态一栏指示为“离线”
			if (Status.OnLine == 0)
			{
				// Offline devices get the offline icon in the link column and empty status,
				// computer, projector, disable and broadcast cells. The method then returns before
				// any online-only fields are read.
				Node.SubItems[4].ImageIndex = -1;
				Node.SubItems[5].ImageIndex = -1;
				Node.SubItems[6].ImageIndex = -1;
				Node.SubItems[4].Text = null;
				Node.SubItems[5].Text = null;
				Node.SubItems[6].Text = null;
				Node.SubItems[7].Text = null;
				Node.SubItems[8].Text = null;
				Node.SubItems[8].ImageIndex = -1;
				Node.SubItems[3].ImageIndex = DeviceImageIndexOffline;
				Node.SubItems[3].Text = null;
				Node.SubItems[DeviceImageIndexPowerOning].Text = null;
				Node.SubItems[9].Text = null;
				Node.SubItems[9].ImageIndex = -1;
				Node.SubItems[DeviceImageIndexPowerOning].ImageIndex = -1;
				Node.SubItems[DeviceImageIndexPowerOffing].ImageIndex = -1;
				Node.SubItems[DeviceImageIndexPowerOffing].Text = null;

				return;
			}
			// 在线设备，设定目前在线状态一栏指示为“在线”
			Node.SubItems[3].ImageIndex = DeviceImageIndexOnline;
			// ShowIp chooses between the IP address and a single space as the link cell text.
			Node.SubItems[3].Text = ShowIp ? Status.IpAddress : " ";

			// 显示系统电源状态 
			if (Status.State_SysPower == 1)
			{
				// State_SysPower 1 is shown as on, 2 as disabled, and any other value as off.
				Node.SubItems[4].ImageIndex = DeviceImageIndexPowerOn;
				// With a user id of zero or more, the user list is read from the database on each
				// display update. A single match with a non-blank remark shows that remark in
				// place of the on text; otherwise the resource text is shown.
				if (Status.UserID >= 0)
				{
					int UserID = Status.UserID;
					// 根据有效的UserID显示当前用户信息
					ArrayList AuthorizedUsersList = MysqlAccess.MySql.DB_GetUserList(UserID);
					if (AuthorizedUsersList.Count == 1 && ((AuthorizedUsers)AuthorizedUsersList[0]).Remark.Trim().Length != 0)
						Node.SubItems[4].Text = ((AuthorizedUsers)AuthorizedUsersList[0]).Remark.Trim();
					else
						Node.SubItems[4].Text = controll.Properties.Resources.Dev_Property_Status_PowerOn;
				}
				else
				{
					// 无有效的UserID即没有用户登陆，则显示默认值
					Node.SubItems[4].Text = controll.Properties.Resources.Dev_Property_Status_PowerOn;
				}
			}
			else if (Status.State_SysPower == 2)
			{
				Node.SubItems[4].ImageIndex = DeviceImageIndexInhibit;
				Node.SubItems[4].Text = controll.Properties.Resources.Dev_Property_Status_Disabled;
			}
			else
			{
				Node.SubItems[4].ImageIndex = DeviceImageIndexPowerOff;
				Node.SubItems[4].Text = controll.Properties.Resources.Dev_Property_Status_PowerOff;
			}
			// 显示PC电源状态
			if (Status.State_PC == 1)
			{
				// The computer cell shows on only for State_PC 1; every other value shows off.
				Node.SubItems[5].ImageIndex = DeviceImageIndexPowerOn;
				Node.SubItems[5].Text = controll.Properties.Resources.Dev_Property_Status_PowerOn;
			}
			else
			{
				Node.SubItems[5].ImageIndex = DeviceImageIndexPowerOff;
				Node.SubItems[5].Text = controll.Properties.Resources.Dev_Property_Status_PowerOff;
			}
			// 显示投影机电源状态
			switch (Status.State_ProjectorStatus)
			{
				// Bit 1 (value 2) of State_FaultStatus swaps the plain off/on projector icon for
				// the fault variant. States 2 and 3 show the transitional icons, and other values
				// leave the image unchanged. For example, projector state 1 with fault status 3
				// has bit 1 set and shows DeviceImageIndexOnWithFault.
				case 0:
					Node.SubItems[6].ImageIndex = (0 == (Status.State_FaultStatus & 2)) ? DeviceImageIndexPowerOff : DeviceImageIndexOffWithFault;
					break;
				case 1:
					Node.SubItems[6].ImageIndex = (0 == (Status.State_FaultStatus & 2)) ? DeviceImageIndexPowerOn : DeviceImageIndexOnWithFault;
					break;
				case 2:
					Node.SubItems[6].ImageIndex = DeviceImageIndexPowerOning;
					break;
				case 3:
					Node.SubItems[6].ImageIndex = DeviceImageIndexPowerOffing;
					break;
				default:
					break;
			}

			for (int i = 2; i < 16; i++)
			{
				// Controller ids 2 to 15 map to subitems 9 to 22, matching the hidden columns made
				// in InitNormalColumns. RfDevStatus is read up to index 15, so it needs at least
				// 16 entries.
				UpdateAcStatus(Node.SubItems[7 + i], (Status.RfDevStatus[i]), i);
			}

			// 显示激活会话
			if (Status.ActualSessionID == 0)
			{
				// With no active session the broadcast cell shows the no-session icon and no text.
				// Otherwise it shows the session name, with the session icon when State_CurrAudio
				// is 4 and the banned icon for any other value.
				Node.SubItems[8].ImageIndex = DeviceImageIndexNoSes;
				Node.SubItems[8].Text = null;
				
			}
			else
			{
				Node.SubItems[8].ImageIndex = (Status.State_CurrAudio == 4) ? DeviceImageIndexSession : DeviceImageIndexSesBan;
				Node.SubItems[8].Text = Status.SessionName;
			}
			
		}

		/// <summary>
		/// 重载树形树形节点函数
		/// </summary>
		/// <param name="Node">父节点</param>
		protected override void LoadNodeChildren(GTLTreeNode Node)
		{
			// A null node means the top level, which starts from RootGroupDev's id, or 0 when no
			// root group is set. A non-group or untagged node has no children to load and returns.
			int ParentID = RootGroupDev == null ? 0 : RootGroupDev.OnLine;
			if (Node != null)
			{
				if (Node.Tag == null || ((DeviceStatus)Node.Tag).DevType != DeviceType.DEV_TYPE_GROUP)
					return;
				ParentID = ((DeviceStatus)Node.Tag).OnLine;
			}
			ArrayList DevStatusList;
			GTLTreeNode TreeNode;

			// In tree display, child groups are added before devices, so they sit above them. List
			// display skips groups and shows the devices flat.
			if (_DisplayMode == DevListDisplayType.Tree)
			{
				if (DeviceTmp == null)
					DevStatusList = MysqlAccess.MySql.DB_GetDevGroup(ParentID);
				else
					DevStatusList = DeviceTmp.GetCacheGroup(ParentID);
				foreach (DeviceStatus DevStatus in DevStatusList)
				{
					TreeNode = new GTLTreeNode();
					// One empty subitem per column is added before UpdateNodeDisplay, so the fixed
					// subitem indexes it writes exist.
					for (int i = 0; i < TreeList.Columns.Count; i++)
					{
						TreeNode.SubItems.Add("");
					}
					TreeNode.Tag = DevStatus;

					if (Node == null)
						TreeList.Nodes.Add(TreeNode);
					else
						Node.Nodes.Add(TreeNode);

					UpdateNodeDisplay(TreeNode);
				}
			}
			// Group-only mode stops here, so device rows are not loaded.
			if (GroupMode)
				return;

			ArrayList DevList;

			// DB_GetDevList gets false as its second argument in list display and true otherwise.
			// The cache path takes only the parent id, and the type filter below still applies to
			// it.
			if (DeviceTmp == null)
				DevList = MysqlAccess.MySql.DB_GetDevList(ParentID, (_DisplayMode == DevListDisplayType.List) ? false : true);
			else
				DevList = DeviceTmp.GetCacheDev(ParentID);

			foreach (DeviceStatus DevStatus in DevList)
			{
				// FilterDevType 1 keeps only the two central controller types, 2 keeps only
				// broadcast decoders and cabinets, and any other value keeps every device.
				if (FilterDevType == 1)
				{
					if (!(DevStatus.DevType == DeviceType.DEV_TYPE_CENTRAL_BRD ||
						DevStatus.DevType == DeviceType.DEV_TYPE_CENTRAL_NON_BRD))
						continue;
				}
				else if (FilterDevType == 2)
				{
					if (!(DevStatus.DevType == DeviceType.DEV_TYPE_BRD_DECODER || 
						  DevStatus.DevType == DeviceType.DEV_TYPE_BRD_CABINET))
						continue;
				}

				TreeNode = new GTLTreeNode();

				for (int i = 0; i < TreeList.Columns.Count; i++)
				{
					TreeNode.SubItems.Add("");
				}
				TreeNode.Tag = DevStatus;
				
				if (Node == null)
					TreeList.Nodes.Add(TreeNode);
				else
					Node.Nodes.Add(TreeNode);
				UpdateNodeDisplay(TreeNode);
			}
		}

		/// <summary>
		/// 针对树形列表的定制化
		/// </summary>
		/// <returns>是否可拖动</returns>
		protected override bool IsSelectedNodeDragable()
		{
			// _AllowDrag comes from the base class. A drag is allowed only when every selected
			// node is a tagged group, broadcast or central device and none of them is a root node;
			// a single failing node blocks the whole selection.
			if (!_AllowDrag)
			{
				return false;
			}

			if (TreeList.SelectedNodes.Count == 0)
				return false;

			foreach (GTLTreeNode Node in TreeList.SelectedNodes)
			{
				if (Node == RootCallerNode || Node == RootGroupNode || Node.Tag == null)
					return false;

				DeviceStatus Status = (DeviceStatus)Node.Tag;

				switch (Status.DevType)
				{
					case DeviceType.DEV_TYPE_GROUP:
					case DeviceType.DEV_TYPE_BRD_CABINET:
					case DeviceType.DEV_TYPE_BRD_DECODER:
					case DeviceType.DEV_TYPE_CENTRAL_BRD:
					case DeviceType.DEV_TYPE_CENTRAL_NON_BRD:
						break;
					default:
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 单节点是否可以插入设置
		/// </summary>
		/// <param name="Node">单节点</param>
		/// <returns>是否可以插入</returns>
		protected override bool IsNodewDropable(GTLTreeNode Node)
		{
			// Nothing can be dropped in list display. A null target, meaning the top level,
			// accepts drops only when there is no caller root node.
			if (_DisplayMode == DevListDisplayType.List)
				return false;
			if (Node == null)
			{
				return RootCallerNode == null ? true : false;
			}

			// 主叫紧急呼叫节点,不可插入
			if (Node == RootCallerNode)
			{
				// Here Node equals a non-null RootCallerNode, so this evaluates to false and the
				// caller root never accepts a drop.
				return RootCallerNode == null ? true : false;
			}

			if (Node.Tag == null)
				return false;

			DeviceStatus Status = (DeviceStatus)Node.Tag;

			// Only group rows are valid drop targets.
			if (Status.DevType != DeviceType.DEV_TYPE_GROUP)
				return false;
			
			return true;
		}

		/// <summary>
		/// 节点修改处理
		/// </summary>
		/// <param name="SrcNode">源节点</param>
		/// <param name="TargetNode">目标节点</param>
		/// <returns></returns>
		protected override bool NodeChangeParent(GTLTreeNode SrcNode, GTLTreeNode TargetNode)
		{
			// Moves SrcNode under TargetNode by rewriting its ParentID and saving it. A null or
			// untagged target means parent id 0.
			if (SrcNode.Tag == null)
				return false;

			DeviceStatus Status = (DeviceStatus)SrcNode.Tag;
			int ParentID = 0;

			if (TargetNode != null && TargetNode.Tag != null)
				ParentID = ((DeviceStatus)TargetNode.Tag).OnLine;

			// maxDeep becomes the depth the moved subtree would reach: the deepest descendant
			// group's depth plus one, minus the source depth, plus the target depth plus one. For
			// example, a source at depth 1 with a group at depth 3 gives 4 - 1 = 3, and a target
			// at depth 2 adds 3 for 6, which is over 5 and is refused.
			int maxDeep = 0;

			foreach (GTLTreeNode Node in SrcNode.GetAllChildNodes())
			{
				if (((DeviceStatus)Node.Tag).DevType == DeviceType.DEV_TYPE_GROUP &&
					Node.GetNodeDepth() + 1 > maxDeep)
					maxDeep = Node.GetNodeDepth() + 1;
			}

			maxDeep -= SrcNode.GetNodeDepth();
			maxDeep += (TargetNode == null) ? 0 : TargetNode.GetNodeDepth() + 1;

			if (maxDeep > 5)
				return false;

			int oldParent = Status.ParentID;

			// A move to the current parent is reported as no change.
			if (Status.ParentID == ParentID)
				return false;

			// ParentID is changed in place before saving. It is restored to oldParent when the
			// save returns zero or less, so the tag does not keep a parent that was never stored.
			Status.ParentID = ParentID;

			if (DeviceTmp == null)
			{
				if (MysqlAccess.MySql.DB_UpdateDevGroup(Status) <= 0)
				{
					Status.ParentID = oldParent;
					return false;
				}
			}
			else
			{
				if (DeviceTmp.UpdateDevGroup(Status) <= 0)
				{
					Status.ParentID = oldParent;
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 列表节点是否能够编辑
		/// </summary>
		/// <param name="Node">单节点</param>
		/// <param name="Column">列</param>
		/// <returns>是否可更改</returns>
		protected override bool IsNodeEditable(GTLTreeNode Node, int Column)
		{
			// Column 0 is editable for groups whose id is not -1 and for the two caller types.
			// Column 1 is editable unless the parent row shows a non-empty mode text. All other
			// columns are never editable, and neither are the root nodes.
			if (Node == null || Node.Tag == null)
				return false;
			if (Node == RootGroupNode || Node == RootCallerNode)
				return false;
			if (Column == 0)
			{
				DeviceStatus Status = (DeviceStatus)Node.Tag;
				if (Status.DevType == DeviceType.DEV_TYPE_GROUP && Status.OnLine != -1)
					return true;

				if (Status.DevType == DeviceType.DEV_TYPE_PC_CALLER ||
					Status.DevType == DeviceType.DEV_TYPE_EMBEDED_CALLER)
					return true;
			}
			else if (Column == 1)
			{
				if (Node.ParentNode != null &&
					Node.ParentNode.SubItems[1].Text != null &&
					Node.ParentNode.SubItems[1].Text != "")
					return false;
				return true;
			}
			return false;
		}

		/// <summary>
		/// 刪除设备树形节点
		/// </summary>
		/// <param name="Node">单节点</param>
		/// <returns>是否成功</returns>
		protected override bool DeleteTreeNode(GTLTreeNode Node)
		{
			// Groups can be deleted only when they have no child nodes, and devices only when
			// offline (OnLine 0). The delete goes to the cache when DeviceTmp is set, otherwise to
			// the database, and its result is returned.
			if (Node == null || Node.Tag == null)
				return false;

			DeviceStatus Status = (DeviceStatus)Node.Tag;

			if (Status.DevType == DeviceType.DEV_TYPE_GROUP)
			{
				if (Node.Nodes.Count > 0)
					return false;
			}
			else
			{
				if (Status.OnLine != 0)
					return false;
			}

			if (DeviceTmp == null)
				return MysqlAccess.MySql.DB_DeleteDevice(Status);
			else
				return DeviceTmp.DeleteDevice(Status);
		}

		/// <summary>
		/// 设备节点check状态下各类型时控件状态
		/// </summary>
		/// <param name="Node">设备节点</param>
		/// <param name="Column">列表</param>
		protected override void ColumnIsChecked(GTLTreeNode Node, int Column)
		{
			// Prepares the inline editor for a cell. Only column 0 has one, tBoxName loaded with
			// the cell text; any other column returns without changing anything.
			DeviceStatus Status = (DeviceStatus)Node.Tag;
			Control EditCtrl = null;
			switch (Column)
			{
				case 0:
					tBoxName.Text = Node.SubItems[0].Text;
					EditCtrl = tBoxName;
					break;
				default:
					break;
			}
			if (EditCtrl == null)
				return;
			// The previously active editor pEditCtrl is hidden, so at most one is in use. The new
			// one is linked both ways, from the subitem's Tag and from the control's Tag back to
			// the node, and is left hidden here.
			if (pEditCtrl != null)
				pEditCtrl.Visible = false;
			pEditCtrl = EditCtrl;
			Node.SubItems[Column].Tag = EditCtrl;
			EditCtrl.Visible = false;
			EditCtrl.Tag = Node;
		}

		/// <summary>
		/// 更新设备列表，刷新sub信息
		/// </summary>
		protected override void RefreshView()
		{
			// Column setup runs first because in normal mode it reloads DevSetList, which
			// UpdateAcStatus reads while rows are rebuilt. BaseInfo is reloaded next for the air
			// mode descriptions.
			this.UpdateListViewColum();
			// 更新配置信息
			BaseInfo = MysqlAccess.MySql.DB_GetSysBaseInfo();
			// 更新信息
			if (TreeList.SelectedNodes.Count == 0)
				SelectedObject = null;
			else
				SelectedObject = TreeList.SelectedNodes[0].Tag;

			// Clearing the nodes drops the selection, so the tag captured above is restored
			// afterwards by SetSelectNode, matched through CompareNode. With a root group node
			// only its children are rebuilt and it is expanded; otherwise the whole list is
			// cleared and loaded from the top.
			if (RootGroupNode != null)
			{
				RootGroupNode.Nodes.Clear();
				UpdateNodeDisplay(RootGroupNode);
				InitTreeLoad(RootGroupNode);
				RootGroupNode.Expand();
			}
			else
			{
				TreeList.Nodes.Clear();
				InitTreeLoad(null);
			}
			// 累计UPDATE更新列表
			if (RootCallerNode != null)
				UpdateNodeDisplay(RootCallerNode);
			SetSelectNode(SelectedObject);
			// The counters walk TreeList.AllNodes, so they count only device rows currently
			// loaded.
			if (LBOnline != null)
				LBOnline.Text = GetOnlineDevices().ToString();
			if (LBOffline != null)
				LBOffline.Text = GetOfflineDevices().ToString();
		}


		/// <summary>
		/// 查询树形节点
		/// </summary>
		/// <param name="Node">单节点查询</param>
		/// <param name="Data">查询对象object</param>
		/// <returns>是否查询到对应节点</returns>
		protected override bool CompareNode(GTLTreeNode Node, object Data)
		{
			// Data must be a DeviceStatus. A group is matched by the id held in OnLine and only
			// against group rows; any other type is matched by DeviceID alone.
			if (Node == null || Node.Tag == null)
				return false;
			DeviceStatus Status = (DeviceStatus)Node.Tag;
			DeviceStatus StatusComp = (DeviceStatus)Data;
			if (StatusComp.DevType == DeviceType.DEV_TYPE_GROUP)
			{
				if (Status.DevType == DeviceType.DEV_TYPE_GROUP && Status.OnLine == StatusComp.OnLine)
					return true;
			}
			else
			{
				if (Status.DeviceID == StatusComp.DeviceID)
					return true;
			}
			return false;
		}

		/// <summary>
		/// 获取列表中控制器上线数量
		/// </summary>
		/// <returns>上线数量</returns>
		public int GetOnlineDevices()
		{
			// Counts tagged non-group nodes with a non-zero OnLine. GetOfflineDevices counts the
			// ones with OnLine 0, so together they add up to the loaded device rows.
			int OnlineDevices = 0;
			foreach (GTLTreeNode Node in TreeList.AllNodes)
			{
				// 过滤组节点

				DeviceStatus Status = (DeviceStatus)Node.Tag;
				if (Status != null && Status.DevType != DeviceType.DEV_TYPE_GROUP)
				{
					if (Status.OnLine != 0)
						++OnlineDevices;
				}
			}

			return OnlineDevices;
		}


		/// <summary>
		/// 获取列表中设备下线数
		/// </summary>
		/// <returns>下线数目</returns>
		public int GetOfflineDevices()
		{
			int OfflineDevices = 0;
			foreach (GTLTreeNode Node in TreeList.AllNodes)
			{
				// 过滤组节点
				DeviceStatus Status = (DeviceStatus)Node.Tag;
				if (Status != null && Status.DevType != DeviceType.DEV_TYPE_GROUP)
				{
					if (Status.OnLine == 0)
						++OfflineDevices;
				}
			}

			return OfflineDevices;
		}

		/// <summary>
		/// 外部设备显示设置列表
		/// </summary>
		ArrayList DevSetList = null;

		/// <summary>
		/// 修改配置窗口
		/// </summary>
		FrmModifyConfig frmModifyConfig = null;

		/// <summary>
		/// 更新列表列名字
		/// </summary>
		private void UpdateListViewColum()
		{
			// Only the normal layout has controller columns. All fourteen are hidden first, so a
			// controller removed from the settings disappears on the next refresh.
			if (_ListeMode != DevListViewType.Normal)
				return;
			GTLColumn col;
			// 更新界面数据
			for (int i = 2; i < 16; i++)
			{
				col = TreeList.Columns[9 + i - 2];
				col.Visible = false;
			}

			// The list is kept in DevSetList because UpdateAcStatus looks controllers up in it by
			// id.
			DevSetList = MysqlAccess.MySql.DB_GetDsplSeting();

			GTLColumn Column;

			foreach (PwrDsplSet DevSetStatus in DevSetList)
			{
				// Entries with an id outside 2 to 15, or with a Type of 2 or more, get no column.
				// For example, DevID 7 with Type 0 shows column 14 titled with its name.
				if (DevSetStatus.DevID < 2 || DevSetStatus.DevID >= 16 || DevSetStatus.Type >= 2)
					continue;
				Column = TreeList.Columns[9 + DevSetStatus.DevID - 2];
				Column.Text = DevSetStatus.Name;
				Column.Visible = true;
			}
		}

		#region interface


		#region CONTROL RESFRESH


		/// <summary>
		/// 刷新设备操作视图 
		/// </summary>
		/// <param name="Enable">不用的统一画面操作接口</param>
		public void ControlRefresh(bool Enable, DeviceStatus RootGroup)
		{
			// 得到树根
			RootGroupDev = RootGroup;
			// The root group is set before RefreshView so LoadNodeChildren starts from its id. The
			// Enable argument is not read.
			RefreshView();
		}

		/// <summary>
		/// 无参刷新设备操作视图
		/// </summary>
		public void ControlRefresh()
		{
			RefreshView();
			// This overload clears the copy source after refreshing, which disables paste; the
			// other overload keeps it.
			CopySrcDevice = null;
		}

		/// <summary>
		/// 列表全部节点展开
		/// </summary>
		/// <param name="Enable">展开与否Control控件 </param>
		public void TreeExpendAll(bool Enable)
		{
			// True expands every node of the list, and false collapses them.
			if (Enable)
				TreeList.ExpandAll();
			else
				TreeList.CollapseAll();
		}

		#endregion

		#region external interface

		/// <summary>
		/// 获取选中的设备
		/// </summary>
		/// <returns></returns>
		public DeviceStatus GetSelectedDevices()
		{
			// Only the first selected node counts, so with several rows selected the rest are
			// ignored. An untagged first node gives null.
			if (TreeList.SelectedNodes.Count == 0)
				return null;
			if (TreeList.SelectedNodes[0].Tag == null)
				return null;

			DeviceStatus Device = (DeviceStatus)TreeList.SelectedNodes[0].Tag;

			return Device;
		}

		/// <summary>
		/// 操作面板设备类型切换
		/// </summary>
		/// <param name="DevTpye">设备类型 </param>
		public void ChangeDeviceType(int DevTpye)
		{
			// LoadNodeChildren and UpdateItemStatus read the filter, so it applies from this
			// refresh on.
			FilterDevType = DevTpye;
			RefreshView();
		}

		/// <summary>
		/// Acts on the first selected row, and only when IsNodeEditable allows column 1 for it.
		/// </summary>
		public void ChangeBrdMode()
		{
			if (TreeList.SelectedNodes.Count == 0)
				return;
			GTLTreeNode Node = TreeList.SelectedNodes[0];
			if (IsNodeEditable(Node, 1))
			{
				ColumnIsChecked(Node, 1);
			}
		}

#endregion


		#endregion

		#region ContextMenu

		/// <summary>
		/// 根据树形列表状态决定菜单项是否有效
		/// </summary>
		protected override void EvaluateMenuItems()
		{
			// With a selection, the power and delete items are enabled, firmware only for an
			// online first row, and paste only after a copy. Without one, the power items depend
			// on a root group being set.
			if (TreeList.SelectedNodes.Count > 0)
			{
				MenuItemEnable.Enabled = true;
				MenuItemDisable.Enabled = true;
				MenuItemPowerOn.Enabled = true;
				MenuItemDevDelete.Enabled = true;
				DeviceStatus Status = (DeviceStatus)TreeList.SelectedNodes[0].Tag;
				if (Status == null || Status.OnLine == 0)
				{
					MenuItemFirmware.Enabled = false;
				}
				else
				{
					MenuItemFirmware.Enabled = true;
				}

				if (CopySrcDevice == null)
					MenuItemPaser.Enabled = false;
				else
					MenuItemPaser.Enabled = true;
			}
			else
			{
				MenuItemEnable.Enabled = RootGroupDev == null ? false : true;
				MenuItemDisable.Enabled = RootGroupDev == null ? false : true;
				MenuItemPowerOn.Enabled = RootGroupDev == null ? false : true;
				MenuItemDevDelete.Enabled = false;
				MenuItemFirmware.Enabled = false;
				MenuItemPaser.Enabled = false;
			}
			// Configuration, IP and copy need a tagged non-group first row.
			DeviceStatus Device = GetSelectedDevices();
			if (Device == null || Device.DevType == DeviceType.DEV_TYPE_GROUP)
			{
				MenuItemConfig.Enabled = false;
				MenuItemSetIp.Enabled = false;
				MenuItemCopy.Enabled = false;
			}
			else
			{
				MenuItemConfig.Enabled = true;
				MenuItemSetIp.Enabled = true;
				MenuItemCopy.Enabled = true;
			}

			// 根据是否选中一个教室，以及激活课表，在菜单中显示“课表管理”
			if (TreeList.SelectedNodes.Count == 1 && MysqlAccess.MySql.DB_GetTimeTableState() && MysqlAccess.MySql.DB_HaveIcMgrPri())
			{
				// This needs exactly one selected row, an active timetable and the matching
				// privilege, and both are read from the database on each evaluation.
				MenuItemCourse.Enabled = true;
			}
			else
			{
				MenuItemCourse.Enabled = false;
			}

			// 广播箱视图不需要开关机功能
			if (TreeList.SelectedNodes.Count == 1 && (TreeList.SelectedNodes[0].Tag as DeviceStatus) != null && ((TreeList.SelectedNodes[0].Tag as DeviceStatus).DevType == DeviceType.DEV_TYPE_BRD_CABINET))
			{
				// The item named MenuItemEnable is hidden when a single broadcast cabinet is
				// selected, and shown otherwise.
				MenuItemEnable.Visible = false;
			}else{
				MenuItemEnable.Visible = true;
			}
		}

		/// <summary>
		/// 新建分组菜单
		/// </summary>
		/// <param name="sender">新建分组菜单触发</param>
		/// <param name="e">空事件</param>
		public void MenuItemNewGroup_Click(object sender, EventArgs e)
		{
			// New groups need the tree display. With no selection a group is added only when there
			// is no root group node, and the caller root never takes children. AddNewNode in the
			// base class creates the node, and the group icon is set on the result.
			if (_DisplayMode == DevListDisplayType.List)
				return;
			if (TreeList.SelectedNodes.Count == 0)
			{
				if (RootGroupNode != null)
					return;
			}
			else if (TreeList.SelectedNodes[0] == RootCallerNode)
				return;
			GTLTreeNode Node = AddNewNode(Properties.Resources.DevGroup_New);
			if (Node != null)
				Node.SubItems[0].ImageIndex = DeviceImageIndexGroup;
		}


		/// <summary>
		/// 菜单删除
		/// </summary>
		/// <param name="sender">菜单删除触发</param>
		/// <param name="e">空事件</param>
		public void MenuItemDelete_Click(object sender, EventArgs e)
		{
			if (TreeList.SelectedNodes.Count == 0)
				return;

			// The removal loop skips both root nodes. Its exceptions are swallowed, so the wait
			// cursor is always set back afterwards.
			this.Cursor = Cursors.WaitCursor;
			try
			{
				foreach (GTLTreeNode Node in TreeList.SelectedNodes)
				{
					if (Node != RootGroupNode && Node != RootCallerNode)
					{
						RemoveTreeNode(Node);
					}
				}
			}
			catch { }
			this.Cursor = Cursors.Default;
		}


		/// <summary>
		/// 菜单标量对象ITem
		/// </summary>
		public ToolStripMenuItem MenuItemConfig;

		/// <summary>
		/// 菜单修改设备配置
		/// </summary>
		/// <param name="sender">鼠标右键点击修改配置触发</param>
		/// <param name="e">一个空</param>
		public void MenuItemConfig_Click(object sender, EventArgs e)
		{
			// Acts on the first selected row only. The configuration query is posted before the
			// modal dialog opens.
			if (TreeList.SelectedNodes.Count == 0)
				return;
			DeviceStatus Status;
			GTLTreeNode Node = TreeList.SelectedNodes[0];
			if (Node.Tag == null)
				return;
			Status = (DeviceStatus)Node.Tag;
			if (Status == null)
				return;
			// The form stays in frmModifyConfig while the dialog is open, so ProcessMsg can post
			// device updates to its window. The field is cleared when the dialog closes.
			frmModifyConfig = new FrmModifyConfig(Status.DeviceID);
			//查询设备配置信息
			MysqlAccess.MySql.DB_PostDevCtrlCmd(Status.DeviceID, Status.IpAddress, 55,0,0,0,null);
			frmModifyConfig.ShowDialog();
			frmModifyConfig = null;
			// After the dialog the device is read again and its node tag replaced, so the row
			// shows the stored settings. A null result keeps the old tag and raises no event.
			DeviceStatus NewStatus = MysqlAccess.MySql.DB_GetDeviceInfo(Status.DeviceID);
			if (NewStatus == null)
				return;
			Node.Tag = NewStatus;
			UpdateNodeDisplay(Node);
			DeviceChanged(Node, null);
		}

		/// <summary>
		/// 菜单设备开机
		/// </summary>
		public ToolStripMenuItem MenuItemEnable;

		/// <summary>
		/// 菜单设备开机配置入口
		/// </summary>
		/// <param name="sender">右键设备菜单控制开机配置</param>
		/// <param name="e">一个空</param>
		public void MenuItemEnable_Click(object sender, EventArgs e)
		{
			// Bit 0 of the user privilege gates this handler, which posts RQST_POWER_OFF. With no
			// selection it goes to the whole root group after confirmation; otherwise to each
			// selected group by id and each selected device by id and IP.
			if ((MysqlAccess.MySql.DB_GetUserPriviledge() & 1)==0)
			{
				MessageBox.Show(controll.Properties.Resources.Common_Unauthorized);
				return;
			}

			if (TreeList.SelectedNodes.Count == 0)
			{
				// 树根-全体设备
				if (RootGroupDev == null)
					return;
				if (DialogResult.Yes != MessageBox.Show(Properties.Resources.Tip_DevList_PowerOffCurrent,
						Properties.Resources.DevCtrl_PowerOff, MessageBoxButtons.YesNo))
					return;
				MysqlAccess.MySql.DB_PostGroupCtrlCmd(RootGroupDev.OnLine, Define.QUERY_POWER, Define.RQST_POWER_OFF, null);
			}
			else
			{
				if (DialogResult.Yes != MessageBox.Show(Properties.Resources.Tip_DevList_PowerOffSelected,
						Properties.Resources.DevCtrl_PowerOff, MessageBoxButtons.YesNo))
					return;
				foreach (GTLTreeNode Node in TreeList.SelectedNodes)
				{
					DeviceStatus Status = (DeviceStatus)Node.Tag;
					if (Status.DevType == DeviceType.DEV_TYPE_GROUP)
					{
						MysqlAccess.MySql.DB_PostGroupCtrlCmd(Status.OnLine, Define.QUERY_POWER, Define.RQST_POWER_OFF, null);
					}
					else
					{
						// A device with a selected ancestor is skipped, since that ancestor gets
						// its own command in this same loop.
						if (IsAncientSelected(Node))
							continue;
						MysqlAccess.MySql.DB_PostDevCtrlCmd(Status.DeviceID, Status.IpAddress, Define.QUERY_POWER,Define.RQST_POWER_OFF,0,0,null);
					}
				}
			}

		}

        public ToolStripMenuItem MenuItemDisable;
        /// <summary>
        /// Same privilege check, confirmation and targeting as the power handlers, but it posts the
        /// literal request value 2 under QUERY_POWER.
        /// </summary>
        public void MenuItemDisable_Click(object sender, EventArgs e)
        {
            if ((MysqlAccess.MySql.DB_GetUserPriviledge() & 1) == 0)
            {
                MessageBox.Show(controll.Properties.Resources.Common_Unauthorized);
                return;
            }

            if (TreeList.SelectedNodes.Count == 0)
            {
                // 树根-全体设备
                if (RootGroupDev == null)
                    return;
                if (DialogResult.Yes != MessageBox.Show(Properties.Resources.Tip_DevList_DisableCurrent,
                        Properties.Resources.DevCtrl_Disable, MessageBoxButtons.YesNo))
                    return;
                MysqlAccess.MySql.DB_PostGroupCtrlCmd(RootGroupDev.OnLine, Define.QUERY_POWER, 2, null);
            }
            else
            {
                if (DialogResult.Yes != MessageBox.Show(Properties.Resources.Tip_DevList_DisableSelected,
                        Properties.Resources.DevCtrl_Disable, MessageBoxButtons.YesNo))
                    return;
                foreach (GTLTreeNode Node in TreeList.SelectedNodes)
                {
                    DeviceStatus Status = (DeviceStatus)Node.Tag;
                    if (Status.DevType == DeviceType.DEV_TYPE_GROUP)
                    {
                        MysqlAccess.MySql.DB_PostGroupCtrlCmd(Status.OnLine, Define.QUERY_POWER, 2, null);
                    }
                    else
                    {
                        if (IsAncientSelected(Node))
                            continue;
                        MysqlAccess.MySql.DB_PostDevCtrlCmd(Status.DeviceID, Status.IpAddress, Define.QUERY_POWER,2,0,0,null);
                    }
                }
            }
        }

		/// <summary>
		/// Posts RQST_POWER_ON with the same privilege check and targeting as the other power
		/// handlers.
		/// </summary>
		private void MenuItemPowerOff_Click(object sender, EventArgs e)
		{
			if ((MysqlAccess.MySql.DB_GetUserPriviledge() & 1) == 0)
			{
				MessageBox.Show(controll.Properties.Resources.Common_Unauthorized);
				return;
			}

			if (TreeList.SelectedNodes.Count == 0)
			{
				// 树根-全体设备
				if (RootGroupDev == null)
					return;
				if (DialogResult.Yes != MessageBox.Show(Properties.Resources.Tip_DevList_PowerOnCurrent,
						Properties.Resources.Dev_Property_Status_PowerOff, MessageBoxButtons.YesNo))
					return;
				MysqlAccess.MySql.DB_PostGroupCtrlCmd(RootGroupDev.OnLine, Define.QUERY_POWER, Define.RQST_POWER_ON, null);
			}
			else
			{
				if (DialogResult.Yes != MessageBox.Show(Properties.Resources.Tip_DevList_PowerOnSelected,
						Properties.Resources.Dev_Property_Status_PowerOff, MessageBoxButtons.YesNo))
					return;
				foreach (GTLTreeNode Node in TreeList.SelectedNodes)
				{
					DeviceStatus Status = (DeviceStatus)Node.Tag;
					if (Status.DevType == DeviceType.DEV_TYPE_GROUP)
					{
						MysqlAccess.MySql.DB_PostGroupCtrlCmd(Status.OnLine, Define.QUERY_POWER, Define.RQST_POWER_ON, null);
					}
					else
					{
						if (IsAncientSelected(Node))
							continue;
						MysqlAccess.MySql.DB_PostDevCtrlCmd(Status.DeviceID, Status.IpAddress, Define.QUERY_POWER,Define.RQST_POWER_ON,0,0,null);
					}
				}
			}
		}

		/// <summary>
		/// 即时设置节点的IP地址，在线设备不修改IP地址
		/// </summary>
		/// <param name="sender">使用菜单选择IP设置触发</param>
		/// <param name="e">一个空</param>
		public ToolStripMenuItem MenuItemSetIp;

		/// <summary>
		/// Uses the first selected row. Only online, non-group devices get the IP dialog.
		/// </summary>
		public void MenuItemSetIp_Click(object sender, EventArgs e)
		{
			if (TreeList.SelectedNodes.Count == 0)
				return;
			DeviceStatus Status;
			GTLTreeNode Node = TreeList.SelectedNodes[0];
			if (Node.Tag == null)
				return;
			Status = (DeviceStatus)Node.Tag;
			if (Status.DevType == DeviceType.DEV_TYPE_GROUP || Status.OnLine == 0)
				return;
			FrmIPSet FrmIP = new FrmIPSet(Status.DeviceID, Status.IpAddress);
			FrmIP.ShowDialog();
		}

		/// <summary>
		/// 更新设备的列表,刷新菜单
		/// </summary>
		/// <param name="sender">刷新菜单触发</param>
		/// <param name="e">一个空</param>
		public void MenuItemRefresh_Click(object sender, EventArgs e)
		{
			// Both context menus' refresh items are wired to this handler.
			RefreshView();
		}

		/// <summary>
		/// 树形列表内容修改
		/// </summary>
		/// <param name="sender">修改树形列表组内容触发</param>
		/// <param name="e">一个空</param>
		public void MenuItemRename_Click(object sender, EventArgs e)
		{
			// The editor setup is wrapped in BeginUpdate and EndUpdate so the list repaints once.
			if (TreeList.SelectedNodes.Count == 0)
				return;
			GTLTreeNode Node = TreeList.SelectedNodes[0];
			if (IsNodeEditable(Node, 0))
			{
				TreeList.BeginUpdate();
				ColumnIsChecked(Node, 0);
				TreeList.EndUpdate();
			}
		}

		/// <summary>
		/// 菜单列表删除设备
		/// </summary>
		public ToolStripMenuItem MenuItemDevDelete;

		/// <summary>
		/// 删除所选离线设备
		/// </summary>
		/// <param name="sender">删除离线设备功能入口触发</param>
		/// <param name="e">一个空</param>
		public void MenuItemDevDelete_Click(object sender, EventArgs e)
		{
			// Only offline devices are removed. Groups, online devices and the root nodes in the
			// selection are passed over, and RemoveTreeNode in the base class performs the
			// removal.
			if (TreeList.SelectedNodes.Count == 0)
				return;
			foreach (GTLTreeNode Node in TreeList.SelectedNodes)
			{
				if (Node != RootGroupNode && Node != RootCallerNode)
				{
					DeviceStatus Status = (DeviceStatus)Node.Tag;
					if (Status.DevType == DeviceType.DEV_TYPE_GROUP)
						continue;
					if (Status.OnLine != 0)
						continue;
					RemoveTreeNode(Node);
				}
			}
		}

		/// <summary>
		/// 更新指定设备的在线状态、IP地址和设备组等信息
		/// </summary>
		/// <param name="DevID">设备ID</param>
		public void UpdateItemStatus(string DevID)
		{
			// 查询数据库,得到当前设备状态
			DeviceStatus Status = MysqlAccess.MySql.DB_GetDeviceInfo(DevID);
			// A device missing from the database is ignored. CallStatusChanged is raised for every
			// device found, before the type check, and an exception from its handlers is
			// swallowed.
			if (Status == null)
				return;
			// 通知电源状态更新，不需要UI更新成功
			try
			{
				CallStatusChanged(Status, null);
			}
			catch (Exception ex)
			{ ;; }
			// 不属别[解局|非解局],【广播箱|广播器】或【主机】,则直接返回,不用处理.
			if ((Status.DevType != DeviceType.DEV_TYPE_BRD_CABINET && Status.DevType != DeviceType.DEV_TYPE_BRD_DECODER && Status.DevType != DeviceType.DEV_TYPE_CENTRAL_BRD && Status.DevType != DeviceType.DEV_TYPE_CENTRAL_NON_BRD	))
				return;
			// 在主叫列表中,搜索对应设备
			GTLTreeNode Node = FindSpecialNode(null, Status);
			// 如果不存在,则创建
			if (Node == null)
			{
				// A device not yet in the list is added at the top level only when no root group
				// is shown and it passes the same FilterDevType rules as LoadNodeChildren.
				if (RootGroupDev != null)// 如果有根显示设备，则不加入一般列表 和默认显示总控机相同
					return;
				if (FilterDevType == 1)
				{
					if (!(Status.DevType == DeviceType.DEV_TYPE_CENTRAL_BRD ||
						Status.DevType == DeviceType.DEV_TYPE_CENTRAL_NON_BRD))
						return;
				}
				else if (FilterDevType == 2)
				{
					if (!(Status.DevType == DeviceType.DEV_TYPE_BRD_DECODER ||
						  Status.DevType == DeviceType.DEV_TYPE_BRD_CABINET))
						return;
				}
				// 节点
				Node = new GTLTreeNode();
				// One subitem per column is created before display, as in LoadNodeChildren.
				for (int i = 0; i < TreeList.Columns.Count; i++)
				{
					Node.SubItems.Add("");
				}
				Node.Tag = Status;
				TreeList.Nodes.Add(Node);
				UpdateNodeDisplay(Node);

				DeviceChanged(Node, null);
				return;
			}
			// 显示设备状态
			Node.Tag = Status;
			// An existing row gets the fresh status object as its tag and is redrawn.
			// DeviceChanged is then raised with the node as sender.
			UpdateNodeDisplay(Node);
			DeviceChanged(Node, null);
		}

		/// <summary>
		/// 根据服务组件查询的消息进行更新设备列表逻辑
		/// </summary>
		/// <param name="Message">服务组件消息</param>
		public void ProcessMsg(SrvMsg Message)
		{
			// 设备状态更新
			if (Message.MsgType != 3)
				return;
			// Only message type 3 is handled, and its CmdObjID is the device id passed to
			// UpdateItemStatus.
			UpdateItemStatus(Message.CmdObjID);
			if (frmModifyConfig != null)
			{
				// While the configuration dialog is open, message 1325 is posted to it with the id
				// as an unsigned wParam. A non-numeric id makes uint.Parse throw, and the post is
				// skipped.
				try
				{
					PostMessage(frmModifyConfig.Handle, 1325, uint.Parse(Message.CmdObjID), 0);
				}
				catch (Exception ex)
				{
					;;
				}
			}
		}

		/// <summary>
		/// Win32 PostMessage from User32, which queues the message for the window and returns
		/// without waiting.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "PostMessage")]
		private static extern int PostMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

		/// <summary>
		/// 是否有一个祖先被选择了
		/// </summary>
		/// <param name="Node">不判断这个。</param>
		/// <returns>是否有祖先选择了</returns>
		private bool IsAncientSelected(GTLTreeNode Node)
		{
			// Walks ParentNode links up to the top and stops at the first selected ancestor. The
			// node itself is not checked.
			GTLTreeNode TmpNode = Node;
			bool isParentSelected = false;
			while (TmpNode.ParentNode != null)
			{
				TmpNode = TmpNode.ParentNode;
				if (TmpNode.Selected == true)
				{
					isParentSelected = true;
					break;
				}
			}
			return isParentSelected;
		}

		/// <summary>
		/// 鼠标移动时关闭提示消息
		/// </summary>
		/// <param name="sender">TreeList鼠标移动触发</param>
		/// <param name="e">鼠标事件</param>
		private void TreeList_MouseMove(object sender, MouseEventArgs e)
		{
			// The tooltip's Tag holds the point where TreeList_MouseClick showed it. A missing
			// point, or any move away from that point, turns the tooltip off.
			if (!tTip_central.Active)
				return;
			if (tTip_central.Tag == null)
			{
				tTip_central.Active = false;
				tTip_central.Tag = null;
				return;
			}
			Point pt = (Point)tTip_central.Tag;
			if (e.X != pt.X || e.Y != pt.Y)
			{
				tTip_central.Active = false;
				tTip_central.Tag = null;
			}
		}

		/// <summary>
		/// 鼠标点击提示消息配置函数
		/// </summary>
		/// <param name="sender">忽略这个参数</param>
		/// <param name="e">鼠标点击事件触发</param>
		private void TreeList_MouseClick(object sender, MouseEventArgs e)
		{
			// Left clicks on device rows show a tooltip for the clicked cell. Group rows and
			// clicks outside a row show nothing.
			if (e.Button != MouseButtons.Left)
				return;
			GTLTreeNode Node = TreeList.GetNodeAt(e.X, e.Y);
			if (Node == null || Node.Tag == null)
				return;
			DeviceStatus Status = (DeviceStatus)Node.Tag;
			if (Status.DevType == DeviceType.DEV_TYPE_GROUP)
				return;
			// The loop finds the column whose client rectangle strictly contains the x position.
			// When none does, i ends at Columns.Count and matches no case below.
			int i = -1;
			for (i = 0; i < TreeList.Columns.Count; i++)
			{
				Rectangle SubRect = TreeList.GetSubItemClientRect(i, Node);
				if (e.X < SubRect.Right && e.X > SubRect.Left)
					break;
			}
			switch (i)
			{
				case 0:
					// 内容
					tTip_central.Active = true;
					tTip_central.SetToolTip(TreeList, Status.DeviceID);
					// Storing the click point lets TreeList_MouseMove close the tooltip once the
					// mouse leaves it.
					tTip_central.Tag = new Point(e.X, e.Y);
					break;
				// The IP tooltip appears only for online devices.
				case 3:
					if (Status.OnLine == 0)
						break;
					// 内容
					tTip_central.Active = true;
					tTip_central.SetToolTip(TreeList, Status.IpAddress);
					tTip_central.Tag = new Point(e.X, e.Y);
					break;
				case 7:
					//会话
					if (Status.ActualSessionID != 0)
					{
						// 内容
						tTip_central.Active = true;
						tTip_central.SetToolTip(TreeList, Status.SessionName);
						tTip_central.Tag = new Point(e.X, e.Y);
					}
					break;
			}
		}

		private void menuItemRfDevCtrl_Click(object sender, EventArgs e)
		{
			// Gated by privilege bit 16 (value 65536), not the bit 0 used by the power items.
			if ((MysqlAccess.MySql.DB_GetUserPriviledge() & 65536) == 0)
			{
				MessageBox.Show(controll.Properties.Resources.Common_Unauthorized);
				return;
			}

			byte[] pDevCmd = null;
			string DevID = null;
			// The dialog gets a device id only for a single selection, otherwise null. It is built
			// before the empty-selection check, which returns without showing it.
			if (TreeList.SelectedNodes.Count == 1)
			{
				DevID = (TreeList.SelectedNodes[0].Tag as DeviceStatus).DeviceID;
			}
			FrmRfDevCtrl RfDevCtrl = new FrmRfDevCtrl(DevID);

			if (TreeList.SelectedNodes.Count == 0)
				return;
			if (DialogResult.OK != RfDevCtrl.ShowDialog())
				return;

			// A null command from the dialog cancels. Otherwise the same bytes are stored for each
			// selected non-group device that has no selected ancestor.
			pDevCmd = RfDevCtrl.GetRfCtrlCmd();
			if (pDevCmd == null)
				return;

			DeviceStatus Status;
			foreach (GTLTreeNode Node in TreeList.SelectedNodes)
			{
				Status = (DeviceStatus)Node.Tag;
				// 过滤组节点
				if (Status.DevType != DeviceType.DEV_TYPE_GROUP)
				{
					if (IsAncientSelected(Node))
						continue;
					// 更新控制字
					MysqlAccess.MySql.DB_UpdateRfDevCtrlCmd(Status.DeviceID, pDevCmd);
				}
			}
			return;
		}


        private void MenuItemFirmware_Click(object sender, EventArgs e)
        {
			// Only a single selection opens the firmware dialog. Broadcast cabinets pass 163 to
			// FrmDeviceFw, and every other row passes 81.
			if (TreeList.SelectedNodes.Count != 1)
				return;
			GTLTreeNode Node = TreeList.SelectedNodes[0];
			DeviceStatus Status = (DeviceStatus)Node.Tag; 
			FrmDeviceFw DeviceFw;
			// 广播箱
			if (Status.DevType == DeviceType.DEV_TYPE_BRD_CABINET)
			{
				DeviceFw = new FrmDeviceFw(Status, 163);
			}
			else
			{
				DeviceFw = new FrmDeviceFw(Status, 81);
			}
			DeviceFw.ShowDialog();
        }

		private ToolStripMenuItem MenuItemFirmware;

		/// <summary>
		/// With exactly one tagged row, its log is shown. With none or several, the root group's
		/// log is shown, or the dialog gets null when no root group is set.
		/// </summary>
		private void MenuItemLogAll_Click(object sender, EventArgs e)
		{
			// 仅支持单选
			DeviceStatus Status;
			FrmDeviceLog DevLog;
			if (TreeList.SelectedNodes.Count == 1)
			{
				GTLTreeNode Node = TreeList.SelectedNodes[0];
				if (Node.Tag == null)
					return;
				Status = (DeviceStatus)Node.Tag;
				DevLog = new FrmDeviceLog(Status);
			}
			else if (RootGroupDev != null)
				DevLog = new FrmDeviceLog(RootGroupDev);
			else
				DevLog = new FrmDeviceLog(null);

			DevLog.ShowDialog();
		}


		/// <summary>
		/// 复刻菜单
		/// </summary>
		private ToolStripMenuItem MenuItemCopy;

		/// <summary>
		/// Stores a single selected non-group row as the paste source. Nothing is written to the
		/// database until paste.
		/// </summary>
		private void MenuItemCopy_Click(object sender, EventArgs e)
		{
			if (TreeList.SelectedNodes.Count != 1)
				return;
			GTLTreeNode Node = TreeList.SelectedNodes[0];
			DeviceStatus Status = (DeviceStatus)Node.Tag;
			if (Status.DevType == DeviceType.DEV_TYPE_GROUP)
				return;
			CopySrcDevice = Status;
		}


		/// <summary>
		/// 粘贴菜单
		/// </summary>
		private ToolStripMenuItem MenuItemPaser;
		private void MenuItemPaser_Click(object sender, EventArgs e)
		{
			// 默认部分复刻类型
			int nPaserOption = 1;
			DeviceStatus SrcStatus = null;
			// 不选中不复刻
			if (TreeList.SelectedNodes.Count == 0)
				return;
			SrcStatus = CopySrcDevice;
			if (SrcStatus == null)
				return;
			// 单选且源设备离线, 许可全部设置
			if (TreeList.SelectedNodes.Count == 1 && SrcStatus.OnLine == 0)
			{
				// The preset passed to FrmPaserOption is 1, or 15 (the low four option bits) when
				// one target is pasted from an offline source. The user's choice then replaces it.
				nPaserOption = 15;
			}

			FrmPaserOption FrmOption = new FrmPaserOption((uint)nPaserOption);
			if (FrmOption.ShowDialog() != DialogResult.OK)
				return;
			nPaserOption = (int)FrmOption.Option;
			// 由于复刻音量部件空默认为控制器切入时修改自动音量闭合，需要激活自动音量功能模块
			if (TreeList.SelectedNodes.Count == 1 && SrcStatus.OnLine == 0 && (nPaserOption & 15) == 15)
			{
				// In that same single-target offline case, choosing all four low bits adds bit 7:
				// 15 | 128 = 143.
				nPaserOption = 143;
			}

			byte SrcOption;
			DeviceStatus Status;
			foreach (GTLTreeNode Node in TreeList.SelectedNodes)
			{
				// The option is reset for each target before masking, so a bit cleared for one row
				// does not carry over. For example, 15 pasted onto a device of another type
				// becomes 15 & 251 = 11, which drops the bit of value 4; an option of just 4 would
				// become 0, and that row is skipped.
				SrcOption = (byte)nPaserOption;
				Status = (DeviceStatus)Node.Tag;
				// 过滤组节点
				if (Status.DevType != DeviceType.DEV_TYPE_GROUP)
				{
					// 如果是不同的控制器类型
					if (Status.DevType != SrcStatus.DevType)
					{
						// 不复刻控制信息
						SrcOption &= 251;
					}
					// 执行复刻
					if (SrcOption > 0)
					{
						// The copy is written in the database from source to target. After the
						// loop the copy source is cleared and the list refreshed once.
						MysqlAccess.MySql.DB_CopyDevice(SrcStatus.DeviceID, Status.DeviceID, SrcOption);
					}
				}
			}
			// 清空复刻缓存
			CopySrcDevice = null;
			// 刷新列表
			RefreshView();
		}

		private ToolStripMenuItem MenuItemPowerStatistic;

		private void MenuItemPowerStatistic_Click(object sender, EventArgs e)
		{
			int DevID;
			// Statistics cover the root group by its id, or id 0 when no root group is set.
			if (RootGroupDev != null)
				DevID = RootGroupDev.OnLine;
			else
				DevID = 0;
			FrmPwrStatistic FrmStatic = new FrmPwrStatistic(DevID);
			FrmStatic.ShowDialog();
		}

		private ToolStripMenuItem MenuItemExportDev;

		private void MenuItemExportDev_Click(object sender, EventArgs e)
		{
			// Writes a comma-separated file to the path chosen in openSrcFile, which accepts new
			// file names because CheckFileExists is false.
			if (TreeList.Nodes.Count <= 0)
				return;
			if (openSrcFile.ShowDialog() != DialogResult.OK)
				return;
			string PathName = openSrcFile.FileName;
			// The file is overwritten, not appended, and written with Encoding.Default.
			System.IO.StreamWriter sw = new System.IO.StreamWriter(PathName, false, System.Text.Encoding.Default);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The header holds the id label, the name and location column titles and the IP label,
			// each followed by a comma. Data rows below have no trailing comma.
			sb.Append(controll.Properties.Resources.Dev_Property_DevID).Append(",");
			sb.Append(TreeList.Columns[0].Text).Append(",");
			sb.Append(TreeList.Columns[2].Text).Append(",");
			sb.Append(controll.Properties.Resources.Common_IpAddr).Append(",");
			sw.WriteLine(sb.ToString());
			DeviceStatus DevStatus;
			// Only TreeList.Nodes, the top-level rows, are walked, and group rows among them are
			// skipped.
			foreach (GTLTreeNode Node in TreeList.Nodes)
			{
				DevStatus = (DeviceStatus)Node.Tag;
				if (DevStatus.DevType == DeviceType.DEV_TYPE_GROUP)
					continue;
				sb = new System.Text.StringBuilder();
				sb.Append(DevStatus.DeviceID).Append(",");
				sb.Append(DevStatus.DeviceName).Append(",");
				sb.Append(DevStatus.Remark).Append(",");
				sb.Append(DevStatus.IpAddress);
				sw.WriteLine(sb.ToString());
			}
			sw.Flush();
			sw.Close();
		}

		private ToolStripMenuItem MenuItemCourse;


		/// <summary>
		/// The full device list for parent 0 is passed along with the selected device's index in
		/// it, found by DeviceID. A device absent from that list opens nothing.
		/// </summary>
		private void menuItemCourse_Click(object sender, EventArgs e)
		{
			if (TreeList.SelectedNodes.Count != 1)
				return;
			GTLTreeNode Node = TreeList.SelectedNodes[0] ;
			if (Node.Tag == null)
				return;
			DeviceStatus Status = (DeviceStatus)Node.Tag;
			ArrayList DevAllList = MysqlAccess.MySql.DB_GetDevList(0, false);
			int i = 0;
			foreach (DeviceStatus DevStatus in DevAllList)
			{
				if (Status.DeviceID == DevStatus.DeviceID)
				{
					FrmTimetableEdit TimetableEdit = new FrmTimetableEdit(FrmTimetableEdit.DisplayMode.E_Classroom, DevAllList, i);
					TimetableEdit.ShowDialog();
					return;
				}
				i++;
			}
		}

		private ToolStripMenuItem MenuItemCams;


		/// <summary>
		/// Collects selected rows whose tag is a DeviceStatus with a device id, and opens the video
		/// dialog only when at least one is found.
		/// </summary>
		private void menuItemCams_Click(object sender, EventArgs e)
		{
			ArrayList DevStatusList = new ArrayList();
			DeviceStatus Status;

			foreach (GTLTreeNode Node in TreeList.SelectedNodes)
			{
				Status = Node.Tag as DeviceStatus;
				if (Status != null && Status.DeviceID != null)
				{
					DevStatusList.Add(Status);
				}
			}
			if (DevStatusList.Count == 0)
				return;

			DevLivesVideo LiveVideo = new DevLivesVideo(DevStatusList);

			LiveVideo.ShowDialog();
			
		}

		#endregion

		private ToolStripMenuItem MenuItemPowerOn;
		/// <summary>
		/// After the privilege check and confirmation, posts RQST_POWER_ON to the same targets as
		/// MenuItemEnable_Click. These are the root group when nothing is selected, selected groups
		/// by id, and selected devices by id and IP unless an ancestor is selected.
		/// </summary>
		public void MenuItemPowerOn_Click(object sender, EventArgs e)
		{
			if ((MysqlAccess.MySql.DB_GetUserPriviledge() & 1) == 0)
			{
				MessageBox.Show(controll.Properties.Resources.Common_Unauthorized);
				return;
			}

			if (TreeList.SelectedNodes.Count == 0)
			{
				// 树根-全体设备
				if (RootGroupDev == null)
					return;
				if (DialogResult.Yes != MessageBox.Show(Properties.Resources.Tip_DevList_PowerOnCurrent,
						Properties.Resources.DevCtrl_PowerOn, MessageBoxButtons.YesNo))
					return;
				MysqlAccess.MySql.DB_PostGroupCtrlCmd(RootGroupDev.OnLine, Define.QUERY_POWER, Define.RQST_POWER_ON, null);
			}
			else
			{
				if (DialogResult.Yes != MessageBox.Show(Properties.Resources.Tip_DevList_PowerOnSelected,
						Properties.Resources.DevCtrl_PowerOn, MessageBoxButtons.YesNo))
					return;
				foreach (GTLTreeNode Node in TreeList.SelectedNodes)
				{
					DeviceStatus Status = (DeviceStatus)Node.Tag;
					if (Status.DevType == DeviceType.DEV_TYPE_GROUP)
					{
						MysqlAccess.MySql.DB_PostGroupCtrlCmd(Status.OnLine, Define.QUERY_POWER, Define.RQST_POWER_ON, null);
					}
					else
					{
						if (IsAncientSelected(Node))
							continue;
						MysqlAccess.MySql.DB_PostDevCtrlCmd(Status.DeviceID, Status.IpAddress, Define.QUERY_POWER, Define.RQST_POWER_ON, 0, 0, null);
					}
				}
			}

		}

		#region 组件设计器生成的代码

		private System.ComponentModel.IContainer components;
		private ContextMenuStrip MenuDevCtrl;
		private ToolStripSeparator toolStripSeparator2;
		private ToolTip tTip_central;
		private ToolStripMenuItem MenuItemNewGroup;
		private ToolStripMenuItem MenuItemDelete;
		private ToolStripMenuItem MenuItemRename;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem MenuItemRefresh;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem MenuItemRefresh1;
		private ImageList DeviceImages;
		private ToolStripSeparator toolStripSeparator4;
		public ContextMenuStrip MenuGroupCtrl;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem menuItemRfDevCtrl;
		private ToolStripMenuItem MenuItemLogAll;
		private OpenFileDialog openSrcFile;

		/// <summary>
		/// 清理所有正在使用的资源
		/// </summary>
		/// <param name="disposing">是否释放托管资源</param>
		protected override void Dispose(bool disposing)
		{
			// Disposing components releases the context menus, tooltip and image list that
			// InitializeComponent created with it.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the two context menus, the tooltip, the image list and the file dialog, and wires
		/// their handlers. The order of the DeviceImages entries must match the image index
		/// constants at the top of the class. The TreeList mouse handlers drive the cell tooltips.
		/// MenuGroupCtrl is created here but not attached to the list; InitTreeListViewType
		/// attaches MenuDevCtrl in normal mode.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceListView));
			this.MenuDevCtrl = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemSetIp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemPowerOn = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemEnable = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDisable = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemRfDevCtrl = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemPaser = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDevDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemLogAll = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemPowerStatistic = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemFirmware = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemExportDev = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemCourse = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemCams = new System.Windows.Forms.ToolStripMenuItem();
			this.tTip_central = new System.Windows.Forms.ToolTip(this.components);
			this.MenuGroupCtrl = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.MenuItemNewGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemRefresh1 = new System.Windows.Forms.ToolStripMenuItem();
			this.DeviceImages = new System.Windows.Forms.ImageList(this.components);
			this.openSrcFile = new System.Windows.Forms.OpenFileDialog();
			this.MenuDevCtrl.SuspendLayout();
			this.MenuGroupCtrl.SuspendLayout();
			this.SuspendLayout();
			// 
			// TreeList
			// 
			this.TreeList.HoverEvents = true;
			this.TreeList.ImageList = this.DeviceImages;
			this.TreeList.ItemHeight = 20;
			this.TreeList.Size = new System.Drawing.Size(442, 406);
			this.TreeList.TabIndex = 10;
			this.TreeList.UnfocusedSelectionColor = System.Drawing.Color.LightGray;
			this.TreeList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TreeList_MouseClick);
			this.TreeList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TreeList_MouseMove);
			// 
			// tBoxName
			// 
			this.tBoxName.Location = new System.Drawing.Point(104, 342);
			// 
			// cBoxBrdMode
			// 
			this.cBoxBrdMode.Location = new System.Drawing.Point(257, 343);
			// 
			// MenuDevCtrl
			// 
			this.MenuDevCtrl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MenuItemConfig,
			this.MenuItemSetIp,
			this.toolStripSeparator2,
			this.MenuItemPowerOn,
			this.MenuItemEnable,
			this.MenuItemDisable,
			this.menuItemRfDevCtrl,
			this.toolStripSeparator1,
			this.MenuItemRefresh,
			this.toolStripSeparator5,
			this.MenuItemCopy,
			this.MenuItemPaser,
			this.MenuItemDevDelete,
			this.toolStripSeparator4,
			this.MenuItemLogAll,
			this.MenuItemPowerStatistic,
			this.MenuItemFirmware,
			this.MenuItemExportDev,
			this.MenuItemCams,
			this.MenuItemCourse});
			this.MenuDevCtrl.Name = "contextMenuStrip1";
			this.MenuDevCtrl.Size = new System.Drawing.Size(154, 380);
			// 
			// MenuItemConfig
			// 
			this.MenuItemConfig.Name = "MenuItemConfig";
			this.MenuItemConfig.Size = new System.Drawing.Size(153, 22);
			this.MenuItemConfig.Text = controll.Properties.Resources.DevCtrl_ModifyConfig;
			this.MenuItemConfig.Click += new System.EventHandler(this.MenuItemConfig_Click);
			// 
			// MenuItemSetIp
			// 
			this.MenuItemSetIp.Name = "MenuItemSetIp";
			this.MenuItemSetIp.Size = new System.Drawing.Size(153, 22);
			this.MenuItemSetIp.Text = controll.Properties.Resources.DevCtrl_SetIpAddr;
			this.MenuItemSetIp.Click += new System.EventHandler(this.MenuItemSetIp_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
			// 
			// MenuItemPowerOn
			// 
			this.MenuItemPowerOn.Name = "MenuItemPowerOn";
			this.MenuItemPowerOn.Size = new System.Drawing.Size(153, 22);
			this.MenuItemPowerOn.Text = controll.Properties.Resources.DevCtrl_PowerOn;
			this.MenuItemPowerOn.Click += new System.EventHandler(this.MenuItemPowerOn_Click);
			// 
			// MenuItemEnable
			// 
			this.MenuItemEnable.Name = "MenuItemEnable";
			this.MenuItemEnable.Size = new System.Drawing.Size(153, 22);
			this.MenuItemEnable.Text = controll.Properties.Resources.DevCtrl_PowerOff;
			this.MenuItemEnable.Click += new System.EventHandler(this.MenuItemEnable_Click);
			// 
			// MenuItemDisable
			// 
			this.MenuItemDisable.Name = "MenuItemDisable";
			this.MenuItemDisable.Size = new System.Drawing.Size(153, 22);
			this.MenuItemDisable.Text = controll.Properties.Resources.DevCtrl_Disable;
			this.MenuItemDisable.Click += new System.EventHandler(this.MenuItemDisable_Click);
			// 
			// menuItemRfDevCtrl
			// 
			this.menuItemRfDevCtrl.Name = "menuItemRfDevCtrl";
			this.menuItemRfDevCtrl.Size = new System.Drawing.Size(153, 22);
			this.menuItemRfDevCtrl.Text = controll.Properties.Resources.DevCtrl_ExtPwrCtrl;
			this.menuItemRfDevCtrl.Click += new System.EventHandler(this.menuItemRfDevCtrl_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
			// 
			// MenuItemRefresh
			// 
			this.MenuItemRefresh.Name = "MenuItemRefresh";
			this.MenuItemRefresh.Size = new System.Drawing.Size(153, 22);
			this.MenuItemRefresh.Text = controll.Properties.Resources.Common_Refresh;
			this.MenuItemRefresh.Click += new System.EventHandler(this.MenuItemRefresh_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(150, 6);
			// 
			// MenuItemCopy
			// 
			this.MenuItemCopy.Name = "MenuItemCopy";
			this.MenuItemCopy.Size = new System.Drawing.Size(153, 22);
			this.MenuItemCopy.Text = controll.Properties.Resources.Common_Copy;
			this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
			// 
			// MenuItemPaser
			// 
			this.MenuItemPaser.Name = "MenuItemPaser";
			this.MenuItemPaser.Size = new System.Drawing.Size(153, 22);
			this.MenuItemPaser.Text = controll.Properties.Resources.Common_Paste;
			this.MenuItemPaser.Click += new System.EventHandler(this.MenuItemPaser_Click);
			// 
			// MenuItemDevDelete
			// 
			this.MenuItemDevDelete.Name = "MenuItemDevDelete";
			this.MenuItemDevDelete.Size = new System.Drawing.Size(153, 22);
			this.MenuItemDevDelete.Text = controll.Properties.Resources.Common_Delete;
			this.MenuItemDevDelete.Click += new System.EventHandler(this.MenuItemDevDelete_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(150, 6);
			// 
			// MenuItemLogAll
			// 
			this.MenuItemLogAll.Name = "MenuItemLogAll";
			this.MenuItemLogAll.Size = new System.Drawing.Size(153, 22);
			this.MenuItemLogAll.Text = controll.Properties.Resources.DevCtrl_AllLogs;
			this.MenuItemLogAll.Click += new System.EventHandler(this.MenuItemLogAll_Click);
			// 
			// MenuItemPowerStatistic
			// 
			this.MenuItemPowerStatistic.Name = "MenuItemPowerStatistic";
			this.MenuItemPowerStatistic.Size = new System.Drawing.Size(153, 22);
			this.MenuItemPowerStatistic.Text = controll.Properties.Resources.DevCtrl_PowerConsume;
			this.MenuItemPowerStatistic.Click += new System.EventHandler(this.MenuItemPowerStatistic_Click);
			// 
			// MenuItemFirmware
			// 
			this.MenuItemFirmware.Name = "MenuItemFirmware";
			this.MenuItemFirmware.Size = new System.Drawing.Size(153, 22);
			this.MenuItemFirmware.Text = controll.Properties.Resources.DevCtrl_Firmware;
			this.MenuItemFirmware.Click += new System.EventHandler(this.MenuItemFirmware_Click);
			// 
			// MenuItemExportDev
			// 
			this.MenuItemExportDev.Name = "MenuItemExportDev";
			this.MenuItemExportDev.Size = new System.Drawing.Size(153, 22);
			this.MenuItemExportDev.Text = controll.Properties.Resources.DevCtrl_Export;
			this.MenuItemExportDev.Click += new System.EventHandler(this.MenuItemExportDev_Click);
			// 
			// MenuItemCourse
			// 
			this.MenuItemCourse.Name = "MenuItemCourse";
			this.MenuItemCourse.Size = new System.Drawing.Size(153, 22);
			this.MenuItemCourse.Text = "¿Î±í¹ÜÀí";
			this.MenuItemCourse.Click += new System.EventHandler(this.menuItemCourse_Click);
			// 
			// MenuItemCams
			// 
			this.MenuItemCams.Name = "MenuItemCams";
			this.MenuItemCams.Size = new System.Drawing.Size(153, 22);
			this.MenuItemCams.Text = "¼à¿ØÇ½";
			this.MenuItemCams.Click += new System.EventHandler(this.menuItemCams_Click);
			// 
			// tTip_central
			// 
			this.tTip_central.AutomaticDelay = 10;
			this.tTip_central.AutoPopDelay = 0;
			this.tTip_central.InitialDelay = 1;
			this.tTip_central.ReshowDelay = 10;
			this.tTip_central.UseAnimation = false;
			this.tTip_central.UseFading = false;
			// 
			// MenuGroupCtrl
			// 
			this.MenuGroupCtrl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MenuItemNewGroup,
			this.MenuItemDelete,
			this.MenuItemRename,
			this.toolStripSeparator3,
			this.MenuItemRefresh1});
			this.MenuGroupCtrl.Name = "MenuGroupCtrl";
			this.MenuGroupCtrl.Size = new System.Drawing.Size(125, 98);
			// 
			// MenuItemNewGroup
			// 
			this.MenuItemNewGroup.Name = "MenuItemNewGroup";
			this.MenuItemNewGroup.Size = new System.Drawing.Size(124, 22);
			this.MenuItemNewGroup.Text = controll.Properties.Resources.DevGroup_New;
			this.MenuItemNewGroup.Click += new System.EventHandler(this.MenuItemNewGroup_Click);
			// 
			// MenuItemDelete
			// 
			this.MenuItemDelete.Name = "MenuItemDelete";
			this.MenuItemDelete.Size = new System.Drawing.Size(124, 22);
			this.MenuItemDelete.Text = controll.Properties.Resources.DevGroup_Del;
			this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
			// 
			// MenuItemRename
			// 
			this.MenuItemRename.Name = "MenuItemRename";
			this.MenuItemRename.Size = new System.Drawing.Size(124, 22);
			this.MenuItemRename.Text = controll.Properties.Resources.Common_Rename;
			this.MenuItemRename.Click += new System.EventHandler(this.MenuItemRename_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(121, 6);
			// 
			// MenuItemRefresh1
			// 
			this.MenuItemRefresh1.Name = "MenuItemRefresh1";
			this.MenuItemRefresh1.Size = new System.Drawing.Size(124, 22);
			this.MenuItemRefresh1.Text = controll.Properties.Resources.Common_Refresh;
			this.MenuItemRefresh1.Click += new System.EventHandler(this.MenuItemRefresh_Click);
			// 
			// DeviceImages
			// 
			this.DeviceImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("DeviceImages.ImageStream")));
			this.DeviceImages.TransparentColor = System.Drawing.Color.Transparent;
			this.DeviceImages.Images.SetKeyName(0, "group.png");
			this.DeviceImages.Images.SetKeyName(1, "device.png");
			this.DeviceImages.Images.SetKeyName(2, "brdnode.png");
			this.DeviceImages.Images.SetKeyName(3, "caller.png");
			this.DeviceImages.Images.SetKeyName(4, "online.png");
			this.DeviceImages.Images.SetKeyName(5, "offline.png");
			this.DeviceImages.Images.SetKeyName(6, "PowerOn.png");
			this.DeviceImages.Images.SetKeyName(7, "PowerOff.png");
			this.DeviceImages.Images.SetKeyName(8, "OnwithFault.png");
			this.DeviceImages.Images.SetKeyName(9, "OffWithFault.png");
			this.DeviceImages.Images.SetKeyName(10, "PowerOning.png");
			this.DeviceImages.Images.SetKeyName(11, "PowerOffing.png");
			this.DeviceImages.Images.SetKeyName(12, "iconNoSes.png");
			this.DeviceImages.Images.SetKeyName(13, "iconHasSes.png");
			this.DeviceImages.Images.SetKeyName(14, "iconBrdBan.png");
			this.DeviceImages.Images.SetKeyName(15, "Closed.png");
			this.DeviceImages.Images.SetKeyName(16, "Opened.png");
			this.DeviceImages.Images.SetKeyName(17, "icon.png");
			this.DeviceImages.Images.SetKeyName(18, "caller_devs.gif");
			this.DeviceImages.Images.SetKeyName(19, "lock.png");
			this.DeviceImages.Images.SetKeyName(20, "cancel_red.png");
			this.DeviceImages.Images.SetKeyName(21, "email_add.png");
			this.DeviceImages.Images.SetKeyName(22, "email_delete.png");
			this.DeviceImages.Images.SetKeyName(23, "fileclose.png");
			this.DeviceImages.Images.SetKeyName(24, "clock_red.png");
			this.DeviceImages.Images.SetKeyName(25, "text.png");
			this.DeviceImages.Images.SetKeyName(26, "split_second_timing.png");
			this.DeviceImages.Images.SetKeyName(27, "ledgreen.png");
			this.DeviceImages.Images.SetKeyName(28, "ledgrey.png");
			// 
			// openSrcFile
			// 
			this.openSrcFile.CheckFileExists = false;
			this.openSrcFile.DefaultExt = "xlsx";
			this.openSrcFile.Filter = "(csv)*.csv|*.csv";
			this.openSrcFile.Title = controll.Properties.Resources.Common_SelectFile;
			// 
			// DeviceListView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(185)))), ((int)(((byte)(223)))));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "DeviceListView";
			this.Size = new System.Drawing.Size(444, 408);
			this.Controls.SetChildIndex(this.TreeList, 0);
			this.Controls.SetChildIndex(this.cBoxBrdMode, 0);
			this.Controls.SetChildIndex(this.tBoxName, 0);
			this.MenuDevCtrl.ResumeLayout(false);
			this.MenuGroupCtrl.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
