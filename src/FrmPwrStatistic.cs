/*
 * Shows per-device run time and power use for one group over a chosen date range, and can save the
 * table as CSV. The constructor builds the columns: three fixed ones plus a duration and a
 * consumption column for each display setting read from the database, recording each setting's
 * DevID in the same order. BtnQuery_Click, wired to both date pickers and both unit radio buttons,
 * reloads the rows whenever the range or unit changes, filling the extra columns in pairs by those
 * DevIDs. BtnExport_Click reruns the query and writes the header and every row to a chosen file.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Resources;

namespace controll
{
    public partial class FrmPwrStatistic : Form
    {
        /// <summary>
        /// Display settings from the database; each one adds a pair of columns.
        /// </summary>
        private ArrayList RfDevList;
        /// <summary>
        /// DevIDs in the order their column pairs were added, so index i maps to columns 3+2i and
        /// 4+2i when the query loop accepts every ID.
        /// </summary>
        private ArrayList RfDevColDevID = new ArrayList();
        /// <summary>
        /// Group passed to the statistics query; 0 when the caller gives none.
        /// </summary>
        int GroupID;
        public FrmPwrStatistic(int gID = 0)
        {
            InitializeComponent();

            GroupID = gID;

            this.groupBox2.Text = controll.Properties.Resources.FrmUserLog_TimePicker;
            this.groupBox1.Text = controll.Properties.Resources.Common_TimeUnit;
            this.label6.Text = controll.Properties.Resources.Common_Begin + ":";
            this.label5.Text = controll.Properties.Resources.Common_End + ":";
            this.rBtnHour.Text = controll.Properties.Resources.Common_Hour;
            this.rBtnMinutes.Text = controll.Properties.Resources.Common_Minute;
            this.BtnExport.Text = controll.Properties.Resources.Common_Export;

            this.Text = controll.Properties.Resources.Dev_Property_Power_Statistic;
            DevPwrList.Columns[1].Text = controll.Properties.Resources.FrmModifyConfig_BrdOut_Projector + " " + controll.Properties.Resources.Common_Duration;
            DevPwrList.Columns[2].Text = controll.Properties.Resources.FrmModifyConfig_BrdOut_Projector + " " + controll.Properties.Resources.Common_PwrSonsumed;
            RfDevList = MysqlAccess.MySql.DB_GetDsplSeting();

            // Fixed columns give 120+60+60 = 240 and each setting adds 120; e.g. three settings
            // make 600, raised to the 700 minimum, while five make 840 and, if 874 fits the
            // screen's working area, the form becomes 874 wide.
            this.DevPwrList.Width = this.DevPwrList.Columns[0].Width + this.DevPwrList.Columns[1].Width + this.DevPwrList.Columns[2].Width;
            foreach (PwrDsplSet item in RfDevList)
            {
                GlacialComponents.Controls.GLColumn Columns = new GlacialComponents.Controls.GLColumn();
                Columns.ImageIndex = -1;
                Columns.Name = "Column1";
                Columns.Text = item.Name + "\r\n" + controll.Properties.Resources.Common_Duration;
                Columns.Width = 60;
                Columns.ImageIndex = -1;
                Columns.TextAlignment = ContentAlignment.MiddleCenter;

                DevPwrList.Columns.Add(Columns);

                Columns = new GlacialComponents.Controls.GLColumn();
                Columns.ImageIndex = -1;
                Columns.Name = "Column1";
                Columns.Text = item.Name + "\r\n" + controll.Properties.Resources.Common_PwrSonsumed;
                Columns.Width = 60;
                Columns.ImageIndex = -1;
                Columns.TextAlignment = ContentAlignment.MiddleCenter;

                DevPwrList.Columns.Add(Columns);

                RfDevColDevID.Add(item.DevID);

                this.DevPwrList.Width += 120;
            }

            if (this.DevPwrList.Width < 700)
            {
                this.DevPwrList.Width = 700;
            }
            else if (this.DevPwrList.Width + 34 < Screen.PrimaryScreen.WorkingArea.Width)
            {
                this.Width = this.DevPwrList.Width + 34;
            }
            else
            {
                this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            }


            // These assignments fire ValueChanged, which is wired to BtnQuery_Click, so the table
            // is filled for the last seven days while the form is built.
            this.DTStartDate.Value = System.DateTime.Now.AddDays(-7);
            this.DTStopDate.Value = System.DateTime.Now;
        }

        private void BtnQuery_Click(object sender, EventArgs e)
        {
            DateTime dtStart, dtStop;
            ArrayList StatisticResult;

            // The stop date moves to the next midnight so the whole stop day is included; e.g.
            // start on the 3rd and stop on the 5th query from the 3rd 00:00 up to the 6th 00:00.
            dtStart = this.DTStartDate.Value.Date;
            dtStop = this.DTStopDate.Value.Date.AddDays(1);

            StatisticResult = MysqlAccess.MySql.DB_GetDevStatistics(GroupID, dtStart, dtStop);

            this.DevPwrList.BeginUpdate();
            // Rows are cleared before the null check, so a null result leaves the table empty.
            this.DevPwrList.Items.Clear();
            if (StatisticResult != null)
            {
                foreach (DevStatistic item in StatisticResult)
                {
                    GlacialComponents.Controls.GLItem Items = new GlacialComponents.Controls.GLItem();
                    Items.SubItems[0].Text = item.DeviceName;
                    if (this.rBtnHour.Checked == true)
                    {
                        // Index 1 of UsedTime and PwrConsumed feeds the fixed projector columns;
                        // time is divided by 3600 for hours or 60 for minutes, and power by 1000
                        // shown with one decimal, e.g. 12340 shows as 12.3.
                        Items.SubItems[1].Text = (item.UsedTime[1] / 3600).ToString() + " h";
                    }
                    else
                    {
                        Items.SubItems[1].Text = (item.UsedTime[1] / 60).ToString() + " m";
                    }
                    Items.SubItems[2].Text = (item.PwrConsumed[1] / 1000f).ToString("F1") + " kw/h";

                    // Extra cells start after the three fixed columns and advance two per accepted
                    // DevID, which also indexes UsedTime and PwrConsumed; only IDs 2 to 15 are
                    // written.
                    int colskip = 3;
                    for (int i = 0; i < RfDevColDevID.Count; i++)
                    {
                        byte CmdID;
                        CmdID = (byte)RfDevColDevID[i];
                        if (CmdID >= 2 && CmdID < 16)
                        {
                            if (this.rBtnHour.Checked == true)
                            {
                                Items.SubItems[colskip++].Text = (item.UsedTime[(int)CmdID] / 3600).ToString() + " h";
                            }
                            else
                            {
                                Items.SubItems[colskip++].Text = (item.UsedTime[(int)CmdID] / 60).ToString() + " m";
                            }
                            Items.SubItems[colskip++].Text = (item.PwrConsumed[(int)CmdID] / 1000f).ToString("F1") + " kw/h";
                        }
                    }
                    this.DevPwrList.Items.Add(Items);
                }
            }
            this.DevPwrList.EndUpdate();
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            // Refreshes the table so the file matches the current range and unit; nothing is
            // written when there are no rows.
            BtnQuery_Click(null, null);

            if (DevPwrList.Count == 0)
            {
                return;
            }

            // The dialog accepts a name that does not exist yet; the chosen file is overwritten,
            // not appended to, and written in Encoding.Default.
            if (openSrcFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string strFilePath = openSrcFile.FileName;

            StreamWriter SwFileStream = new StreamWriter(strFilePath, false, Encoding.Default);

            StringBuilder StringBuilder = new StringBuilder();


            for (int i = 0; i < DevPwrList.Columns.Count; i++)
            {
                // The header line break is replaced by a space so each header stays on one CSV
                // line; every cell, in the header and in the rows, is followed by a comma,
                // including the last.
                StringBuilder.Append(DevPwrList.Columns[i].Text.Replace("\r\n", " ") + ",");
            }
            SwFileStream.WriteLine(StringBuilder.ToString());


            for (int i = 0; i < DevPwrList.Count; i++)
            {
                StringBuilder = new StringBuilder();
                for (int j = 0; j < DevPwrList.Columns.Count; j++)
                {
                    StringBuilder.Append(DevPwrList.Items[i].SubItems[j].Text + ",");
                }
                SwFileStream.WriteLine(StringBuilder.ToString());
            }

            SwFileStream.Flush();
            SwFileStream.Close();
        }



    }
}
