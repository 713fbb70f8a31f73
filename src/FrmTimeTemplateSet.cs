/*
 * A dialog for creating or editing a named time template, with a name box and a span typed into
 * the same fixed "HH:mm-HH:mm" mask. The template constructor pre-fills both boxes from an
 * existing template; the parameterless one starts with an empty name and a blank mask. Key
 * handlers overwrite characters in place to keep the 11-character layout, and the span is checked
 * only when OK is pressed, which sets tbValid and closes with DialogResult.OK. Callers then read
 * tag, which is null when the name is empty, and interval, which is null unless tbValid is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace controll
{
    public class FrmTimeTemplateSet : Form
    {
        /// <summary>
        /// Set by btnOk_Click when the span passes, or preset by the template constructor.
        /// </summary>
        bool tbValid = false;
        TimeTemplate oldTemplate = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox tbInterval;
        private System.Windows.Forms.ErrorProvider error;
        private System.Windows.Forms.TextBox tbTag;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblInterval;

        /// <summary>
        /// An empty name box yields null rather than an empty string.
        /// </summary>
        public string tag
        {
            get
            {
                if (tbTag.TextLength > 0)
                {
                    return tbTag.Text;
                }
                return null;
            }

        }

        public string interval
        {
            get
            {
                if (tbValid)
                {
                    return tbInterval.Text;
                }
                return null;
            }

        }

        /// <summary>
        /// Builds the span text from the template's start and end with the HH:mm format, so 8:05 to
        /// 17:30 gives "08:05-17:30"; this overwrites the blank mask that Initialize wrote. tbValid
        /// is preset, so interval returns this text even if the span is never re-checked.
        /// </summary>
        public FrmTimeTemplateSet(TimeTemplate template)
        {
            Initialize();
            tbTag.Text = template.tag;
            String timeInterval = template.start.ToString("HH:mm") + "-" + template.end.ToString("HH:mm");
            tbInterval.Tag = timeInterval;
            tbInterval.Text = timeInterval;
            tbValid = true;
            oldTemplate = template;
        }

        public FrmTimeTemplateSet()
        {
            Initialize();
        }

        /// <summary>
        /// Shared by both constructors. InitializeComponent must run first because every later line
        /// sets properties on the controls it creates. The span box starts as the blank mask with
        /// the caret at 0, so typing fills the start hour first.
        /// </summary>
        private void Initialize()
        {
            InitializeComponent();

            btnOk.Text = controll.Properties.Resources.Common_Dialog_Confirm;
            btnCancel.Text = controll.Properties.Resources.Common_Dialog_Cancel;
            lblName.Text = controll.Properties.Resources.TimeTable_Name + ":";
            lblInterval.Text = controll.Properties.Resources.TimeTable_Interval + ":";
            tbInterval.Text = "  :  -  :  ";
            
            tbInterval.Select(0, 0);
        }

        /// <summary>
        /// Applies the same rule as the span check in FrmTimeTableSet, but only here: four runs of
        /// one or two digits or spaces, hours 0-23, minutes 0-59, and a start earlier than the end
        /// by hour*100+minute. For instance "09:00-09:00" compares 900 &lt; 900, which is false, so
        /// the box is flagged "Invalid" and the dialog stays open. A blank run makes int.Parse
        /// throw, which also falls through to the flag.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[0-9 ]{1,2}");
            try
            {
                System.Text.RegularExpressions.MatchCollection t = regex.Matches(tbInterval.Text);
                if (t.Count == 4)
                {
                    int[] pos = new int[4] { -1, -1, -1, -1 };
                    pos[3] = int.Parse(t[3].Value);
                    pos[2] = int.Parse(t[2].Value);
                    pos[1] = int.Parse(t[1].Value);
                    pos[0] = int.Parse(t[0].Value);
                    if ((pos[0] >= 0 && pos[0] <= 23)
                        && (pos[1] >= 0 && pos[1] <= 59)
                        && (pos[2] >= 0 && pos[2] <= 23)
                        && (pos[3] >= 0 && pos[3] <= 59)
                        && (pos[0] * 100 + pos[1] < pos[2] * 100 + pos[3]))
                    {
                        tbValid = true;
                        DialogResult = DialogResult.OK;
                        return;
                    }
                }
            }
            catch { }
            error.SetError(tbInterval, "Invalid");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Delete and Space behave as in FrmTimeTableSet: Delete writes a space over the slot at
        /// the caret (or over the slot after a separator when the caret is on one), and Space just
        /// advances the caret, stopping at 11.
        /// </summary>
        private void tbInterval_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;

                try
                {
                    int nowPos = tbInterval.SelectionStart;
                    string newText = tbInterval.Text;

                    if (nowPos == 11)
                    {
                        return;
                    }
                    if (nowPos == 2 || nowPos == 5 || nowPos == 8)
                    {
                        newText = newText.Substring(0, nowPos + 1) + " " + newText.Substring(nowPos + 2);
                        nowPos += 2;
                    }
                    else
                    {
                        newText = newText.Substring(0, nowPos) + " " + newText.Substring(nowPos + 1);
                        nowPos += 1;
                        if (nowPos == 2 || nowPos == 5 || nowPos == 8)
                        {
                            nowPos += 1;
                        }
                    }

                    tbInterval.Text = newText;
                    tbInterval.Select(nowPos, 0);
                }
                catch { }
            }
            else if (e.KeyCode == Keys.Space)
            {
                int pos = tbInterval.SelectionStart;
                if (pos < 11)
                {
                    pos += 1;
                }
                tbInterval.Select(pos, 0);
            }
        }

        /// <summary>
        /// Every key is marked handled, and edits happen by rebuilding Text. A digit typed at caret
        /// 5, on the '-', lands at index 6 and the caret moves to 7; a digit at caret 7 lands at
        /// index 7 and the caret jumps from 8 to 9, past the ':'. Characters other than digits,
        /// ':', '-', '.' and backspace are dropped.
        /// </summary>
        private void tbInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            int nowPos = tbInterval.SelectionStart;
            string newText = tbInterval.Text;
            e.Handled = true;

            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != ':' && e.KeyChar != '-' && e.KeyChar != '\b' && e.KeyChar != '.')
                {
                    return;
                }
            }

            try
            {
                if (e.KeyChar == ':' || e.KeyChar == '-')
                {
                    if (nowPos >= 11)
                    {
                        return;
                    }
                    if (nowPos == 2 || nowPos == 5 || nowPos == 8)
                    {
                        nowPos += 1;
                    }
                }
                else if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {
                    if (nowPos >= 11)
                    {
                        return;
                    }
                    if (nowPos == 2 || nowPos == 5 || nowPos == 8)
                    {
                        newText = newText.Substring(0, nowPos + 1) + e.KeyChar + newText.Substring(nowPos + 2);
                        nowPos += 2;
                    }
                    else
                    {
                        newText = newText.Substring(0, nowPos) + e.KeyChar + newText.Substring(nowPos + 1);
                        nowPos += 1;
                        if (nowPos == 2 || nowPos == 5 || nowPos == 8)
                        {
                            nowPos += 1;
                        }
                    }
                }
                else if (e.KeyChar == '\b')
                {
                    // Backspace at the start has nothing before it to blank.
                    if (nowPos == 0)
                    {
                        return;
                    }
                    // Just past a separator, backspace skips it and blanks the digit before it:
                    // caret 6 blanks index 4 and the caret lands on 4.
                    if (nowPos == 3 || nowPos == 6 || nowPos == 9)
                    {
                        newText = newText.Substring(0, nowPos - 2) + " " + newText.Substring(nowPos - 1);
                        nowPos -= 2;
                    }
                    else
                    {
                        newText = newText.Substring(0, nowPos - 1) + " " + newText.Substring(nowPos);
                        nowPos -= 1;
                    }
                }
                tbInterval.Text = newText;
                tbInterval.Select(nowPos, 0);
            }
            catch { }
        }

        private void tbInterval_TextChanged(object sender, EventArgs e)
        {
        }

        private void tbTag_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs name, span, OK, Cancel. AcceptButton and CancelButton bind Enter to
        /// btnOk_Click and Escape to btnCancel_Click, and btnCancel also carries
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbInterval = new System.Windows.Forms.TextBox();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblInterval = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.tbTag = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(112, 86);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(55, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(182, 86);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(55, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbInterval
            // 
            this.tbInterval.Location = new System.Drawing.Point(102, 45);
            this.tbInterval.Name = "tbInterval";
            this.tbInterval.Size = new System.Drawing.Size(134, 21);
            this.tbInterval.TabIndex = 1;
            this.tbInterval.TextChanged += new System.EventHandler(this.tbInterval_TextChanged);
            this.tbInterval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbInterval_KeyDown);
            this.tbInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbInterval_KeyPress);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(16, 48);
            this.lblInterval.MinimumSize = new System.Drawing.Size(80, 12);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(80, 12);
            this.lblInterval.TabIndex = 57;
            this.lblInterval.Text = "时间段:";
            this.lblInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(16, 14);
            this.lblName.MaximumSize = new System.Drawing.Size(59, 12);
            this.lblName.MinimumSize = new System.Drawing.Size(80, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 12);
            this.lblName.TabIndex = 58;
            this.lblName.Text = "时段名:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbTag
            // 
            this.tbTag.Location = new System.Drawing.Point(102, 9);
            this.tbTag.Name = "tbTag";
            this.tbTag.Size = new System.Drawing.Size(134, 21);
            this.tbTag.TabIndex = 0;
            this.tbTag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbTag_KeyDown);
            // 
            // FrmTimeTemplateSet
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(249, 121);
            this.Controls.Add(this.tbInterval);
            this.Controls.Add(this.tbTag);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTimeTemplateSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }          
}
