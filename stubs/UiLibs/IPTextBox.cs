// Stand-in for the iptb IP-address text box library (namespace iptb), which no package registry
// serves. Written only from the program's own calls (FrmIPSet, FrmSubNetEdit); it is not the
// original library. A TextBox that takes a dotted IPv4 address: digits and dots only, at most
// 15 characters; Text is the address text (callers parse it with IPAddress.Parse).
using System.Windows.Forms;

namespace iptb
{
    public class IPTextBox : TextBox
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText = "";

        public IPTextBox()
        {
            MaxLength = 15;
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value ?? "";
                toolTip.SetToolTip(this, toolTipText);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
