using System;

namespace controll
{
	/// <summary>
	/// Who used which device and when: the device log, limited to the entries that name a
	/// controlling user (all users for null, otherwise the given one).
	/// </summary>
	public class FrmUserLog : FrmDeviceLog
	{
		public FrmUserLog(AuthorizedUsers User)
			: base(null)
		{
			this.Condition = (User == null) ? "CtrlUser is not null" : "CtrlUser = " + User.UserID;
			this.Text = Properties.Resources.FrmUserLog_Title;
		}
	}
}
