/*
 * Shows a device's event log for a date range in a grid, filtered by a regular-expression search
 * and by four event-type checkboxes, and exports the shown rows to a CSV file.
 * FrmDeviceLog_Refresh is the one routine that queries the log and rebuilds the grid. Form load,
 * date changes, checkbox changes, Enter in the search box, the query button and export all call
 * it. The filters are kept in two fields that those handlers set before refreshing: rgx holds the
 * search pattern and eventRgx holds the event-type bitmask.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GlacialComponents.Controls;
using System.Text.RegularExpressions;

namespace controll
{
	/// <summary>
	/// Summary description for UserEvent.
	/// </summary>
	public class FrmDeviceLog: Form
	{
		private GlacialList DevLogList;
		private DeviceStatus CurrentDevice;
		protected string Condition;
		private DateTimePicker DTStopDate;
		private Label label6;
		private Label label5;
		private DateTimePicker DTStartDate;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private CheckBox cBoxProjector;
		private CheckBox cBoxPower;
		private CheckBox cBoxOnline;
		private CheckBox cBoxEnable;
		private Button BtnExport;
		private OpenFileDialog openSrcFile;
		private TextBox tbSearch;
		/// <summary>
		/// Compiled search pattern. Null means no text filter.
		/// </summary>
		private Regex rgx;
		/// <summary>
		/// Event-type bitmask. Bit n is set while the checkbox whose Tag is n is checked, and bits
		/// 0–3 admit Event values 1–4.
		/// </summary>
		private int eventRgx;
		private Button btnQuery;
		/// <summary>
		/// Set on the first mouse click in the search box. Until then the query button ignores the
		/// box, which still holds the placeholder text.
		/// </summary>
		private bool searchClicked = false;
		private ImageList imageList1;
		private System.ComponentModel.IContainer components;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;

		public FrmDeviceLog(DeviceStatus Device)
		{
			InitializeComponent();
            label6.Text = Properties.Resources.Common_Begin + ":";
            label5.Text = Properties.Resources.Common_End + ":";
            groupBox1.Text = Properties.Resources.Dev_Event;
            groupBox2.Text = Properties.Resources.FrmUserLog_TimePicker;
            btnQuery.Text = Properties.Resources.Common_Query;
            BtnExport.Text = Properties.Resources.Common_Export;
            cBoxPower.Text = Properties.Resources.Dev_Event_Power;
            cBoxEnable.Text = Properties.Resources.Dev_Event_Disable;
            cBoxOnline.Text = Properties.Resources.Dev_Event_Link;
            cBoxProjector.Text = Properties.Resources.Dev_Event_Proj;
            tbSearch.Text = Properties.Resources.FrmDevLog_SearchNotice;
            DTStartDate.Value = DateTime.Now.AddDays(-7);
            DTStopDate.Value = DateTime.Now;
            // 15 sets bits 0–3, which matches the four checkboxes the designer starts as checked.
            eventRgx = 15;

			this.CurrentDevice=Device;
            // With no device, the query receives null and the window shows a generic title.
            if (this.CurrentDevice == null)
            {
                this.Text = Properties.Resources.FrmDevLog_Title;
            }
			else
			{
                this.Text = this.CurrentDevice.DeviceName +":"+ Properties.Resources.FrmDevLog_SearchNotice;
			}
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
		/// Columns are added in the order ID, name, user, begin, end, duration, event. Refresh and
		/// export address cells by these indexes 0–6. Each checkbox Tag is the bit index that
		/// cbEvent_CheckedChanged toggles.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			GlacialComponents.Controls.GLColumn colDevId = new GlacialComponents.Controls.GLColumn();
			GlacialComponents.Controls.GLColumn colDevName = new GlacialComponents.Controls.GLColumn();
			GlacialComponents.Controls.GLColumn colUserName = new GlacialComponents.Controls.GLColumn();
			GlacialComponents.Controls.GLColumn colBegin = new GlacialComponents.Controls.GLColumn();
			GlacialComponents.Controls.GLColumn colEnd = new GlacialComponents.Controls.GLColumn();
			GlacialComponents.Controls.GLColumn colDuration = new GlacialComponents.Controls.GLColumn();
			GlacialComponents.Controls.GLColumn colEvent = new GlacialComponents.Controls.GLColumn();
			this.DevLogList = new GlacialComponents.Controls.GlacialList();
			this.DTStopDate = new System.Windows.Forms.DateTimePicker();
			this.DTStartDate = new System.Windows.Forms.DateTimePicker();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cBoxProjector = new System.Windows.Forms.CheckBox();
			this.cBoxOnline = new System.Windows.Forms.CheckBox();
			this.cBoxEnable = new System.Windows.Forms.CheckBox();
			this.cBoxPower = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.BtnExport = new System.Windows.Forms.Button();
			this.openSrcFile = new System.Windows.Forms.OpenFileDialog();
			this.tbSearch = new System.Windows.Forms.TextBox();
			this.btnQuery = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// DevLogList
			// 
			this.DevLogList.AllowColumnResize = false;
			this.DevLogList.AllowMultiselect = false;
			this.DevLogList.AlternateBackground = System.Drawing.Color.FromArgb(241, 244, 249);
			this.DevLogList.AlternatingColors = true;
			this.DevLogList.AutoHeight = false;
			this.DevLogList.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.DevLogList.BackgroundStretchToFit = true;
			colDevId.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
			colDevId.CheckBoxes = false;
			colDevId.ImageIndex = -1;
			colDevId.Name = "Column2";
			colDevId.NumericSort = false;
			colDevId.Text = Properties.Resources.Dev_Property_DevID;
			colDevId.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			colDevId.Width = 100;
			colDevName.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
			colDevName.CheckBoxes = false;
			colDevName.ImageIndex = -1;
			colDevName.Name = "Column3";
			colDevName.NumericSort = false;
			colDevName.Text = Properties.Resources.FrmDeviceFw_DevName;
			colDevName.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			colDevName.Width = 170;
			colUserName.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
			colUserName.CheckBoxes = false;
			colUserName.ImageIndex = -1;
			colUserName.Name = "Column4";
			colUserName.NumericSort = false;
			colUserName.Text = Properties.Resources.FrmUserCfg_UserName;
			colUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			colUserName.Width = 130;
			colBegin.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
			colBegin.CheckBoxes = false;
			colBegin.ImageIndex = -1;
			colBegin.Name = "Column5";
			colBegin.NumericSort = false;
			colBegin.Text = Properties.Resources.FrmUserLog_Begin;
			colBegin.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			colBegin.Width = 140;
			colEnd.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
			colEnd.CheckBoxes = false;
			colEnd.ImageIndex = -1;
			colEnd.Name = "Column6";
			colEnd.NumericSort = false;
			colEnd.Text = Properties.Resources.FrmUserLog_End;
			colEnd.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			colEnd.Width = 140;
			colDuration.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
			colDuration.CheckBoxes = false;
			colDuration.ImageIndex = -1;
			colDuration.Name = "glColumn7";
			colDuration.NumericSort = false;
			colDuration.Text = Properties.Resources.FrmUserLog_Duration;
			colDuration.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			colDuration.Width = 100;
			colEvent.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
			colEvent.CheckBoxes = false;
			colEvent.ImageIndex = -1;
			colEvent.Name = "Column5xx";
			colEvent.NumericSort = false;
			colEvent.Text = Properties.Resources.Common_Event;
			colEvent.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			colEvent.Width = 130;
			this.DevLogList.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
				colDevId,
				colDevName,
				colUserName,
				colBegin,
				colEnd,
				colDuration,
				colEvent});
			this.DevLogList.ControlStyle = GlacialComponents.Controls.GLControlStyles.Normal;
			this.DevLogList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.DevLogList.FullRowSelect = true;
			this.DevLogList.GridColor = System.Drawing.Color.LightGray;
			this.DevLogList.GridLines = GlacialComponents.Controls.GLGridLines.gridBoth;
			this.DevLogList.GridLineStyle = GlacialComponents.Controls.GLGridLineStyles.gridSolid;
			this.DevLogList.GridTypes = GlacialComponents.Controls.GLGridTypes.gridOnExists;
			this.DevLogList.HeaderHeight = 22;
			this.DevLogList.HeaderVisible = true;
			this.DevLogList.HeaderWordWrap = false;
			this.DevLogList.HotColumnTracking = false;
			this.DevLogList.HotItemTracking = false;
			this.DevLogList.HotTrackingColor = System.Drawing.Color.LightGray;
			this.DevLogList.HoverEvents = false;
			this.DevLogList.HoverTime = 1;
			this.DevLogList.ImageList = null;
			this.DevLogList.ItemHeight = 20;
			this.DevLogList.ItemWordWrap = false;
			this.DevLogList.Location = new System.Drawing.Point(9, 53);
			this.DevLogList.Margin = new System.Windows.Forms.Padding(0);
			this.DevLogList.Name = "DevLogList";
			this.DevLogList.Selectable = true;
			this.DevLogList.SelectedTextColor = System.Drawing.SystemColors.ControlText;
			this.DevLogList.SelectionColor = System.Drawing.Color.FromArgb(207, 228, 249);
			this.DevLogList.ShowBorder = true;
			this.DevLogList.ShowFocusRect = true;
			this.DevLogList.Size = new System.Drawing.Size(928, 598);
			this.DevLogList.SortType = GlacialComponents.Controls.SortTypes.MergeSort;
			this.DevLogList.SuperFlatHeaderColor = System.Drawing.Color.Transparent;
			this.DevLogList.TabIndex = 1;
			this.DevLogList.Text = "glacialList1";
			// 
			// DTStopDate
			// 
			this.DTStopDate.CustomFormat = "yyyy-MM-dd";
			this.DTStopDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.DTStopDate.Location = new System.Drawing.Point(189, 15);
			this.DTStopDate.Name = "DTStopDate";
			this.DTStopDate.Size = new System.Drawing.Size(83, 21);
			this.DTStopDate.TabIndex = 22;
			this.DTStopDate.Value = new System.DateTime(2016, 12, 13, 10, 19, 12, 428);
			this.DTStopDate.ValueChanged += new System.EventHandler(this.FrmDeviceLog_Refresh);
			// 
			// DTStartDate
			// 
			this.DTStartDate.CustomFormat = "yyyy-MM-dd";
			this.DTStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.DTStartDate.Location = new System.Drawing.Point(56, 15);
			this.DTStartDate.Name = "DTStartDate";
			this.DTStartDate.Size = new System.Drawing.Size(83, 21);
			this.DTStartDate.TabIndex = 20;
			this.DTStartDate.Value = new System.DateTime(2016, 12, 6, 10, 19, 12, 443);
			this.DTStartDate.ValueChanged += new System.EventHandler(this.FrmDeviceLog_Refresh);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(6, 18);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(47, 18);
			this.label6.TabIndex = 19;
			this.label6.Text = "结束:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(129, 18);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(57, 15);
			this.label5.TabIndex = 17;
			this.label5.Text = "开始:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cBoxProjector);
			this.groupBox1.Controls.Add(this.cBoxOnline);
			this.groupBox1.Controls.Add(this.cBoxEnable);
			this.groupBox1.Controls.Add(this.cBoxPower);
			this.groupBox1.Location = new System.Drawing.Point(292, 7);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(382, 43);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "设备事件";
			// 
			// cBoxProjector
			// 
			this.cBoxProjector.AutoSize = true;
			this.cBoxProjector.Checked = true;
			this.cBoxProjector.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cBoxProjector.Location = new System.Drawing.Point(292, 18);
			this.cBoxProjector.Name = "cBoxProjector";
			this.cBoxProjector.Size = new System.Drawing.Size(84, 16);
			this.cBoxProjector.TabIndex = 3;
			this.cBoxProjector.Tag = "3";
			this.cBoxProjector.Text = Properties.Resources.Dev_Event_Proj;
			this.cBoxProjector.UseVisualStyleBackColor = true;
			this.cBoxProjector.CheckedChanged += new System.EventHandler(this.cbEvent_CheckedChanged);
			// 
			// cBoxOnline
			// 
			this.cBoxOnline.AutoSize = true;
			this.cBoxOnline.Checked = true;
			this.cBoxOnline.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cBoxOnline.Location = new System.Drawing.Point(214, 18);
			this.cBoxOnline.Name = "cBoxOnline";
			this.cBoxOnline.Size = new System.Drawing.Size(72, 16);
			this.cBoxOnline.TabIndex = 0;
			this.cBoxOnline.Tag = "0";
			this.cBoxOnline.Text = Properties.Resources.Dev_Event_Link;
			this.cBoxOnline.UseVisualStyleBackColor = true;
			this.cBoxOnline.CheckedChanged += new System.EventHandler(this.cbEvent_CheckedChanged);
			// 
			// cBoxEnable
			// 
			this.cBoxEnable.AutoSize = true;
			this.cBoxEnable.Checked = true;
			this.cBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cBoxEnable.Location = new System.Drawing.Point(106, 18);
			this.cBoxEnable.Name = "cBoxEnable";
			this.cBoxEnable.Size = new System.Drawing.Size(72, 16);
			this.cBoxEnable.TabIndex = 4;
			this.cBoxEnable.Tag = "2";
			this.cBoxEnable.Text = Properties.Resources.Dev_Event_Disable;
			this.cBoxEnable.UseVisualStyleBackColor = true;
			this.cBoxEnable.CheckedChanged += new System.EventHandler(this.cbEvent_CheckedChanged);
			// 
			// cBoxPower
			// 
			this.cBoxPower.AutoSize = true;
			this.cBoxPower.Checked = true;
			this.cBoxPower.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cBoxPower.Location = new System.Drawing.Point(6, 18);
			this.cBoxPower.Name = "cBoxPower";
			this.cBoxPower.Size = new System.Drawing.Size(84, 16);
			this.cBoxPower.TabIndex = 1;
			this.cBoxPower.Tag = "1";
			this.cBoxPower.Text = Properties.Resources.Dev_Event_Power;
			this.cBoxPower.UseVisualStyleBackColor = true;
			this.cBoxPower.CheckedChanged += new System.EventHandler(this.cbEvent_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.DTStopDate);
			this.groupBox2.Controls.Add(this.DTStartDate);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Location = new System.Drawing.Point(9, 7);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(277, 43);
			this.groupBox2.TabIndex = 24;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "时段";
			// 
			// BtnExport
			// 
			this.BtnExport.Location = new System.Drawing.Point(886, 20);
			this.BtnExport.Name = "BtnExport";
			this.BtnExport.Size = new System.Drawing.Size(51, 23);
			this.BtnExport.TabIndex = 25;
			this.BtnExport.Text = Properties.Resources.Common_Export;
			this.BtnExport.UseVisualStyleBackColor = true;
			this.BtnExport.Click += new System.EventHandler(this.BtnExport_Click);
			// 
			// openSrcFile
			// 
			this.openSrcFile.CheckFileExists = false;
			this.openSrcFile.DefaultExt = "xlsx";
			this.openSrcFile.Filter = "(csv)*.csv|*.csv";
			this.openSrcFile.Title = Properties.Resources.Common_SelectFile;
			// 
			// tbSearch
			// 
			this.tbSearch.Location = new System.Drawing.Point(680, 21);
			this.tbSearch.Name = "tbSearch";
			this.tbSearch.Size = new System.Drawing.Size(143, 21);
			this.tbSearch.TabIndex = 26;
			this.tbSearch.Tag = "";
			this.tbSearch.Text = "设备编号/名称/用户";
			this.tbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyDown);
			this.tbSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbSearch_MouseDown);
			// 
			// btnQuery
			// 
			this.btnQuery.Location = new System.Drawing.Point(829, 20);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(51, 23);
			this.btnQuery.TabIndex = 29;
			this.btnQuery.Text = "查询";
			this.btnQuery.UseVisualStyleBackColor = true;
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// FrmDeviceLog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(948, 661);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnQuery);
			this.Controls.Add(this.tbSearch);
			this.Controls.Add(this.BtnExport);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.DevLogList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDeviceLog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "设备操作日志";
			this.Load += new System.EventHandler(this.FrmDeviceLog_Refresh);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void BtnReturn_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		//格式化时间
		private string DatetimeDiff(DateTime end, DateTime start)
		{
			string strHour,strMin,strSec;
			if(start>end)
			{
				return null;
			}
			else
			{
				TimeSpan ts=end-start;
				strHour=(ts.Days*24+ts.Hours).ToString("D2")+":";
				strMin=ts.Minutes.ToString("D2")+":";
				strSec=ts.Seconds.ToString("D2");
				return strHour+strMin+strSec;
			}
		}

        private void FrmDeviceLog_Refresh(object sender, EventArgs e)
		{
			// The end is midnight after the stop date, so the whole stop day is included. Picking
			// the same day for both gives a 24-hour window.
			DateTime startTime = this.DTStartDate.Value.Date;
			DateTime endTime = this.DTStopDate.Value.Date.AddDays(1);

            ArrayList LoggedIn = MysqlAccess.MySql.DB_GetDeviceLog(this.CurrentDevice, startTime, endTime, Condition);

            this.DevLogList.BeginUpdate();
			this.DevLogList.Items.Clear();
			foreach (DeviceLog User in LoggedIn)
			{
                // A row is skipped only when none of ID, name or user matches the pattern. A null
                // field counts as no match.
                if (rgx != null && (User.DeviceID == null || !rgx.Match(User.DeviceID).Success) && (User.DeviceName == null || !rgx.Match(User.DeviceName).Success)
                    && (User.User == null || !rgx.Match(User.User).Success))
                    continue;

                // A non-zero mask skips events outside 1–4 and events whose bit is clear. When the
                // mask is 0 this test is skipped, and only the checkbox test in the switch
                // applies.
                if (eventRgx != 0 && !((eventRgx & (1 << 0)) != 0 && User.Event == 1 || (eventRgx & (1 << 1)) != 0 && User.Event == 2 || (eventRgx & (1 << 2)) != 0 && User.Event == 3 || (eventRgx & (1 << 3)) != 0 && User.Event == 4))
                    continue;

                GLItem itemNew = new GLItem();
				bool shouldDelete = false;
				itemNew.SubItems[0].Text=User.DeviceID;
				itemNew.SubItems[1].Text=(User.DeviceName!=null)?User.DeviceName:"";
				itemNew.SubItems[2].Text=(User.User!=null)?User.User:"";
				itemNew.SubItems[3].Text=User.EventDate.ToString("yyyy-MM-dd HH:mm:ss");
				// End time and duration are filled only when the end is after the start. Otherwise
				// both cells are left empty and shaded.
				if(User.EndDate>User.EventDate)
				{
					itemNew.SubItems[4].Text=User.EndDate.ToString("yyyy-MM-dd HH:mm:ss");
					itemNew.SubItems[5].Text=DatetimeDiff(User.EndDate,User.EventDate);
				}
				else
				{
					itemNew.SubItems[4].BackColor=Color.Bisque;
					itemNew.SubItems[5].BackColor=Color.Bisque;
				}
                switch (User.Event)
				{
					case 1:
                        // A set EndDate shows both states, such as "on/off". A MinValue EndDate
                        // shows only the starting state.
                        itemNew.SubItems[6].Text = User.EndDate != DateTime.MinValue ? (Properties.Resources.Dev_Property_Link_Online + "/" + Properties.Resources.Dev_Property_Link_Offline) : Properties.Resources.Dev_Property_Link_Online;
						shouldDelete = !cBoxOnline.Checked;
						break;
					case 2:
                        itemNew.SubItems[6].Text = User.EndDate != DateTime.MinValue ? (Properties.Resources.Dev_Property_Status_PowerOn + "/" + Properties.Resources.Common_Off) : Properties.Resources.Dev_Property_Status_PowerOn;
						shouldDelete = !cBoxPower.Checked;
						break;
					case 3:
                        itemNew.SubItems[6].Text = User.EndDate != DateTime.MinValue ? (Properties.Resources.Dev_Property_Status_Enabled + "/" + Properties.Resources.Dev_Property_Status_Disabled) : Properties.Resources.Dev_Property_Status_Enabled;
						shouldDelete=!cBoxEnable.Checked;
						break;
					case 4:
                        // A space separates the projector label from the state only when the Off
                        // resource text is exactly "Close".
                        if(Properties.Resources.Dev_Property_Projector_Off == "Close"){
                            itemNew.SubItems[6].Text = Properties.Resources.Dev_Property_Projector + " ";
                        }else{
                            itemNew.SubItems[6].Text = Properties.Resources.Dev_Property_Projector;
                        }
                        itemNew.SubItems[6].Text += User.EndDate != DateTime.MinValue ? (Properties.Resources.Common_On + "/" + Properties.Resources.Common_Off) : Properties.Resources.Common_On;
						shouldDelete = !cBoxProjector.Checked;
						break;
				}
				if(!shouldDelete)
				{
					this.DevLogList.Items.Add(itemNew);
				}
			}
			this.DevLogList.EndUpdate();
		}

		private void BtnExport_Click(object sender, EventArgs e)
		{
            // Refreshes first so the file holds exactly the rows the current filters show.
            FrmDeviceLog_Refresh(null, null);
			if(this.DevLogList.Count==0)
			{
				return;
			}
            if (openSrcFile.ShowDialog() != DialogResult.OK)
                return;
            string strSaveFile = openSrcFile.FileName;
			// The open dialog is used as a save picker, with CheckFileExists off. The file is
			// overwritten and written in the system default encoding.
			StreamWriter sw = new StreamWriter(strSaveFile,false,System.Text.Encoding.Default);
			StringBuilder sb = new StringBuilder();
			for(int i=0; i<this.DevLogList.Columns.Count; ++i)
			{
				// Every cell is followed by a comma, so each line ends with a trailing comma.
				sb.Append(this.DevLogList.Columns[i].Text).Append(",");
			}
			sw.WriteLine(sb.ToString() );
            for (int i = 0; i < this.DevLogList.Count; i++)
			{
				sb=new StringBuilder();
				for(int j=0;j<this.DevLogList.Columns.Count; ++j)
				{
					sb.Append(this.DevLogList.Items[i].SubItems[j].Text).Append(",");
				}
                sw.WriteLine(sb.ToString());
			}
            sw.Flush();
            sw.Close();
        }

		private void tbSearch_KeyDown(object sender, KeyEventArgs e)
		{
            // Only Enter applies the search.
            if (e.KeyCode != Keys.Enter) return;
			if(tbSearch.TextLength==0)
			{
				rgx=null;
			}
			else
			{
				try
				{
					rgx=new Regex(tbSearch.Text);
				}
				catch(ArgumentException)
				{
					// An invalid pattern leaves the previous filter and grid unchanged.
					return;
				}
			}
			FrmDeviceLog_Refresh(null,null);
		}

		private void tbSearch_MouseDown(object sender, MouseEventArgs e)
		{
			searchClicked=true;
			// The box is cleared on every click, not only the first.
			tbSearch.Text=null;
		}

		private void btnQuery_Click(object sender, EventArgs e)
		{
			// Before the box has been clicked, the current rgx is kept, so the placeholder text is
			// never compiled as a pattern.
			if(searchClicked)
			{
				if(tbSearch.TextLength==0)
				{
					rgx=null;
				}
				else
				{
					try
					{
						rgx=new Regex(tbSearch.Text);
					}
					catch(ArgumentException)
					{
						return;
					}
				}
			}
			FrmDeviceLog_Refresh(null,null);
		}

		private void cbEvent_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox cb = (CheckBox)sender;
			// Tag is the bit index. For example, unchecking the projector box (Tag "3") turns 15
			// into 7.
			int bit = int.Parse(cb.Tag.ToString());
			if (cb.Checked)
				this.eventRgx |= (0x0001 << bit);
			else
				this.eventRgx &= ~(0x0001 << bit);
			FrmDeviceLog_Refresh(null, null);
		}
	}
}
