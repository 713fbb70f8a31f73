/*
 * Lists projector types read from the MySQL store in a three-column list of position, type name
 * and power-off delay, and either manages them or, when built with a DevConfig, lets the user pick
 * one. In management mode, add and modify open FrmPrjSetting and then reload the whole list from
 * the store; delete removes by the type name shown in column 1. Import and export move types
 * through a .prj file made of back-to-back fixed-size PrjSetting records, converted with
 * StructToBytes and BytesToStruct. In picker mode the chosen type's serial settings and commands
 * are copied into the DevConfig and the form closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.IO;


using GlacialComponents.Controls;
using controll.Dialog;

namespace controll
{
    /// <summary>
    /// 投影类型管理：新增、修改、删除、批量导入导出
    /// </summary>
    public partial class FrmPrjManagent : Form
    {
        /// <summary>
        /// Win32 system-command message and command codes that go with the user32 imports below.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE       = 0xF010;
        public const int HTCAPTION     = 0x0002;
        /// <summary>
        /// Non-null only in picker mode; btn_select_Click writes the chosen type's settings into
        /// this object.
        /// </summary>
        DevConfig DevCfg = null;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// A null Cfg gives management mode with the designer's buttons. A non-null Cfg hides every
        /// edit button and shows btn_select instead.
        /// </summary>
        public FrmPrjManagent(DevConfig Cfg)
        {
            InitializeComponent();
            if (Cfg != null)
            {
                this.btn_add.Visible     = false;
                this.btn_delete.Visible  = false;
                this.btn_export.Visible  = false;
                this.btn_import.Visible  = false;
                this.btn_modify.Visible  = false;
                this.btn_select.Visible  = true;
            }
            // Stored after the button switch so btn_select_Click can tell the two modes apart.
            DevCfg = Cfg;
        }
        #region PrjSetting
        /// <summary>
        /// 投影类型数据结构
        /// </summary>
        [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Unicode)]
        public struct PrjSetting
        {
            /// <summary>
            /// Sequential layout with no padding: 256 bytes of Type, five 4-byte ints (20 bytes),
            /// then four 256-byte command arrays, so Marshal.SizeOf gives 256 + 20 + 1024 = 1300.
            /// Every .prj record is exactly this long.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] Type;
            public int PoweroffDelay;   //4字节
            public int CheckBit;        //4字节
            public int StopBit;         //4字节
            public int DataBit;         //4字节
            public int BaudRate;        //4字节
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] CmdOpen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] CmdClose;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] CmdFromVideo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] CmdFromPc;
        };
        #endregion
        #region EventHandle
        /// <summary>
        /// Column 0 holds the row's position in the returned list, not a store key. With three
        /// types the rows show 0, 1 and 2.
        /// </summary>
        private void FrmPrjManagent_Load(object sender, EventArgs e)
        {
            ArrayList prjs = MysqlAccess.MySql.DB_ProjTypesGet();
            if (prjs != null)
            {
                for (int i = 0; i < prjs.Count; i++)
                {
                    ProjectorType pt = (ProjectorType)prjs[i];
                    GLItem item = lView_prj.Items.Add(i.ToString());
                    item.SubItems[1].Text = pt.Type;
                    item.SubItems[2].Text = pt.PoweroffDelay.ToString();
                }
            }
           
        }
        private void btn_return_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Deletes from the store first, keyed by the type text in column 1, then removes the row.
        /// The remaining rows keep their old position numbers until the list is reloaded.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            GLItem item = this.GetSelectedItem();
            if (item == null)
            {
                return;
            }
            MysqlAccess.MySql.DB_ProjTypeDelete(item.SubItems[1].Text);
            // BeginUpdate/EndUpdate bracket the removal so the list redraws once.
            this.lView_prj.BeginUpdate();
            this.lView_prj.Items.Remove(item);
            this.lView_prj.EndUpdate();
        }
        private void btn_add_Click(object sender, EventArgs e)
        {
            FrmPrjSetting fps = new FrmPrjSetting();
            fps.ShowDialog();
            // FrmPrjSetting.prjSetting is a static flag read after the modal dialog closes. While
            // it is false, nothing is reloaded.
            if (FrmPrjSetting.prjSetting == false)
            {
                return;
            }
            else
            {
                // The list is cleared and rebuilt from the store, so rows added elsewhere also
                // appear, and numbering restarts at 0.
                this.lView_prj.Items.Clear();
                try
                {
                    ArrayList prjs = MysqlAccess.MySql.DB_ProjTypesGet();
                    if (prjs == null)
                    {
                        return;
                    }
                    for (int i = 0; i < prjs.Count; i++)
                    {
                        ProjectorType pt = (ProjectorType)prjs[i];
                        GLItem item = lView_prj.Items.Add(i.ToString());
                        item.SubItems[1].Text = pt.Type;
                        item.SubItems[2].Text = pt.PoweroffDelay.ToString();
                    }
                }
                catch
                {
                }
                // Resets the shared static flag so the next add starts from false.
                FrmPrjSetting.prjSetting = false;
            }
        }
        private void btn_modify_Click(object sender, EventArgs e)
        {
            GLItem it = this.GetSelectedItem();
            if (it == null)
            {
                return;
            }
            else
            {
                // The dialog gets the trimmed type name as its key. The list is reloaded
                // afterwards whatever the dialog's outcome.
                FrmPrjSetting m_ModifyConfig = new FrmPrjSetting(it.SubItems[1].Text.Trim());
                m_ModifyConfig.ShowDialog();
                this.lView_prj.Items.Clear();
                this.lView_prj.Items.Clear();
                try
                {
                    ArrayList prjs = MysqlAccess.MySql.DB_ProjTypesGet();
                    if (prjs != null)
                    {
                        for (int i = 0; i < prjs.Count; i++)
                        {
                            ProjectorType pt = (ProjectorType)prjs[i];
                            GLItem item = lView_prj.Items.Add(i.ToString());
                            item.SubItems[1].Text = pt.Type;
                            item.SubItems[2].Text = pt.PoweroffDelay.ToString();
                        }
                    }
                }
                catch
                {
                }
            }
        }
        private void btn_select_Click(object sender, EventArgs e)
        {
            GLItem it = this.GetSelectedItem();
            if (it == null)
            {
                return;
            }
            else
            {
                if (DevCfg == null)
                {
                    return;
                }
                // Looks up the full record by the displayed type name. The NUL trimming removes
                // trailing padding from the command strings before they go into the device config.
                ProjectorType PT = MysqlAccess.MySql.DB_GetProjType(it.SubItems[1].Text.Trim());
                DevCfg.Cfg_ProjectorType = PT.Type;
                DevCfg.CheckBit          = PT.CheckBit; 
                DevCfg.StopBit           = PT.StopBit;  
                DevCfg.DataBit           = PT.DataBit;  
                DevCfg.BaudRate          = PT.BaudRate; 
                DevCfg.CmdOpen           = PT.CmdOpen.TrimEnd('\0');
                DevCfg.CmdClose          = PT.CmdClose.TrimEnd('\0');
                DevCfg.CmdFromPc         = PT.CmdFromPc.TrimEnd('\0');
                DevCfg.CmdFromVideo      = PT.CmdFromVideo.TrimEnd('\0');
                DevCfg.Cfg_PoweroffDelay = PT.PoweroffDelay;

                // Closing here is how the picker hands back its result; the caller reads it from
                // the DevConfig it passed in.
                this.Close();
            }
        }
        private void pBox_close_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }
        private void btn_import_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFrm = new OpenFileDialog();
            openFrm.Filter = "prj files (*.prj)|*.prj";
            if (openFrm.ShowDialog() == DialogResult.OK)
            {
                // The file is stored into the database first. The list is then rebuilt from the
                // store rather than from the file, so it shows the merged result.
                this.ImportFromPRJ(openFrm.FileName);
                this.lView_prj.BeginUpdate();
                this.lView_prj.Items.Clear();
                ArrayList prjs = MysqlAccess.MySql.DB_ProjTypesGet();
                if (prjs != null)
                {
                    for (int i = 0; i < prjs.Count; i++)
                    {
                        ProjectorType pt = (ProjectorType)prjs[i];
                        GLItem item      = lView_prj.Items.Add(i.ToString());
                        item.SubItems[1].Text = pt.Type;
                        item.SubItems[2].Text = pt.PoweroffDelay.ToString();
                    }
                }
                this.lView_prj.EndUpdate();
            }
        }
        private void ImportFromPRJ(string fileName)
        {
            // Each read asks for one 1300-byte record; a 2600-byte file gives two passes through
            // the loop. The loop ends when Read returns 0 at end of file.
            FileStream fs = new FileStream(fileName,FileMode.Open,FileAccess.Read);
            PrjSetting prjSet = new PrjSetting();
            byte[] setting = new byte[Marshal.SizeOf(prjSet)];
            while (fs.Read(setting,0,setting.Length)>0)
            {
                prjSet = BytesToStruct(setting);
                ProjectorType pt = new ProjectorType();
                // The type name is decoded as GB2312 and trimmed of NULs at both ends. The command
                // fields are decoded as ASCII and trimmed only at the end.
                pt.Type = System.Text.Encoding.GetEncoding("gb2312").GetString(prjSet.Type).Trim('\0');
                pt.PoweroffDelay = prjSet.PoweroffDelay; 
                pt.CheckBit = prjSet.CheckBit;
                pt.StopBit = prjSet.StopBit;
                pt.DataBit = prjSet.DataBit;
                pt.BaudRate = prjSet.BaudRate;
                pt.CmdOpen = System.Text.Encoding.ASCII.GetString(prjSet.CmdOpen).TrimEnd('\0');
                pt.CmdClose = System.Text.Encoding.ASCII.GetString(prjSet.CmdClose).TrimEnd('\0');
                pt.CmdFromPc = System.Text.Encoding.ASCII.GetString(prjSet.CmdFromPc).TrimEnd('\0');
                pt.CmdFromVideo = System.Text.Encoding.ASCII.GetString(prjSet.CmdFromVideo).TrimEnd('\0');
                // Each decoded record is written to the store as it is read, so records before a
                // failing one are already stored.
                MysqlAccess.MySql.DB_PutProjType(pt,null);
            }
            fs.Close();   
        }
        /// <summary>
        /// Sets the first size bytes of buf to val; size must not exceed buf.Length.
        /// </summary>
        private void MemSet(byte[] buf, byte val, int size)
        {
            for (int i = 0; i < size; i++)
            {
                buf[i] = val;
            }
        }
        /// <summary>
        /// Writes every stored type as one 1300-byte record to a file created or overwritten by
        /// FileMode.Create. If the store returns null, the created file is left empty.
        /// </summary>
        private void btn_export_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFrm = new SaveFileDialog();
            saveFrm.Filter = "prj files (*.prj)|*.prj";
            saveFrm.AddExtension = true;
            saveFrm.Title = Properties.Resources.DevCtrl_PrjConfig;

            PrjSetting prjSet = new PrjSetting();
            if (saveFrm.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(saveFrm.FileName,FileMode.Create,FileAccess.Write);
                ArrayList prjs = MysqlAccess.MySql.DB_ProjTypesGet();
                if (prjs == null)
                {
                    fs.Close();
                    return;
                }
                // The five arrays are allocated once at 256 bytes so each marshals into its fixed
                // slot, and they are reused for every type.
                prjSet = new PrjSetting();
                prjSet.Type = new byte[256];
                prjSet.CmdClose = new byte[256];
                prjSet.CmdFromPc = new byte[256];
                prjSet.CmdFromVideo = new byte[256];
                prjSet.CmdOpen = new byte[256];
                foreach( ProjectorType pt in prjs)
                {
                    int i;
                    // Zeroing before each copy stops bytes from the previous type remaining. If
                    // "ABCDE" came before "AB", the second record would otherwise read back as
                    // "ABCDE".
                    for (i = 0; i < 256; i++)
                    {
                        prjSet.Type[i] = 0;
                        prjSet.CmdClose[i] = 0;
                        prjSet.CmdFromPc[i] = 0;
                        prjSet.CmdFromVideo[i] = 0;
                        prjSet.CmdOpen[i] = 0;
                    }
                    // Each string is GB2312-encoded and copied byte by byte. Text that encodes to
                    // more than 256 bytes throws IndexOutOfRangeException in the copy loop.
                    byte[] ty = System.Text.Encoding.GetEncoding("gb2312").GetBytes(pt.Type);
                    int byteCount = ty.Length;
                    for (i = 0; i < byteCount; i++)
                    {
                        prjSet.Type[i] = ty[i];
                    }
                    ty = System.Text.Encoding.GetEncoding("gb2312").GetBytes(pt.CmdOpen);
                    byteCount = ty.Length;
                    for (i = 0; i < byteCount; i++)
                    {
                        prjSet.CmdOpen[i] = ty[i];
                    }
                    ty = System.Text.Encoding.GetEncoding("gb2312").GetBytes(pt.CmdClose);
                    byteCount = ty.Length;
                    for (i = 0; i < byteCount; i++)
                    {
                        prjSet.CmdClose[i] = ty[i];
                    }
                    ty = System.Text.Encoding.GetEncoding("gb2312").GetBytes(pt.CmdFromVideo);
                    byteCount = ty.Length;
                    for (i = 0; i < byteCount; i++)
                    {
                        prjSet.CmdFromVideo[i] = ty[i];
                    }
                    ty = System.Text.Encoding.GetEncoding("gb2312").GetBytes(pt.CmdFromPc);
                    byteCount = ty.Length;
                    for (i = 0; i < byteCount; i++)
                    {
                        prjSet.CmdFromPc[i] = ty[i];
                    }
                    prjSet.PoweroffDelay = pt.PoweroffDelay;
                    prjSet.CheckBit = pt.CheckBit;
                    prjSet.StopBit = pt.StopBit;
                    prjSet.DataBit = pt.DataBit;
                    prjSet.BaudRate = pt.BaudRate;
                    byte[] bt = StructToBytes(prjSet);
                    fs.Write(bt,0,bt.Length);
                    // Clears the record bytes after they have been written to the stream.
                    MemSet(bt,(byte)0,bt.Length);
                    fs.Flush();
                }
                fs.Close();
            }
        }
        /// <summary>
        /// Marshals the struct into an unmanaged block of Marshal.SizeOf bytes and copies it out
        /// into a managed array. The finally block frees the block even when marshalling throws.
        /// </summary>
        private static byte[] StructToBytes(object structObj)
        {
            int size = Marshal.SizeOf(structObj);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structObj, buffer, false);
                byte[] bytes = new byte[size];
                Marshal.Copy(buffer, bytes, 0, size);
                return bytes;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
        /// <summary>
        /// An input shorter than 1300 bytes yields a default PrjSetting whose arrays are null.
        /// Otherwise only the first 1300 bytes are copied and unmarshalled.
        /// </summary>
        private static PrjSetting BytesToStruct(byte[] rawdatas)
        {
            Type type = typeof(PrjSetting);
            int rawsize = Marshal.SizeOf(type);
            if (rawsize > rawdatas.Length)
                return new PrjSetting();
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            try
            {
                Marshal.Copy(rawdatas, 0, buffer, rawsize);
                return (PrjSetting)Marshal.PtrToStructure(buffer, type);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
        /// <summary>
        /// AllowMultiselect is false, so at most one item is selected. Returns that item, or null
        /// when nothing is selected; every caller stops on null.
        /// </summary>
        private GLItem GetSelectedItem()
        {
            if (this.lView_prj.SelectedItems.Count == 0)
            {
                return null;
            }
            return (GLItem)this.lView_prj.SelectedItems[0];

        }
        #endregion
    }
} ///// end of namespace controll.
