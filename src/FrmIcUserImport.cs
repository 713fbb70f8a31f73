/*
 * Loads user rows from a comma-separated file into the list view, marks in red the rows that will
 * not be saved, and writes the other rows to the database. The file's first line is matched
 * against localized column names to find where each field sits. Each later line becomes one list
 * row whose cells follow the list's column order. A row is red when its IC card cell is empty, its
 * cells run short, or a database lookup reports a match. Saving skips red and green rows, colours
 * each written row by the update result, and disables the file and save buttons while either pass
 * runs.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace controll
{
    public partial class FrmIcUserImport : Form
    {
        /// <summary>
        /// File column position for each entry of heads, filled by processHead, where -1 means the
        /// file has no such column; processLine reads cells through it, so a header pass must run
        /// first.
        /// </summary>
        private int[] idxs;
        /// <summary>
        /// Header names sought in the file, in the order processLine reads them: UserName, Sn,
        /// ICCard, UserPhone, DpmSn, DpmName, UserType. Only the first seven slots are filled; the
        /// others stay null and never match a cell.
        /// </summary>
        private string[] heads = new string[10];
        public FrmIcUserImport()
        {
            InitializeComponent();
            btnSave.Text = controll.Properties.Resources.Common_Save;
            btnCancel.Text = controll.Properties.Resources.Common_Dialog_Cancel;
            lblFileModel.Text = controll.Properties.Resources.TimeTable_FileModel;
            this.id.Text = controll.Properties.Resources.Common_Number;
            // The asterisk marks the two columns processHead requires, name and IC card.
            this.teacher.Text ="*" +controll.Properties.Resources.FrmUserCfg_UserName;
            this.userSn.Text = controll.Properties.Resources.FrmUserCfg_Sn;
            this.icCard.Text = "*"+controll.Properties.Resources.FrmUserCfg_ICCard;
            this.dpm.Text = controll.Properties.Resources.FrmDevAuth_DpmSn;
            this.dpmName.Text = controll.Properties.Resources.FrmDevAuth_DpmName;
            this.phone.Text = controll.Properties.Resources.FrmDevAuth_UserPhone;
            this.userType.Text=controll.Properties.Resources.FrmDevAuth_UserType;

            // These must equal the strings lblFileModel_Click writes into the template, since
            // processHead compares them exactly after cleaning.
            heads[0] = controll.Properties.Resources.FrmUserCfg_UserName;
            heads[1] = controll.Properties.Resources.FrmUserCfg_Sn;
            heads[2] = controll.Properties.Resources.FrmUserCfg_ICCard;
            heads[3] = controll.Properties.Resources.FrmDevAuth_UserPhone;
            heads[4] = controll.Properties.Resources.FrmDevAuth_DpmSn;
            heads[5] = controll.Properties.Resources.FrmSysAuth_DpmName;
            heads[6] = controll.Properties.Resources.FrmDevAuth_UserType;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The save runs on the UI thread, which owns the list, buttons and bar, once the click
            // has been handled.
            this.BeginInvoke(new MethodInvoker(saveUsers));
        }
       /// <summary>
       /// Sends each uncoloured row to DB_UpdateUser and colours it green when the result is not
       /// -1, red otherwise. An exception is shown in a message box and leaves the row uncoloured,
       /// so a later save tries it again.
       /// </summary>
       private void saveUsers() 
        {
            int iOk=0;
            int iContinue=0;
            this.btnSave.Enabled = false;
            this.btnFile.Enabled = false;
            int lCount = this.TableList.Items.Count;
            if (lCount == 0)
            {
                this.btnSave.Enabled = true;
                this.btnFile.Enabled = true;
                return;
            }
            // The bar is driven only for ten or more rows, because the step below divides by
            // lCount / 10, which is 0 for fewer rows.
            if (lCount >= 10)
            {
                this.progressBar.Value = 0;
            }
            
            this.TableList.BeginUpdate();
            AuthorizedUsers au;
            foreach (ListViewItem li in this.TableList.Items)
            {
                // Red rows were rejected on import or failed a save; green rows are already
                // written.
                if (li.BackColor == System.Drawing.Color.Red || li.BackColor == System.Drawing.Color.Green)
                {
                    continue;
                }
                try
                {
                    au = new AuthorizedUsers();
                    au.Remark = li.SubItems[1].Text;
                    au.UserSn = li.SubItems[2].Text.Length == 0 ? null : li.SubItems[2].Text;
                    au.IcCard = li.SubItems[3].Text;
                    au.MobilePhone = li.SubItems[4].Text.Length == 0 ? null : li.SubItems[4].Text;
                    au.DpmSn = li.SubItems[5].Text.Length == 0 ? null : li.SubItems[5].Text;
                    au.DpmName = li.SubItems[6].Text.Length == 0 ? null : li.SubItems[6].Text;
                    // With no Tag the type defaults to 2; dataTrans sets 1, 2 or 3 on imported
                    // rows.
                    au.UserType =li.SubItems[7].Tag==null?2:(int)li.SubItems[7].Tag;
                    if (-1 != MysqlAccess.MySql.DB_UpdateUser(au))
                    {
                        li.BackColor = System.Drawing.Color.Green;
                        iOk++;
                    }
                    else
                    {
                        li.BackColor = System.Drawing.Color.Red;
                    }
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.ToString());
                }
                // Skipped rows do not advance the count. Example: with 25 rows the bar moves every
                // 2 processed rows, to 2*100/25 = 8, then 16, and so on.
                iContinue++;
                if (lCount >= 10 && iContinue % (lCount / 10) == 0)
                {
                    this.progressBar.Value = iContinue * 100 / lCount;
                }
            }
            this.TableList.EndUpdate();
            this.progressBar.Value = 0;
            this.btnSave.Enabled = true;
            this.btnFile.Enabled = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The chosen path goes to importFile, which replaces the list's contents.
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string fn = openFileDialog.FileName;
            // The import runs on the UI thread, as the save does.
            this.BeginInvoke(new Action<object>(importFile), fn);
        }
        /// <summary>
        /// Reads the header and, only if it has the name and IC card columns, clears the list and
        /// turns each later line into a numbered row. A path that cannot be opened, or an empty
        /// file whose header is null, ends in the outer catch with the file error message and the
        /// list unchanged.
        /// </summary>
        private void importFile(object file)
        {
            string strPath =file.ToString();
            this.btnSave.Enabled = false;
            this.btnFile.Enabled = false;
            try
            {
                StreamReader oStreamReader = new StreamReader(strPath, Encoding.Default);
                string strLine = oStreamReader.ReadLine();               
                // A header without either required column leaves the list as it was and re-enables
                // the buttons.
                if (!this.processHead(strLine))
                {
                    oStreamReader.Close();
                    this.btnSave.Enabled = true;
                    this.btnFile.Enabled = true;
                    return;
                }
                this.TableList.BeginUpdate();
                this.TableList.Items.Clear();
                try
                {
                    int index = 1;
                    this.progressBar.Value = 0;
                    FileInfo fi = new FileInfo(strPath);
                    long length = fi.Length;
                    long current = 0;
                    int lineCount = 0;
                    // There is no end test here: at end of file ReadLine returns null,
                    // processLine's Split throws, and the empty catch below leaves the loop, so
                    // EndUpdate and Close still run.
                    while (true)
                    {
                        strLine = oStreamReader.ReadLine();
                        ListViewItem row = this.processLine(strLine);
                        if (row != null)
                        {
                            row.SubItems[0].Text = index.ToString();
                            index++;
                            this.dataTrans(row);
                            this.TableList.Items.Add(row);
                        }
                        // Progress is approximate, counting characters read without line breaks
                        // against the file's size in bytes, updated every 20 lines; 4000
                        // characters of a 10000-byte file gives 40.
                        current += strLine.Length;
                        lineCount++;
                        if (lineCount % 20 == 0)
                        {
                            this.progressBar.Value = (int)(current *100/ length);
                        }
                    }
                }
                catch { }
                this.TableList.EndUpdate();
                oStreamReader.Close();
                this.progressBar.Value = 0;
            }
            catch
            {
                MessageBox.Show(controll.Properties.Resources.TimeTable_FileError);
            }
            this.btnSave.Enabled = true;
            this.btnFile.Enabled = true;
           
        }

        /// <summary>
        /// Cleans each header cell with processElement and records, for each heads entry, the first
        /// file column whose text equals it. Example: a header whose cleaned cells are the IC card
        /// name and then the user name gives idxs[2] = 0 and idxs[0] = 1. Returns true only when
        /// idxs[0] and idxs[2] were both found.
        /// </summary>
        private bool processHead(string line)
        {   
            string[] ss = line.Split(new char[] { ',' });
            // Reset on each import so positions from an earlier header do not carry over.
            idxs = new int[]{-1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
            for (int i = 0; i < ss.Count(); i++)
            {
                ss[i] = this.processElement(ss[i]);
            }
            for (int i = 0; i < heads.Count(); i++)
            {
                for (int j = 0; j < ss.Count(); j++)
                {
                    if (heads[i] == ss[j])
                    {
                        idxs[i] = j;
                        break;
                    }
                }
            }
            if (idxs[0] != -1 && idxs[2] != -1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds eight cells in the list's column order: number (filled by the caller), name, Sn,
        /// IC card, phone, DpmSn, DpmName, user type. Optional columns absent from the header give
        /// empty cells. A null line throws from Split, outside the try; any other line yields a
        /// row.
        /// </summary>
        private ListViewItem processLine(string line)
        {
            ListViewItem item = null;
            string[] ss = line.Split(new char[] { ',' });
            try
            {
                item = new ListViewItem();
                item.SubItems[0].Text = "";
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                item.SubItems[1].Text = this.processElement(ss[idxs[0]]);
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                if (idxs[1] != -1)
                {
                    item.SubItems[2].Text = this.processElement(ss[idxs[1]]);
                }
                else
                {
                    item.SubItems[2].Text = "";
                }
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                item.SubItems[3].Text = this.processElement(ss[idxs[2]]);
                // An empty IC card makes the row red, so saveUsers skips it.
                if (item.SubItems[3].Text.Length == 0)
                {
                    item.BackColor = System.Drawing.Color.Red;
                }
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                if (idxs[3] != -1)
                {
                    item.SubItems[4].Text = this.processElement(ss[idxs[3]]);
                }
                else
                {
                    item.SubItems[4].Text = "";
                }
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                if (idxs[4] != -1)
                {
                    item.SubItems[5].Text = this.processElement(ss[idxs[4]]);
                }
                else
                {
                    item.SubItems[5].Text = "";
                }
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                if (idxs[5] != -1)
                {
                    item.SubItems[6].Text = this.processElement(ss[idxs[5]]);
                }
                else
                {
                    item.SubItems[6].Text = "";
                }
                item.SubItems.Add(new ListViewItem.ListViewSubItem());
                if (idxs[6] != -1)
                {
                    item.SubItems[7].Text = this.processElement(ss[idxs[6]]);
                }
                else
                {
                    item.SubItems[7].Text = "";
                }
                // The lookup uses Sn when present, else the IC card, stripping leading zeros on
                // both sides so '00123' and '123' match. MySqlHelper.EscapeString escapes the cell
                // text before it goes into the quoted literal.
                string sql = "";
                if (item.SubItems[2].Text.Length > 0)
                {
                    sql += "  TRIM(LEADING '0' FROM User_Sn) = TRIM(LEADING '0' FROM '" + global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(item.SubItems[2].Text) + "')";
                }
                else if (item.SubItems[3].Text.Length > 0)
                {
                    sql += "  TRIM(LEADING '0' FROM IcCard) = TRIM(LEADING '0' FROM '" + global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(item.SubItems[3].Text) + "')";
                }

                int userId = MysqlAccess.MySql.DB_GetUserId(sql);
                // Any result other than -1 counts as a match, and the row is marked red so it is
                // not saved.
                if (userId != -1)
                {
                    item.BackColor = System.Drawing.Color.Red;
                }
            }
            catch
            {
                // A line with fewer cells than the header's columns is incomplete: red, not saved.
                item.BackColor = System.Drawing.Color.Red;
            }
            return item;
        }
        /// <summary>
        /// Trims the text and drops the characters &lt; &gt; newline ; double quote and single
        /// quote, keeping the rest in order. Example: '  "0042";' becomes 0042; blank input returns
        /// an empty string.
        /// </summary>
        private string processElement(string text)
        {
            string sOk = "";
            text = text.Trim();
            if (text.Length == 0)
            {
                return "";
            }
            char[] chs = text.ToArray<char>();
            for (int i = 0; i < text.Length; i++)
            {
                
                if (chs[i] != '<' && chs[i] != '>' && chs[i] != '\n' && chs[i] != ';' && chs[i] != '"' && chs[i] !='\'')
                {
                    sOk += chs[i];
                }
            }
            return sOk;
        }

        /// <summary>
        /// Turns the type cell into the numeric Tag saveUsers reads. Teacher words give 2 and
        /// student words give 1. Any other text, empty included, is cleared and gets 3. Matching is
        /// on lower-cased text, so 'Teacher' also gives 2. Always returns true.
        /// </summary>
        private bool dataTrans(ListViewItem item)
        {
            try
            {
                string role = item.SubItems[7].Text.ToLower();
                if (role == "老师" || role == "教师" || role == "teacher" || role == "professor" || role == "lecturer")
                {
                    item.SubItems[7].Tag = 2;
                }
                else if (role == "学生" || role == "student")
                {
                    item.SubItems[7].Tag = 1;
                }
                else
                {
                    item.SubItems[7].Text = "";
                    item.SubItems[7].Tag = 3;
                }
            }
            catch { }
            return true;
        }

      

        /// <summary>
        /// Writes a one-line template of the seven header names, comma-separated in heads order, so
        /// a file built from it passes processHead. CheckFileExists is turned off so a new name can
        /// be chosen, and it stays off on the dialog btnFile_Click also uses. Write errors are
        /// ignored.
        /// </summary>
        private void lblFileModel_Click(object sender, EventArgs e)
        {
            openFileDialog.CheckFileExists = false;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string strPath = openFileDialog.FileName;
            try
            {
                StreamWriter sw = new StreamWriter(strPath, false, Encoding.Default);
                StringBuilder sb = new StringBuilder();
                sb.Append(controll.Properties.Resources.FrmUserCfg_UserName).Append(",");
                sb.Append(controll.Properties.Resources.FrmUserCfg_Sn).Append(",");
                sb.Append(controll.Properties.Resources.FrmUserCfg_ICCard).Append(",");
                sb.Append(controll.Properties.Resources.FrmDevAuth_UserPhone).Append(",");
                sb.Append(controll.Properties.Resources.FrmDevAuth_DpmSn).Append(",");
                sb.Append(controll.Properties.Resources.FrmSysAuth_DpmName).Append(",");
                sb.Append(controll.Properties.Resources.FrmDevAuth_UserType);
                sw.WriteLine(sb.ToString());
                sw.Flush();
                sw.Close();
            }
            catch
            { }
        }           
    }
}
