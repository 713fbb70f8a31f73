/*
 * Drives a firmware upgrade window for a device and its sub-devices. On load a DevConnect queries
 * the online sub-devices, which are listed with their current version; once a package file passes
 * CheckUpgradeFile, each row also shows the matching firmware version. DevConnect reports progress
 * through MessageSend events, and OnDevConnMsg marshals them onto the UI thread into Message, a
 * state switch that updates labels, buttons and the progress bar. DevConn, RfDevId and
 * ConnectedItem are shared state, and the Idle case of Message clears all three. One-key upgrade
 * walks the checked rows from last to first, and AutoDownloadState chains connect, download,
 * disconnect and the next row across successive Message calls.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;

namespace controll
{
    /// <summary>
    /// 固件升级窗口
    /// </summary>
    public partial class FrmDeviceFw : Form
    {
        #region 枚举/常量/成员

        //升级流程状态机
        private const int AutoDownloadState_Idle        = 0;
        /// <summary>
        /// AutoDownloadState values for the one-key chain. BtnUpGradeAll_Click or the Idle case
        /// sets Connecting; the Connected case moves to DownLoading or Disconnecting; DownComplete
        /// moves to Disconnecting; Idle either restarts Connecting on the next row or falls back to
        /// Idle. WaitRsp is checked in the Connected case but is not assigned in this class.
        /// </summary>
        private const int AutoDownloadState_Connecting  = 1;
        private const int AutoDownloadState_DownLoading = 2;
        private const int AutoDownloadState_WaitRsp     = 3;
        private const int AutoDownloadState_Disconnecting= 4;

        //主机固件类型
        public const byte Fw_Type_Host_NC    = 81;
        /// <summary>
        /// Host firmware types; the constructor defaults to Fw_Type_Host_NC. FindMatchedFirmware
        /// uses the chosen value as the FwType to match for the host row (SubDevID 254) when the
        /// system checkbox is not checked.
        /// </summary>
        public const byte Fw_Type_Host_BC01  = 163;
        public const byte Fw_Type_Host_BW801 = 162;

        /// <summary>
        /// Passed to every DevConnect created here; its DeviceName is shown in LbDevName.
        /// </summary>
        private DeviceStatus Device; //设备对象
        /// <summary>
        /// Sub-device ID that the current or next DevConnect targets. It is 255 at start and after
        /// each Idle message. BtnConnect_Click sets 254, 0 or a DevSetList DevID, and
        /// UpgradeDevItem sets it from the row tag. The Connected case and UpdateSubDevVer find the
        /// current row by comparing each tag's SubDevID with it.
        /// </summary>
        private byte RfDevId = 255;//射频设备设备ID
        /// <summary>
        /// Row of the connected sub-device. It is set in the Connected case or by UpdateSubDevVer,
        /// read by DownComplete and by the Idle next-row search, and cleared at the end of the Idle
        /// case.
        /// </summary>
        private ListViewItem ConnectedItem;
        /// <summary>
        /// Descriptors parsed from the last accepted package. While it is null, FindMatchedFirmware
        /// returns null for every row.
        /// </summary>
        private ArrayList FileDescList;
        private int  AutoDownloadState;
        /// <summary>
        /// PwrDsplSet records loaded from the database in Load. They are used to name sub-devices,
        /// fill the ID combo and choose debug buttons by Type. The ID combo lists them in the same
        /// order, so BtnConnect_Click can use the combo index as a list index.
        /// </summary>
        private ArrayList DevSetList;
        private byte Host_Fw_Type;
        /// <summary>
        /// The current connection; null means not connected. Button handlers check this before
        /// acting, and BtnUpGradeAll_Click will not start while it is set.
        /// </summary>
        private DevConnect DevConn;

        /// <summary>
        /// Has the same signature as Message, so OnDevConnMsg can hand Message to Control.Invoke.
        /// </summary>
        public delegate void MessageHandler(MessageEventArgs e);
        #endregion

        #region 自定义函数
        /// <summary>
        /// 界面本地化函数
        /// </summary>
        private  void Localize()
        {
            // The item order here fixes the index mapping used by cBoxDevType_SelectedIndexChanged
            // and BtnConnect_Click: 0 is host, 1 is panel, 2 is RF device.
            cBoxDevType.Items.AddRange(new object[] { controll.Properties.Resources.DevType_Host, controll.Properties.Resources.DevType_Panel, controll.Properties.Resources.DevType_RfDev});
            LbDevType.Text  = controll.Properties.Resources.DevType;
            BtnConnect.Text = controll.Properties.Resources.FrmDeviceFw_Connect;
            lBDevID.Text    = controll.Properties.Resources.Dev_Property_DevID;
            cBoxCfg.Text    = controll.Properties.Resources.FrmDeviceFw_Config;
            lBFile.Text     = controll.Properties.Resources.Common_File;
            BtnUpGradeAll.Text= controll.Properties.Resources.FrmDeviceFw_OnkeyUpgrade;
            bTnDownLoad.Text= controll.Properties.Resources.FrmDeviceFw_Upgrade;
            gBoxCurrentDev.Text = controll.Properties.Resources.FrmDeviceFw_Current_Dev;
            LBDebug.Text    = controll.Properties.Resources.FrmDeviceFw_Controller_test;
            LBIrdaCmd.Text  = controll.Properties.Resources.FrmDeviceFw_Irad_Instruct;
            // Five IR command entries. The selected index is sent as the command byte by
            // StartIrdaStudy and StartIrdaSend, and Load overwrites items 1 to 4 by position, so
            // the order and count must stay.
            cBoxIrdaCmd.Items.AddRange(new object[] { controll.Properties.Resources.Dev_Property_RfDev_Close, controll.Properties.Resources.Dev_Property_RfDev_Mode1, controll.Properties.Resources.Dev_Property_RfDev_Mode2,
                           controll.Properties.Resources.Dev_Property_RfDev_Mode3, controll.Properties.Resources.Dev_Property_RfDev_LocalCtrl });

            cBoxSystem.Text = controll.Properties.Resources.FrmDeviceFw_Upgrade_Kernel;
            BtnPowerOff.Text = controll.Properties.Resources.FrmDeviceFw_Pwr_Off;
            BtnPwrOn.Text    = controll.Properties.Resources.FrmDeviceFw_Pwr_On;
            BtnImport.Text   = controll.Properties.Resources.FrmDeviceFw_Import;
            BtnExport.Text   = controll.Properties.Resources.FrmDeviceFw_ExPort;
            BtnSend.Text     = controll.Properties.Resources.FrmDeviceFw_Send;
            BtnStudy.Text    = controll.Properties.Resources.FrmDeviceFw_Study;
            lBState.Text     = controll.Properties.Resources.FrmDeviceFw_DisConnected;
            gBoxDev.Text     = controll.Properties.Resources.FrmDeviceFw_DevList;
            Col1.Text        = controll.Properties.Resources.FrmDeviceFw_DevName;
            Col.Text         = controll.Properties.Resources.FrmDeviceFw_Version;
            Col2.Text        = controll.Properties.Resources.FrmDeviceFw_Avaliable_Ver;
            this.Text        = controll.Properties.Resources.DevCtrl_Firmware;
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="DevStatus">设备对象，包含连接方式、设备ID(TCP/IP)</param>
        /// <param name="fwtpye">主机固件类型</param>

        public  FrmDeviceFw(DeviceStatus DevStatus, byte fwtpye = Fw_Type_Host_NC)
        {
            // InitializeComponent must run before Localize, because Localize writes into the
            // controls it creates.
            Device = DevStatus;
            Host_Fw_Type = fwtpye;
            InitializeComponent();
            Localize();
        }

        /// <summary>
        /// Runs on the UI thread through OnDevConnMsg. The meaning of e.Progress depends on
        /// e.State: a percentage while connecting, querying, downloading or transferring config; a
        /// version word in Connected; a result code in DownComplete, where 0 means success.
        /// </summary>
        public void Message(MessageEventArgs e)
        {
            byte subDevId=0;

            DevConnState State = e.State;
            switch (State)
            {
                case DevConnState.State_Connecting:
                    lBState.Text = controll.Properties.Resources.FrmDeviceFw_Connecting;
                    // Progress is shown on the bar's default 0 to 100 range, since the designer
                    // sets no Maximum.
                    pBDownload.Value = (int)e.Progress;
                    break;

                case DevConnState.State_Connected:
                    //更新当前设备版本
                    if (e.Progress != 0)
                    {
                        // A non-zero Progress is the connected device's version word.
                        // UpdateSubDevVer refreshes or creates the row for RfDevId and sets
                        // ConnectedItem.
                        UpdateSubDevVer(e.AppType, e.Progress);
                    }
                    else
                    {
                        // With no version, the existing row whose tag SubDevID equals RfDevId
                        // becomes ConnectedItem. The cast relies on every row's Tag being a
                        // DevOnlineState, as AddSubDev sets it.
                        foreach (ListViewItem OneItem in DeviceList.Items)
                        {
                            if (((DevOnlineState)OneItem.Tag).SubDevID == RfDevId)
                            {
                                ConnectedItem = OneItem;
                                break;
                            }
                        }
                    }
                    //当前设备信息
                    DevOnlineState SubDev = (DevOnlineState)ConnectedItem.Tag;
                    // Shows the connected state, allows manual upgrade and blocks one-key upgrade
                    // while this connection lasts.
                    pBoxStatus.Image =global::controll.Properties.Resources.ball_green;
                    lBState.Text = controll.Properties.Resources.FrmDeviceFw_Connected;
                    LBCurrentDev.Text=GetDevName(SubDev);
                    pBDownload.Value = 0;
                    BtnConnect.Text = controll.Properties.Resources.FrmDeviceFw_DisConnected; 
                    bTnDownLoad.Enabled = true;
                    BtnUpGradeAll.Enabled = false;

                    //根据设备类型使能调试按钮
                    subDevId = SubDev.SubDevID;
                    // DevType stays 255 when no DevSetList entry has this ID, and then no debug
                    // control is enabled.
                    byte DevType = 255;
                    foreach (PwrDsplSet TmpSet in DevSetList)
                    {
                        if (subDevId == TmpSet.DevID)
                        {
                            DevType = TmpSet.Type;
                            break;
                        }
                    }
                    // Type 0 enables the IR command controls and the power buttons; Type 1 enables
                    // only the power buttons.
                    if (DevType == 0)
                    {
                        cBoxIrdaCmd.Enabled = true;
                        BtnExport.Enabled = true;
                        BtnImport.Enabled = true;
                        BtnStudy.Enabled = true;
                        BtnSend.Enabled = true;
                        BtnPwrOn.Enabled = true;
                        BtnPowerOff.Enabled = true;
                    }
                    else if (DevType == 1)
                    {
                        BtnPwrOn.Enabled = true;
                        BtnPowerOff.Enabled = true;
                    }

                    // In the one-key chain, the freshly connected row is upgraded with its
                    // matching file. If no file matches or StartUpgradeFw refuses, the connection
                    // is stopped, and Disconnecting lets the later Idle message move on to the
                    // next row.
                    if (AutoDownloadState == AutoDownloadState_Connecting)
                    {
                            FileDescriptor TargetFile = FindMatchedFirmware(ConnectedItem);
                            if (TargetFile == null || DevConn.StartUpgradeFw(tBoxFileName.Text, TargetFile) == false)
                            {
                                DevConn.StopConnection();
                                AutoDownloadState = AutoDownloadState_Disconnecting;
                            }
                            else
                            {
                                AutoDownloadState = AutoDownloadState_DownLoading;
                            }
                    }
                    else if (AutoDownloadState == AutoDownloadState_WaitRsp)
                    {
                        // When waiting for a response, the connection is only closed and one-key
                        // upgrade is offered again.
                        DevConn.StopConnection();
                        AutoDownloadState = AutoDownloadState_Disconnecting;
                        BtnUpGradeAll.Enabled = true;
                    }
                    break;

                case DevConnState.State_DownLoading:
                    lBState.Text = controll.Properties.Resources.FrmDeviceFw_Downloading;
                    pBDownload.Value = (int)e.Progress;
                    // Manual upgrade stays disabled while a download runs; the next Connected
                    // message enables it again.
                    bTnDownLoad.Enabled = false;
                    break;

                case DevConnState.State_DownComplete:
                    // With no connected row there is nothing to report, so the case returns.
                    if (ConnectedItem == null)
                    {
                        return;
                    }
                    DevOnlineState subDev = (DevOnlineState)ConnectedItem.Tag;

                    // For rows other than the host (254), Progress 0 reports success and any other
                    // value failure, and the connection stays open. A successful host upgrade
                    // instead shows the reboot message, releases the connection and closes the
                    // window.
                    if(subDev.SubDevID != 254)
                    {
                        if (e.Progress == 0 )
                        {
                            lBState.Text = controll.Properties.Resources.FrmDeviceFw_Upgrade_Success;
                        }
                        else
                        {
                            lBState.Text = controll.Properties.Resources.FrmDeviceFw_Upgrade_Failed;
                        }
                    }
                    else
                    {
                        if(e.Progress == 0)
                        {
                            MessageBox.Show(controll.Properties.Resources.FrmDeviceFw_Reboot, controll.Properties.Resources.FrmDeviceFw_Upgrade_Success, MessageBoxButtons.OK);
                            if (DevConn != null)
                            {
                                DevConn.StopConnection();
                                // DevConn is nulled before Close, so FrmDeviceFw_FormClosed does
                                // not stop it again.
                                DevConn = null;
                            }
                            this.Close();
                        }
                        else
                        {
                            lBState.Text = controll.Properties.Resources.FrmDeviceFw_Upgrade_Failed;
                        }
                    }
                    // In the one-key chain, the finished row's connection is released;
                    // Disconnecting makes the following Idle message pick the next row.
                    if (AutoDownloadState == AutoDownloadState_DownLoading)
                    {
                        if (DevConn != null)
                        {
                            DevConn.StopConnection();
                            DevConn = null;
                        }
                        AutoDownloadState = AutoDownloadState_Disconnecting;
                    }
                    break;

                case DevConnState.State_Idle:
                    pBoxStatus.Image = global::controll.Properties.Resources.ball_red;
                    lBState.Text = controll.Properties.Resources.FrmDeviceFw_DisConnected;
                    LBCurrentDev.Text = "";
                    BtnConnect.Text = controll.Properties.Resources.FrmDeviceFw_Connect;
                    RfDevId = 255;
                    // Releasing the connection makes DevConn null again, which BtnConnect_Click
                    // and the other handlers read as not connected.
                    if (DevConn != null)
                    {
                        DevConn.StopConnection();
                        DevConn = null;
                    }
                    cBoxSystem.Enabled = false;
                    bTnDownLoad.Enabled = false;
                    BtnUpGradeAll.Enabled = true;
                    // Continues the one-key chain from the row just above ConnectedItem (lower
                    // index), trying rows upward until UpgradeDevItem starts a connection.
                    // Stepping below index 0 makes the indexer throw; the catch sets Item to null,
                    // and the chain returns to Idle. Example: rows 0 to 3 with row 3 finished
                    // tries 2, then 1, then 0.
                    if (AutoDownloadState == AutoDownloadState_Disconnecting)
                    {
                        ListViewItem Item = null;
                        try
                        {
                            //搜索下一台设备继续升级
                            Item = DeviceList.Items[ConnectedItem.Index - 1];
                            while (true)
                            {
                                if (UpgradeDevItem(Item))
                                {
                                    AutoDownloadState = AutoDownloadState_Connecting;
                                    break;
                                }
                                Item = DeviceList.Items[Item.Index - 1];
                            }
                        }
                        catch (System.Exception)
                        {
                            Item = null;
                        }
                        if (Item == null)
                        {
                            AutoDownloadState = AutoDownloadState_Idle;
                        }
                    }
                    // Cleared only after the next-row search, which needs its Index.
                    ConnectedItem = null;
                    //未连接状态时调试按钮不可使能
                    cBoxIrdaCmd.Enabled = false;
                    BtnExport.Enabled = false;
                    BtnImport.Enabled = false;
                    BtnStudy.Enabled = false;
                    BtnSend.Enabled = false;
                    BtnPwrOn.Enabled = false;
                    BtnPowerOff.Enabled = false;
                    break;

                case DevConnState.State_UpLoadCfg:
                    // Export progress; the button comes back in UploadComplete.
                    lBState.Text = controll.Properties.Resources.FrmDeviceFw_Exporting;
                    pBDownload.Value = (int)e.Progress;
                    BtnExport.Enabled = false;
                    break;

                case DevConnState.State_Downloadcfg:
                    // Import progress; the button comes back in DownloadcfgComplete.
                    lBState.Text = controll.Properties.Resources.FrmDeviceFw_Importing;
                    pBDownload.Value = (int)e.Progress;
                    BtnImport.Enabled = false;
                    break;

                case DevConnState.State_DownloadcfgComplete:
                    BtnImport.Enabled = true;
                    break;
                case DevConnState.State_UploadComplete:
                    BtnExport.Enabled = true;
                    break;

                case DevConnState.State_QueryOnlineDevs:
                    // Progress of the online query started in Load.
                    lBState.Text = controll.Properties.Resources.FrmDeviceFw_QueryDev;
                    pBDownload.Value = (int)e.Progress;
                    break;
                case DevConnState.State_QueryComplete:
                    // Ends the query started in Load. The list is taken from the query connection
                    // before DevConn is dropped, manual connection is enabled, and every reported
                    // sub-device with a non-zero Platform becomes a checked row.
                    lBState.Text = controll.Properties.Resources.FrmDeviceFw_DisConnected;
                    pBDownload.Value = 0;
                    cBoxDevType.SelectedIndex = 0;
                    LbDevName.Text = Device.DeviceName;
                    ArrayList SubDevList = DevConn.SubDevList;
                    DevConn = null;
                    UpdateManuConnectEnable(true);
                    foreach (DevOnlineState TmpState in SubDevList)
                    {
                        if (TmpState.Platform == 0)
                        {
                            continue;
                        }
                        AddSubDev(TmpState);
                    }

                    break;
                // No UI change while an IAP response is awaited.
                case DevConnState.State_WaitIapRsp:
                    break;
            }
        }

        #region 按钮及人机接口事件函数

        /// <summary>
        /// 手动连接设备区域可用状态标志置位函数。
        /// </summary>
        /// <param name="state">
        /// 如果可用置位true，否则置位false
        /// </param>
        private void UpdateManuConnectEnable(bool state)
        {
            // Switches the manual-connect controls together. They are turned on when the online
            // query cannot start in Load or when it finishes in QueryComplete.
            if (state)
            {
                cBoxDevType.Enabled = true;
                cBoxDevID.Enabled = true;
                cBoxCfg.Enabled = true;
                BtnConnect.Enabled = true;
            }
            else
            {
                cBoxDevType.Enabled = false;
                cBoxDevID.Enabled = false;
                cBoxCfg.Enabled = false;
                BtnConnect.Enabled = false;
            }
        }

        /// <summary>
        /// 窗口加载后要执行的函数。
        /// </summary>
        private void FrmDeviceFw_Load(object sender, EventArgs e)
        {
            // Index 0 selects the host branch of cBoxDevType_SelectedIndexChanged, which does not
            // touch DevSetList, so it is fine that DevSetList is loaded further down.
            cBoxDevType.SelectedIndex = 0;
            LbDevName.Text = Device.DeviceName;
            // This first DevConnect, with RfDevId still 255, only queries online sub-devices; its
            // results arrive in the QueryComplete case. If the query cannot start, manual
            // connection is enabled at once.
            DevConn = new DevConnect(Device, RfDevId);
            DevConn.MessageSend += new DevConnect.MessageEventHandler(OnDevConnMsg);
            if (DevConn.QueryDevOnline() == false)
            {
                UpdateManuConnectEnable(true);
            }
            DevSetList = MysqlAccess.MySql.DB_GetDsplSeting();
            SysBaseInfo info = MysqlAccess.MySql.DB_GetSysBaseInfo();
            if (info != null)
            {
                // When base info exists, IR items 1 to 3 take their names from the database and
                // item 4 is reset to the local-control text; item 0 keeps its localized text.
                cBoxIrdaCmd.Items[1] = info.AirMode1Desc;
                cBoxIrdaCmd.Items[2] = info.AirMode2Desc;
                cBoxIrdaCmd.Items[3] = info.AirMode3Desc;
                cBoxIrdaCmd.Items[4] = controll.Properties.Resources.Dev_Property_RfDev_LocalCtrl;
            }
        }

        /// <summary>
        /// 设备类型 下拉选中项变更函数
        /// </summary>
        private void cBoxDevType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Host and panel need no ID, so the ID box holds one empty entry and is disabled. The
            // RF device choice lists DevSetList names in list order; an empty list leaves no
            // selection, which BtnConnect_Click treats as nothing chosen.
            int Index = cBoxDevType.SelectedIndex;
            switch (Index)
            {
                case 0:
                case 1:
                    cBoxDevID.Items.Clear();
                    cBoxDevID.Items.Add("");
                    cBoxDevID.SelectedIndex = 0;
                    cBoxDevID.Enabled = false;
                    break;
                case 2:
                    cBoxDevID.Items.Clear();
                    cBoxDevID.Update();
                    foreach (PwrDsplSet TmpSet in DevSetList)
                    {
                        cBoxDevID.Items.Add(TmpSet.Name);
                    }
                    if (cBoxDevID.Items.Count > 0)
                    {
                        cBoxDevID.SelectedIndex = 0;
                        cBoxDevID.Enabled = true;
                    }
                    else
                    {
                        cBoxDevID.SelectedIndex = -1;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 根据设备ID，取得设备名
        /// </summary>
        /// <param name="SubDev">设备ID</param>
        /// <returns>设备名</returns>
        private string GetDevName(DevOnlineState SubDev)
        {
            // IDs 254 and 0 get fixed host and panel names, and IDs above 15 give null. Any other
            // ID uses the first DevSetList entry with that DevID, unless that entry's Type is 255.
            // In that case, or when no entry matches, the ID number is shown; for example ID 7
            // with no entry gives "7".
            if (SubDev.SubDevID == 254)
            {
                return controll.Properties.Resources.DevType_Host;
            }
            if (SubDev.SubDevID == 0)
            {
                return controll.Properties.Resources.DevType_Panel;
            }
            if (SubDev.SubDevID > 15)
            {
                return null;
            }
            foreach (PwrDsplSet TmpSet in DevSetList)
            {
                if (SubDev.SubDevID != TmpSet.DevID)
                {
                    continue;
                }
                if (TmpSet.Type == 255)
                {
                    break;
                }
                return TmpSet.Name;
            }
            return SubDev.SubDevID.ToString();
        }

        /// <summary>
        /// Builds a row for SubDev holding its tag, name and current version, plus a third cell
        /// with the matching firmware version from FileDescList. The row is returned so
        /// UpdateSubDevVer can use it.
        /// </summary>
        private ListViewItem AddSubDev(DevOnlineState SubDev)
        {
            //创建一行数据
            ListViewItem NewItem = new ListViewItem();
            NewItem.Tag = SubDev;
            NewItem.SubItems[0].Text = GetDevName(SubDev);

            //添加行数据
            ListViewItem.ListViewSubItem StateItem = new ListViewItem.ListViewSubItem();
            uint AppVersion = SubDev.AppVersion;
            // Version words show the top byte, the next byte and the low 16 bits, joined by dots.
            // An AppType low nibble of 0 gives the IAP prefix; anything else gives APP. Example:
            // AppVersion 0x01020003 with AppType 0x21 shows APP 1.2.3.
            StateItem.Text = ((SubDev.AppType & 0x0F) == 0 ? "IAP " : "APP ") +  ((AppVersion & 0xFF000000) >> 24).ToString() + '.' +
                ((AppVersion & 0x00FF0000) >> 16).ToString() + '.' +
                (AppVersion & 0x0000FFFF).ToString();
            NewItem.SubItems.Add(StateItem);
            // An empty third cell makes SubItems[2] exist before it is filled below.
            NewItem.SubItems.Add(new ListViewItem.ListViewSubItem());
            //增加新行
            DeviceList.Items.Add(NewItem);
            // Rows start checked, so one-key upgrade includes them unless unchecked.
            // FindMatchedFirmware reads only the row's Tag.
            NewItem.Checked = true;
            //搜索最新固件可用版本
            FileDescriptor Matched = FindMatchedFirmware(NewItem);
            if (Matched == null)
            {
                NewItem.SubItems[2].Text = null;
                NewItem.SubItems[2].Tag = null;
            }
            else
            {
                // Same dotted layout as the current version; the Tag keeps the descriptor for
                // later use.
                NewItem.SubItems[2].Text = ((Matched.Version & 0xFF000000) >> 24).ToString() + '.' +
                    ((Matched.Version & 0x00FF0000) >> 16).ToString() + '.' +
                    (Matched.Version & 0x0000FFFF).ToString();
                NewItem.SubItems[2].Tag = Matched;
            }
            return NewItem;
        }

        /// <summary>
        /// Called from the Connected case with the version reported for RfDevId. It reuses the row
        /// whose tag has that ID, or creates a DevOnlineState and a row for it. The version cell is
        /// rewritten only when the version or type changed, and the row becomes ConnectedItem.
        /// </summary>
        private void UpdateSubDevVer(byte AppType, uint Val)
        {
            DevOnlineState SubDev = null;
            ListViewItem Item = null;
            foreach (ListViewItem OneItem in DeviceList.Items)
            {
                DevOnlineState TmpSubDev = (DevOnlineState)OneItem.Tag;
                if (TmpSubDev.SubDevID == RfDevId)
                {
                    Item = OneItem;
                    SubDev = (DevOnlineState)OneItem.Tag;
                    break;
                }
            }
            if (SubDev == null)
            {
                SubDev = new DevOnlineState(RfDevId);
                Item = AddSubDev(SubDev);
            }
            //设备非主机
            if ((SubDev.AppVersion != Val) || (SubDev.AppType != AppType))
            {
                // The host row (254) gets no IAP or APP prefix.
                Item.SubItems[1].Text = ((SubDev.SubDevID != 254) ? ((AppType & 0x0F) == 0 ? "IAP " : "APP ") : "");
                Item.SubItems[1].Text += ((Val & 0xFF000000) >> 24).ToString() + '.' + ((Val & 0x00FF0000) >> 16).ToString() + '.' + (Val & 0x0000FFFF).ToString();
                SubDev.AppType = AppType;
                SubDev.AppVersion = Val;
            }
            if (SubDev.SubDevID != 254)
            {
                // For non-host devices, the AppType high nibble picks the Platform stored on the
                // row's DevOnlineState, and FindMatchedFirmware compares it with each file's
                // PlatForm. Nibbles above 3 leave Platform unchanged. Example: AppType 0x21 gives
                // nibble 2 and the HOST_BC01 platform.
                switch ((AppType & 0xF0)>>4)
                {
                    case 0:
                        SubDev.Platform = (byte)FW_PLATFORM.FW_PLATFORM_IDSCTRL_BA03;
                        break;
                    case 1:
                        SubDev.Platform = (byte)FW_PLATFORM.FW_PLATFORM_IDSWPCC_BA07;
                        break;
                    case 2:
                        SubDev.Platform = (byte)FW_PLATFORM.FW_PLATFORM_HOST_BC01;
                        break;
                    case 3:
                        SubDev.Platform = (byte)FW_PLATFORM.FW_PLATFORM_HOST_BW801;
                        break;
                }
                // The system checkbox is enabled only while the host row is connected;
                // FindMatchedFirmware reads it only for ID 254.
                cBoxSystem.Enabled = false;
            }
            else
            {
                cBoxSystem.Enabled = true;
            }
            ConnectedItem = Item;
        }

        /// <summary>
        /// 设备通信事件响应，传递给外面的销毁考虑死锁
        /// </summary>
        private void OnDevConnMsg(object sender, MessageEventArgs e)
        {
            // Invoke runs Message on the thread that owns the window, whatever thread raised the
            // event. Any exception, including one from Invoke once the window is gone, is
            // swallowed.
            try
            {
                MessageHandler Handler = Message;

                this.Invoke(Handler, new object[] { e });
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// 手动连接按钮单击
        /// </summary>
        private void BtnConnect_Click(object sender, EventArgs e)
        {
            //表示未连接
            if (DevConn == null)
            {
                // With no connection, RfDevId is chosen from the device type: 254 for host, 0 for
                // panel, or the DevID of the DevSetList entry at the selected ID index. A new
                // DevConnect is then started; if a connection exists, the click stops it instead.
                switch (cBoxDevType.SelectedIndex)
                {
                    case 0:
                        RfDevId = 254;
                        break;
                    case 1:
                        RfDevId = 0;
                        break;
                    case 2:
                        //未选择
                        if (cBoxDevID.SelectedIndex < 0)
                        {
                            // RF device type with no ID selected: nothing is created.
                            return;
                        }
                        RfDevId = ((PwrDsplSet)DevSetList[cBoxDevID.SelectedIndex]).DevID;
                        break;
                    default:
                        break;
                }
                //创建设备未连接
                DevConn = new DevConnect(Device, RfDevId);
                byte Intent;
                if (cBoxCfg.Checked)
                {
                    // Intent 3 is used when auto-config is checked, otherwise intent 1, the same
                    // value UpgradeDevItem uses.
                    Intent = 3;
                }
                else
                {
                    Intent = 1;//升级
                }
                DevConn.MessageSend += new DevConnect.MessageEventHandler(OnDevConnMsg);
                // The handler is attached first, so messages raised during StartConnect reach
                // Message.
                DevConn.StartConnect(Intent);
            }
            else
            {
                DevConn.StopConnection();
            }
        }

        /// <summary>
        /// Validates a package and rebuilds FileDescList. Layout: an 8-byte header text, then 8
        /// bytes whose byte 0 is the descriptor count and bytes 4 to 7 the total file length, then
        /// one 16-byte descriptor per file (type, platform, version at 4, length at 8, offset at
        /// 12). Integers are read with BitConverter in machine byte order. Any mismatch or
        /// exception returns false.
        /// </summary>
        private bool CheckUpgradeFile(string Filename)
        {
            byte FileCount = 0;
            uint TotalLen = 0;
            FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read);

            try
            {
                byte[] ByteBuff = new byte[8];
                fs.Read(ByteBuff, 0, 8);
                String FileHeader = Encoding.Default.GetString(ByteBuff);
                if (FileHeader != "iDsteFiw")
                {
                    fs.Close();
                    return false;
                }
                fs.Read(ByteBuff, 0, 8);
                FileCount = ByteBuff[0];
                UInt32 Val = BitConverter.ToUInt32(ByteBuff, 4);
                if (Val != fs.Length)
                {
                    fs.Close();
                    return false;
                }
                FileDescList = new ArrayList();
                // Each offset must equal the end of the previous part, starting right after the
                // descriptor table. Example: with 2 descriptors the first must sit at 16 + 32 =
                // 48; if its FileLen is 1000, the second must sit at 1048.
                TotalLen = 16u + 16u * FileCount;
                for (int i = 0; i < FileCount; i++)
                {
                    ByteBuff = new byte[16];
                    fs.Read(ByteBuff, 0, 16);
                    FileDescriptor NewFile = new FileDescriptor();
                    NewFile.FwType = ByteBuff[0];
                    NewFile.PlatForm = ByteBuff[1];
                    NewFile.Version = BitConverter.ToUInt32(ByteBuff, 4);
                    NewFile.FileLen = BitConverter.ToUInt32(ByteBuff, 8);
                    NewFile.Offset = BitConverter.ToUInt32(ByteBuff, 12);
                    if (NewFile.Offset != TotalLen)
                    {
                        fs.Close();
                        return false;
                    }
                    // A later failure can leave a partial list here; BtnFile_Click sets it to null
                    // on rejection.
                    TotalLen += NewFile.FileLen;
                    FileDescList.Add(NewFile);
                }
                fs.Close();
                return true;
            }
            catch
            {
                fs.Close();
                return false;
            }
        }

        /// <summary>
        /// Accepting a package refreshes every row's available-version cell. Rejection clears
        /// FileDescList and the path, so no row can match.
        /// </summary>
        private void BtnFile_Click(object sender, EventArgs e)
        {
            if (oPenFirmware.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string[] strRetArr = oPenFirmware.FileNames;
            //显示文件路径到文本控件
            if (strRetArr.Length != 1)
            {
                return;
            }
            tBoxFileName.Text = strRetArr[0];
            bool FileAccepted = CheckUpgradeFile(strRetArr[0]);
            if (FileAccepted == false)
            {
                FileDescList = null;
                tBoxFileName.Text = "";
                MessageBox.Show("无法识别的文件格式！ ", "文件错误", MessageBoxButtons.OK);
                return;
            }
            FileDescriptor file;
            foreach (ListViewItem Item in DeviceList.Items)
            {
                //搜索最新固件可用版本
                file = FindMatchedFirmware(Item);
                if (file == null)
                {
                    Item.SubItems[2].Text = null;
                    Item.SubItems[2].Tag = null;
                }
                else
                {
                    Item.SubItems[2].Text = ((file.Version & 0xFF000000) >> 24).ToString() + '.' +
                        ((file.Version & 0x00FF0000) >> 16).ToString() + '.' +
                        (file.Version & 0x0000FFFF).ToString();
                    Item.SubItems[2].Tag = file;
                }
            }
        }

        /// <summary>
        /// Returns the first descriptor, in file order, whose PlatForm equals the row's Platform
        /// and whose FwType equals the wanted type. That type is the device's own FwType, or for
        /// the host row (254) type 80 when the system box is checked and Host_Fw_Type otherwise.
        /// Returns null for no row, no accepted file or no match.
        /// </summary>
        private FileDescriptor FindMatchedFirmware(ListViewItem DevItem)
        {
            if (DevItem == null || FileDescList == null)
            {
                return null;
            }
            DevOnlineState SubDev = (DevOnlineState)DevItem.Tag;
            byte FwType = SubDev.FwType;//默认用设备自身类型
            if (SubDev.SubDevID == 254)
            {
                if (cBoxSystem.Checked == true)
                {
                    FwType = 80;//手动复选升级系统时，升级系统类型
                }
                else
                {
                    FwType = Host_Fw_Type;//app升级（手动和一键）
                }
            }

            foreach (FileDescriptor one in FileDescList)
            {
                if ((one.PlatForm == SubDev.Platform) &&
                    (one.FwType == FwType))
                {
                    return one;
                }
            }
            return null;
        }
        /// <summary>
        /// 开始升级按钮
        /// </summary>
        private void bTnDownLoad_Click(object sender, EventArgs e)
        {
            // Needs an open connection and a file matching ConnectedItem. The button is disabled
            // only when StartUpgradeFw accepts the job.
            if (DevConn == null)
            {
                return;
            }
            FileDescriptor TargetFile = FindMatchedFirmware(ConnectedItem);
            if (TargetFile == null)
            {
                return;
            }
            if (DevConn.StartUpgradeFw(tBoxFileName.Text, TargetFile))
            {
                bTnDownLoad.Enabled = false;
            }
        }

        private void FrmDeviceFw_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The open connection is stopped when the window closes; DevConn stays null after a
            // successful host upgrade, so nothing is stopped then.
            if (DevConn != null)
            {
                DevConn.StopConnection();
            }
        }

        /// <summary>
        /// Unchecked rows and rows without matching firmware return false and leave DevConn
        /// untouched. Otherwise RfDevId and a new DevConnect target this row, and the result of
        /// StartConnect(1) is returned. The upgrade itself starts later in the Connected case,
        /// because the caller then sets AutoDownloadState to Connecting.
        /// </summary>
        private bool UpgradeDevItem(ListViewItem Item)
        {
            if (Item.Checked == false)
            {
                return false;
            }
            FileDescriptor TargetFile = FindMatchedFirmware(Item);
            if (TargetFile == null)
            {
                return false;
            }
            this.RfDevId = ((DevOnlineState)Item.Tag).SubDevID;
            DevConn = new DevConnect(Device, RfDevId);
            DevConn.MessageSend += new DevConnect.MessageEventHandler(OnDevConnMsg);
            return DevConn.StartConnect(1);
        }

        private void BtnStudy_Click(object sender, EventArgs e)
        {
            if (DevConn == null)
            {
                return;
            }
            // A command must be selected; its index is sent as the command byte.
            if (cBoxIrdaCmd.SelectedIndex < 0)
            {
                return;
            }
            DevConn.StartIrdaStudy((byte)cBoxIrdaCmd.SelectedIndex);
        }

        private void BtnUpGradeAll_Click(object sender, EventArgs e)
        {
            // Runs only when no connection is open. It walks from the last row towards index 0
            // until one starts connecting; the Idle case continues the chain from there. An empty
            // list, or running past index 0, throws in the indexer and leaves the state at Idle.
            if (DevConn != null)
            {
                return;
            }
            ListViewItem Item = null;
            try
            {
                //从末尾开始搜索可升级的设备
                Item = DeviceList.Items[DeviceList.Items.Count - 1];
                //搜索下一台设备继续升级
                while (true)
                {
                    if (UpgradeDevItem(Item))
                    {
                        AutoDownloadState = AutoDownloadState_Connecting;
                        break;
                    }
                    Item = DeviceList.Items[Item.Index - 1];
                }
            }
            catch (System.Exception)
            {
                Item = null;
            }
            if (Item == null)
            {
                AutoDownloadState = AutoDownloadState_Idle;
            }
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            if (DevConn == null)
            {
                return;
            }
            if (cBoxIrdaCmd.SelectedIndex < 0)
            {
                return;
            }
            DevConn.StartIrdaSend((byte)cBoxIrdaCmd.SelectedIndex);
        }
        private void BtnPwrOn_Click(object sender, EventArgs e)
        {
            if (DevConn == null)
            {
                return ;
            }
            // Power control sends 1 for on; BtnPowerOff_Click sends 0 for off.
            DevConn.StartPwrCtrl(1);
        }
        private void BtnPowerOff_Click(object sender, EventArgs e)
        {
            if (DevConn == null)
            {
                return;
            }
            DevConn.StartPwrCtrl(0);
        }
        private void BtnExport_Click(object sender, EventArgs e)
        {
            if (SaveCfgFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string[] strRetArr = SaveCfgFile.FileNames;
            //显示文件路径到文本控件
            if (strRetArr.Length != 1)
            {
                return;
            }
            // The file is chosen before the connection is checked, so with no connection the
            // choice is dropped without a message.
            if (DevConn == null)
            {
                return;
            }
            // 5 * 1024 = 5120 bytes is passed as the size. The button stays disabled until the
            // UploadComplete message.
            if (DevConn.StartUploadCfg(strRetArr[0], 5 * 1024) == true)//红外表大小决定识别器缓冲区大小，不同型号不相同。
            {
                this.BtnExport.Enabled = false;
            }
        }
        private void BtnImport_Click(object sender, EventArgs e)
        {
            if (OpenCfgFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string[] strRetArr = OpenCfgFile.FileNames;
            //显示文件路径到文本控件
            if (strRetArr.Length != 1)
            {
                return;
            }
            if (DevConn == null)
            {
                return;
            }
            // The button stays disabled until DownloadcfgComplete enables it again.
            if (DevConn.StartDownloadCfg(strRetArr[0]) == true)
            {
                BtnImport.Enabled = false;
            }
        }
        #endregion
    }
}
