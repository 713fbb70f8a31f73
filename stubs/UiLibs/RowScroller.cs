// Row layout and scroll bars shared by the stand-in list controls in this assembly
// (GlacialList.cs and GlacialTreeList.cs): header and row heights, the content area left beside
// the bars, the first row shown and the horizontal offset. Internal: not part of any replaced
// library's surface.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UiLibs
{
    internal sealed class RowScroller
    {
        private readonly VScrollBar vbar = new VScrollBar();
        private readonly HScrollBar hbar = new HScrollBar();
        private Control owner;
        private bool settingBars;

        /// <summary>The client area less the scroll bars shown.</summary>
        public Rectangle Content;
        public int TopRow;
        public int HOffset;
        public int ItemHeight = 20;
        public int HeaderHeight;
        public bool HeaderVisible = true;

        public RowScroller(int headerHeight)
        {
            HeaderHeight = headerHeight;
        }

        public int RowsTop { get { return HeaderVisible ? HeaderHeight : 0; } }

        public int PageRows { get { return Math.Max(1, (Content.Height - RowsTop) / ItemHeight); } }

        public bool HeaderShown { get { return HeaderVisible && HeaderHeight > 0; } }

        public Rectangle HeaderArea { get { return new Rectangle(0, 0, Content.Width, HeaderHeight); } }

        public Rectangle RowsArea { get { return new Rectangle(0, RowsTop, Content.Width, Math.Max(0, Content.Height - RowsTop)); } }

        /// <summary>Puts the (hidden) bars on the owner; moving a bar scrolls and repaints it.</summary>
        public void Attach(Control owner)
        {
            this.owner = owner;
            vbar.Visible = false;
            hbar.Visible = false;
            vbar.ValueChanged += delegate { if (!settingBars) { TopRow = vbar.Value; owner.Invalidate(); } };
            hbar.ValueChanged += delegate { if (!settingBars) { HOffset = hbar.Value; owner.Invalidate(); } };
            owner.Controls.Add(vbar);
            owner.Controls.Add(hbar);
        }

        /// <summary>Shows the bars that <paramref name="rows"/> rows and columns of
        /// <paramref name="total"/> pixels need, and keeps the offsets in range.</summary>
        public void Update(int rows, int total)
        {
            int vw = SystemInformation.VerticalScrollBarWidth;
            int hh = SystemInformation.HorizontalScrollBarHeight;
            Size cs = owner.ClientSize;
            bool needV = rows * ItemHeight > cs.Height - RowsTop;
            bool needH = total > cs.Width - (needV ? vw : 0);
            needV = rows * ItemHeight > cs.Height - RowsTop - (needH ? hh : 0);
            Content = new Rectangle(0, 0, Math.Max(0, cs.Width - (needV ? vw : 0)), Math.Max(0, cs.Height - (needH ? hh : 0)));

            settingBars = true;
            TopRow = Math.Max(0, Math.Min(TopRow, rows - PageRows));
            HOffset = Math.Max(0, Math.Min(HOffset, total - Content.Width));
            vbar.Visible = needV;
            if (needV)
            {
                vbar.Bounds = new Rectangle(Content.Right, 0, vw, Content.Height);
                vbar.Minimum = 0;
                vbar.Maximum = Math.Max(0, rows - 1);
                vbar.LargeChange = PageRows;
                vbar.SmallChange = 1;
                vbar.Value = TopRow;
            }
            hbar.Visible = needH;
            if (needH)
            {
                hbar.Bounds = new Rectangle(0, Content.Bottom, Content.Width, hh);
                hbar.Minimum = 0;
                hbar.Maximum = Math.Max(0, total - 1);
                hbar.LargeChange = Math.Max(1, Content.Width);
                hbar.SmallChange = 20;
                hbar.Value = HOffset;
            }
            settingBars = false;
        }

        public void ScrollTo(int row, int rows)
        {
            row = Math.Max(0, Math.Min(row, rows - PageRows));
            if (row == TopRow)
            {
                return;
            }
            TopRow = row;
            settingBars = true;
            if (vbar.Visible)
            {
                vbar.Value = row;
            }
            settingBars = false;
            owner.Invalidate();
        }

        /// <summary>Scrolls the least that brings <paramref name="row"/> into view.</summary>
        public void EnsureVisible(int row, int rows)
        {
            if (row < TopRow)
            {
                ScrollTo(row, rows);
            }
            else if (row >= TopRow + PageRows)
            {
                ScrollTo(row - PageRows + 1, rows);
            }
        }

        /// <summary>Three rows a wheel notch.</summary>
        public void Wheel(int delta, int rows)
        {
            ScrollTo(TopRow - delta / 120 * 3, rows);
        }

        /// <summary>The row (maybe past the last one) at client point (x, y); -1 over the header,
        /// the bars or outside.</summary>
        public int RowAt(int x, int y)
        {
            if (!Content.Contains(x, y) || y < RowsTop)
            {
                return -1;
            }
            return TopRow + (y - RowsTop) / ItemHeight;
        }
    }
}
