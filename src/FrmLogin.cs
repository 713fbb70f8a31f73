/*
 * Shows a borderless login window that takes a server, user name and password, checks them against
 * a MySQL database through MysqlAccess, and on success hides itself and opens FrmMain. On load it
 * reads a small text file to prefill the server and user name, and after a successful login it
 * rewrites that file. The static SERVER, USERNAME, PASSWORD and DATABASE fields are shared by the
 * file reader, the confirm handler and the writer, so their values depend on which of these ran
 * last. After each confirm attempt, a two-second timer disables the confirm picture box and blocks
 * Enter-key logins until it ticks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Runtime.InteropServices;
using MySql.Data.MySqlClient;

namespace controll
{
	/// <summary>
	/// FrmLogin 的摘要说明。
	/// </summary>
	public class FrmLogin : System.Windows.Forms.Form
	{
		/// <summary>
		/// ReleaseCapture and SendMessage let the form be dragged even though it has no title bar.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();
		[DllImport("user32.dll")]
		public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
		/// <summary>
		/// Sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF012) makes Windows start a move, as
		/// if the caption were being dragged.
		/// </summary>
		public const int WM_SYSCOMMAND = 0X112;
		public const int SC_MOVE=0XF010;
		public const int HTCAPTION=0X0002;

		private const string DirPath = ".\\";
		/// <summary>
		/// This is a relative path, so it resolves against the current working directory.
		/// </summary>
		private const string LogInListFile = ".\\\\LogInList.ini";
		/// <summary>
		/// These are shared state: Load fills them from the file, and confirm overwrites them
		/// before connecting.
		/// </summary>
		public static string SERVER = "";
		public static string USERNAME = "";
		public static string PASSWORD = "";
		public static string DATABASE;
		public static FrmMain frmMain;

		private Point MyOffest;
		/// <summary>
		/// Set to true when reading the login file throws. Load then ignores whatever was read and
		/// uses the defaults.
		/// </summary>
		private bool FAULTFORMAT;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox pBox_topBg;
		private System.Windows.Forms.PictureBox pBox_close;
		private System.Windows.Forms.PictureBox pBox_mainBg;
		private System.Windows.Forms.Label lbl_pwd;
		private System.Windows.Forms.Label lbl_server;
		private System.Windows.Forms.Label lbl_userName;
		private System.Windows.Forms.TextBox tBox_pwd;
		private System.Windows.Forms.TextBox tBox_server;
		private System.Windows.Forms.TextBox tBox_userName;
		private System.Windows.Forms.PictureBox pBox_confirm;
		private System.Windows.Forms.PictureBox pBox_cancel;
		private System.Windows.Forms.ErrorProvider error;
		private System.Windows.Forms.Timer loginWaitTimer;

		/// <summary>
		/// False from a confirm attempt until the timer ticks. Enter key presses only trigger a
		/// login while this is true.
		/// </summary>
		private Boolean timerExpired = true;

		public FrmLogin()
		{
			InitializeComponent();

			this.pBox_confirm.Image = controll.Properties.Resources.btn_confirm;
			this.pBox_cancel.Image = controll.Properties.Resources.btn_cancel;
			this.pBox_mainBg.Image = controll.Properties.Resources.LoginBkgd;

			this.lbl_pwd.Text = controll.Properties.Resources.Login_Passwd + ":";
			this.lbl_server.Text = controll.Properties.Resources.Common_Server + ":";
			this.lbl_userName.Text = controll.Properties.Resources.Login_User + ":";
		}

		/// <summary>
		/// Both arguments are ignored, so callers can pass null.
		/// </summary>
		public void ShapedForm_MouseDown(object sender , MouseEventArgs e)
		{
			ReleaseCapture();
			SendMessage(this.Handle,WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
		}

		private void pBox_close_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Close();
		}

		private void pBox_close_MouseEnter(object sender, System.EventArgs e)
		{
			this.pBox_close.Image = controll.Properties.Resources.loginCloseEnter;
		}

		private void pBox_close_MouseLeave(object sender, System.EventArgs e)
		{
			this.pBox_close.Image = controll.Properties.Resources.loginClose;
		}

		private void pBox_close_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pBox_close.Image = controll.Properties.Resources.loginCloseClick;
		}

		private void pBox_topBg_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Stores the press point negated, relative to the title strip.
			MyOffest = new Point(-e.X ,-e.Y );
		}

		private void pBox_topBg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				if(MyOffest.Y < -26)
				{
					return;
				}
				// Fires on every move while the left button is held. Windows then runs the drag
				// itself.
				this.ShapedForm_MouseDown(null, null);
			}
		}

		private void pBox_confirm_MouseEnter(object sender, System.EventArgs e)
		{
			this.pBox_confirm.Image = controll.Properties.Resources.btn_confirmEnter;
		}

		private void pBox_confirm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pBox_confirm.Image = controll.Properties.Resources.btn_confirmClick;
		}

		private void pBox_confirm_MouseLeave(object sender, System.EventArgs e)
		{
			this.pBox_confirm.Image = controll.Properties.Resources.btn_confirm;
		}

		private void pBox_cancel_MouseEnter(object sender, System.EventArgs e)
		{
			this.pBox_cancel.Image = controll.Properties.Resources.btn_cancelEnter;
		}

		private void pBox_cancel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pBox_cancel.Image = controll.Properties.Resources.btn_cancelClick;
		}

		private void pBox_cancel_MouseLeave(object sender, System.EventArgs e)
		{
			this.pBox_cancel.Image = controll.Properties.Resources.btn_cancel;
		}

		// 创建临时文件
		private void CreateFile()
		{
			try
			{
				FileStream fs = new FileStream(LogInListFile, FileMode.OpenOrCreate);
				StreamWriter sw = new StreamWriter(fs);
				sw.WriteLine("SERVER  = ");
				sw.WriteLine("USERNAME = ");
				sw.Close();
				fs.Close();
			}
			catch { }
		}

		// 读取上次保存的用户登陆记录
		private void LogInFileRead (string strFileName)
		{
			string strLine = "";
			try
			{
				// OpenOrCreate creates an empty file on first run. The null first line then
				// returns early and leaves the statics unchanged.
				FileStream fs = new FileStream(strFileName, FileMode.OpenOrCreate);
				StreamReader sr = new StreamReader(fs);
				strLine = sr.ReadLine();
				if(strLine == null)
				{
					sr.Close();
					fs.Close();
					return; //已到达文件尾
				}
				string strLogInWord;//存储登陆标识
				while(strLine!=null)
				{
					try
					{
						strLogInWord = strLine;
						// The value is the text two characters past '='. For example, "SERVER =
						// db1" has '=' at index 7, so the value is the substring from index 9,
						// "db1". Later matching lines override earlier ones.
						if(strLogInWord.Contains("SERVER ="))
						{
							SERVER = strLogInWord.Substring(strLogInWord.IndexOf('=')+2);
						}
						else if(strLogInWord.Contains("USERNAME ="))
						{
							USERNAME = strLogInWord.Substring(strLogInWord.IndexOf('=')+2);
							// A user name containing a space, tab, newline, quote or semicolon is
							// discarded. Load then falls back to "admin", which matches the keys
							// that tBox_username_KeyPress blocks.
							if(USERNAME.IndexOfAny(new char[]{' ','\t','\n','\'',';'}) != -1)
							{
								USERNAME = "";
							}
						}
					}
					catch
					{
						// Reached, for example, when a line ends in "=": "SERVER =" has length 8,
						// and Substring(9) throws.
						this.FAULTFORMAT = true;
						sr.Close();
						fs.Close();
						return;
					}
					strLine=sr.ReadLine();
				}
				sr.Close();
				fs.Close();
			}
			catch(Exception)
			{
				this.FAULTFORMAT = true;
			}
		}

		// 保存登陆记录
		private void LogInFileWrite(string strListName)
		{
			try
			{
				// Truncate needs an existing file; a missing one raises an IOException, which is
				// rethrown and then swallowed by the caller. The user name written comes from the
				// text box, because USERNAME holds the database account by this point.
				FileStream fs = new FileStream(strListName, FileMode.Truncate);
				StreamWriter sw = new StreamWriter(fs);
				sw.WriteLine("SERVER = "+SERVER);
				sw.WriteLine("USERNAME = "+this.tBox_userName.Text);
				sw.Close();
				fs.Close();
			}
			catch(IOException LogInfileError)
			{
				throw new Exception("IO exception occured! Error:" + LogInfileError.ToString());
			}
	
	} // end of LogInFileWrite()

		private void pBox_confirm_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The statics are overwritten before connecting. USERNAME and PASSWORD now hold the
			// database account from app settings, not what the user typed.
			SERVER = this.tBox_server.Text.Trim();
			// The database account comes from the program's settings (app.config), not the binary.
			USERNAME = System.Configuration.ConfigurationManager.AppSettings["DbUser"];
			PASSWORD = System.Configuration.ConfigurationManager.AppSettings["DbPassword"];
			DATABASE = "nccs";
			try
			{
				// 实例化数据操作类
				MysqlAccess.MySql = new MysqlAccess(SERVER, USERNAME, PASSWORD, DATABASE);

				//连接到服务器
				if(MysqlAccess.MySql.OpenConnection(null))
				{	
					//检查用户信息
					if(MysqlAccess.MySql.DB_LoginCheck(tBox_pwd.Text, tBox_userName.Text)==false)
					{
						// When the check fails, a positive id selects the privilege message.
						// Otherwise the password is treated as wrong, and the password box is
						// cleared and focused.
						if(MysqlAccess.MySql.DB_GetUserID() > 0)
						{
							MessageBox.Show(Properties.Resources.FrmLogin_MsgNeedPri);
						}
						else
						{
							MessageBox.Show(Properties.Resources.Tip_PasswordError,
								Properties.Resources.Error_Password,
								MessageBoxButtons.OK);
							this.tBox_pwd.Text = "";
							this.tBox_pwd.Select();
						}
					}
					else
					{
						// The form is hidden rather than closed, so it stays alive while FrmMain
						// runs.
						this.Hide();
						//Save login status to file
						try
						{
							LogInFileWrite(LogInListFile);
						}
						catch { }
						//enter the main menu
						try
						{
							frmMain = new FrmMain();
							frmMain.Show();
						}
						catch (Exception routeException)
						{
							this.tBox_pwd.Select();
						}
					}
				}
				else
				{
					// If the connection fails, the password is cleared and focus returns to the
					// server box.
					this.tBox_pwd.Text = "";
					this.tBox_server.Select();
				}
			}
			catch(Exception routeException)
			{
				this.tBox_pwd.Text = "";
				this.tBox_server.Select();
			}
			// Runs after every outcome, including success and any caught exception, so repeated
			// clicks or Enter presses are throttled for the timer interval of 2000 ms.
			timerExpired = false;
			loginWaitTimer.Enabled = true;
			pBox_confirm.Enabled = false;
		}

		private void pBox_cancel_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Application.Exit();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pBox_topBg = new System.Windows.Forms.PictureBox();
			this.pBox_close = new System.Windows.Forms.PictureBox();
			this.pBox_mainBg = new System.Windows.Forms.PictureBox();
			this.lbl_pwd = new System.Windows.Forms.Label();
			this.lbl_server = new System.Windows.Forms.Label();
			this.lbl_userName = new System.Windows.Forms.Label();
			this.tBox_pwd = new System.Windows.Forms.TextBox();
			this.tBox_server = new System.Windows.Forms.TextBox();
			this.tBox_userName = new System.Windows.Forms.TextBox();
			this.pBox_confirm = new System.Windows.Forms.PictureBox();
			this.pBox_cancel = new System.Windows.Forms.PictureBox();
			this.error = new System.Windows.Forms.ErrorProvider(this.components);
			this.loginWaitTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pBox_topBg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox_close)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox_mainBg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox_confirm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox_cancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			this.SuspendLayout();
			// 
			// pBox_topBg
			// 
			this.pBox_topBg.BackColor = System.Drawing.Color.Transparent;
			this.pBox_topBg.BackgroundImage = controll.Properties.Resources.smallbars;
			this.pBox_topBg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pBox_topBg.Location = new System.Drawing.Point(0,0);
			this.pBox_topBg.Name = "pBox_topBg";
			this.pBox_topBg.Size = new System.Drawing.Size(396, 24);
			this.pBox_topBg.TabIndex = 0;
			this.pBox_topBg.TabStop = false;
			this.pBox_topBg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_topBg_MouseDown);
			this.pBox_topBg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBox_topBg_MouseMove);
			// 
			// pBox_close
			// 
			this.pBox_close.BackColor = System.Drawing.Color.Transparent;
			this.pBox_close.BackgroundImage = controll.Properties.Resources.loginClose;
			this.pBox_close.Location = new System.Drawing.Point(350, 0);
			this.pBox_close.Name = "pBox_close";
			this.pBox_close.Size = new System.Drawing.Size(37, 22);
			this.pBox_close.TabIndex = 12;
			this.pBox_close.TabStop = false;
			this.pBox_close.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_close_MouseClick);
			this.pBox_close.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_close_MouseDown);
			this.pBox_close.MouseEnter += new System.EventHandler(this.pBox_close_MouseEnter);
			this.pBox_close.MouseLeave += new System.EventHandler(this.pBox_close_MouseLeave);
			// 
			// pBox_mainBg
			// 
			this.pBox_mainBg.BackColor = System.Drawing.Color.Transparent;
			this.pBox_mainBg.BackgroundImage = controll.Properties.Resources.LoginBkgd;
			this.pBox_mainBg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pBox_mainBg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pBox_mainBg.Location = new System.Drawing.Point(0, 24);
			this.pBox_mainBg.Name = "pBox_mainBg";
			this.pBox_mainBg.Size = new System.Drawing.Size(396, 243);
			this.pBox_mainBg.TabIndex = 16;
			this.pBox_mainBg.TabStop = false;
			// 
			// lbl_pwd
			// 
			this.lbl_pwd.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.lbl_pwd.BackColor = System.Drawing.Color.Transparent;
			this.lbl_pwd.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_pwd.Location = new System.Drawing.Point(131, 180);
			this.lbl_pwd.Name = "lbl_pwd";
			this.lbl_pwd.Size = new System.Drawing.Size(89, 20);
			this.lbl_pwd.TabIndex = 17;
			this.lbl_pwd.Text = "密  码:";
			this.lbl_pwd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_server
			// 
			this.lbl_server.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.lbl_server.BackColor = System.Drawing.Color.Transparent;
			this.lbl_server.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_server.Location = new System.Drawing.Point(139, 111);
			this.lbl_server.Name = "lbl_server";
			this.lbl_server.Size = new System.Drawing.Size(81, 18);
			this.lbl_server.TabIndex = 18;
			this.lbl_server.Text = "服务器:";
			this.lbl_server.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_userName
			// 
			this.lbl_userName.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.lbl_userName.BackColor = System.Drawing.Color.Transparent;
			this.lbl_userName.ForeColor = System.Drawing.SystemColors.Window;
			this.lbl_userName.Location = new System.Drawing.Point(141, 145);
			this.lbl_userName.Name = "lbl_userName";
			this.lbl_userName.Size = new System.Drawing.Size(79, 18);
			this.lbl_userName.TabIndex = 19;
			this.lbl_userName.Text = "用户名:";
			this.lbl_userName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tBox_pwd
			// 
			this.tBox_pwd.Location = new System.Drawing.Point(226, 181);
			this.tBox_pwd.Name = "tBox_pwd";
			this.tBox_pwd.Size = new System.Drawing.Size(140, 21);
			this.tBox_pwd.TabIndex = 3;
			this.tBox_pwd.UseSystemPasswordChar = true;
			this.tBox_pwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBox_server_KeyPress);
			// 
			// tBox_server
			//
			this.tBox_server.Location = new System.Drawing.Point(226, 111);
			this.tBox_server.Name = "tBox_server";
			this.tBox_server.Size = new System.Drawing.Size(140, 21);
			this.tBox_server.TabIndex = 1;
			this.tBox_server.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBox_server_KeyPress);
			// 
			// tBox_userName
			// 
			this.tBox_userName.Location = new System.Drawing.Point(226, 145);
			this.tBox_userName.Name = "tBox_userName";
			this.tBox_userName.Size = new System.Drawing.Size(140, 21);
			this.tBox_userName.TabIndex = 2;
			this.tBox_userName.Text = "admin";
			this.tBox_userName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBox_username_KeyPress);
			// 
			// pBox_confirm
			// 
			this.pBox_confirm.Image = controll.Properties.Resources.btn_confirm;
			this.pBox_confirm.Location = new System.Drawing.Point(195, 221);
			this.pBox_confirm.Name = "pBox_confirm";
			this.pBox_confirm.Size = new System.Drawing.Size(73, 23);
			this.pBox_confirm.TabIndex = 23;
			this.pBox_confirm.TabStop = false;
			this.pBox_confirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_confirm_MouseClick);
			this.pBox_confirm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_confirm_MouseDown);
			this.pBox_confirm.MouseEnter += new System.EventHandler(this.pBox_confirm_MouseEnter);
			this.pBox_confirm.MouseLeave += new System.EventHandler(this.pBox_confirm_MouseLeave);
			// 
			// pBox_cancel
			// 
			this.pBox_cancel.Image = controll.Properties.Resources.btn_cancel;
			this.pBox_cancel.Location = new System.Drawing.Point(293, 221);
			this.pBox_cancel.Name = "pBox_cancel";
			this.pBox_cancel.Size = new System.Drawing.Size(73, 23);
			this.pBox_cancel.TabIndex = 24;
			this.pBox_cancel.TabStop = false;
			this.pBox_cancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pBox_cancel_MouseClick);
			this.pBox_cancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_cancel_MouseDown);
			this.pBox_cancel.MouseEnter += new System.EventHandler(this.pBox_cancel_MouseEnter);
			this.pBox_cancel.MouseLeave += new System.EventHandler(this.pBox_cancel_MouseLeave);
			// 
			// error
			// 
			this.error.ContainerControl = this;
			// 
			// loginWaitTimer
			// 
			this.loginWaitTimer.Interval = 2000;
			this.loginWaitTimer.Tick += new System.EventHandler(this.loginWaitTimer_Tick);
			// 
			// FrmLogin
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = controll.Properties.Resources.LoginBkgd;
			this.ClientSize = new System.Drawing.Size(396, 267);
			this.Controls.Add(this.pBox_cancel);
			this.Controls.Add(this.pBox_confirm);
			this.Controls.Add(this.tBox_userName);
			this.Controls.Add(this.tBox_server);
			this.Controls.Add(this.tBox_pwd);
			this.Controls.Add(this.lbl_userName);
			this.Controls.Add(this.lbl_server);
			this.Controls.Add(this.lbl_pwd);
			this.Controls.Add(this.pBox_mainBg);
			this.Controls.Add(this.pBox_close);
			this.Controls.Add(this.pBox_topBg);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = controll.Properties.Resources.program_icon;
			this.Name = "FrmLogin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "登录";
			this.Load += new System.EventHandler(this.FrmLogin_Load);
			((System.ComponentModel.ISupportInitialize)(this.pBox_topBg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox_close)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox_mainBg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox_confirm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBox_cancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void FrmLogin_Load(object sender, System.EventArgs e)
		{
			LogInFileRead(LogInListFile);

			// Prefills only when both values are non-empty and reading raised no error.
			if(USERNAME != "" && SERVER != "" && !FAULTFORMAT)
			{
				this.tBox_server.Text = SERVER;
				this.tBox_userName.Text = USERNAME;
			}
			else
			{
				this.tBox_server.Text = "(local)";
				this.tBox_userName.Text = "admin";
			}
		}

		// 输入回车，实现登录动作
		private void tBox_server_KeyPress(object sender, KeyPressEventArgs e)
		{
			// This handler is shared by the server and password boxes. Enter logs in only once the
			// wait timer has expired.
			if(e.KeyChar == '\r' && timerExpired)
			{
				this.pBox_confirm_MouseClick(null, null);
			}
		}

		// 输入空格，回车实现登录动作
		private void tBox_username_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Swallows the same characters that LogInFileRead rejects in a saved user name.
			if(e.KeyChar == ' ' || e.KeyChar=='\t' ||e.KeyChar==';' || e.KeyChar=='\'')
				e.Handled = true;
			if(e.KeyChar == '\r' && timerExpired)
			{
				this.pBox_confirm_MouseClick(null, null);
			}
		}

		private void loginWaitTimer_Tick(object sender, EventArgs e)
		{
			this.timerExpired = true;
			// Disabling the timer here makes it fire once per confirm attempt.
			this.loginWaitTimer.Enabled = false;
			pBox_confirm.Enabled = true;
		}

	}
}
