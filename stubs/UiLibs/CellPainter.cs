// Drawing helpers shared by the stand-in list controls in this assembly (GlacialList.cs and
// GlacialTreeList.cs). Internal: not part of any replaced library's surface.
using System.Drawing;
using System.Windows.Forms;

namespace UiLibs
{
    internal static class CellPainter
    {
        public const int TextPad = 3;

        public static StringFormat Format(ContentAlignment align, bool wrap)
        {
            StringFormat sf = new StringFormat();
            switch (align)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.MiddleLeft: case ContentAlignment.BottomLeft:
                    sf.Alignment = StringAlignment.Near; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                    sf.Alignment = StringAlignment.Far; break;
                default:
                    sf.Alignment = StringAlignment.Center; break;
            }
            switch (align)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.TopCenter: case ContentAlignment.TopRight:
                    sf.LineAlignment = StringAlignment.Near; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
                    sf.LineAlignment = StringAlignment.Far; break;
                default:
                    sf.LineAlignment = StringAlignment.Center; break;
            }
            sf.Trimming = StringTrimming.EllipsisCharacter;
            if (!wrap)
            {
                sf.FormatFlags |= StringFormatFlags.NoWrap;
            }
            return sf;
        }

        public static void DrawText(Graphics g, string text, Font font, Color color, Rectangle r, ContentAlignment align, bool wrap)
        {
            if (string.IsNullOrEmpty(text) || r.Width <= 2 * TextPad || r.Height <= 0)
            {
                return;
            }
            Rectangle tr = new Rectangle(r.X + TextPad, r.Y, r.Width - 2 * TextPad, r.Height);
            using (StringFormat sf = Format(align, wrap))
            using (SolidBrush b = new SolidBrush(color))
            {
                g.DrawString(text, font, b, tr, sf);
            }
        }

        /// <summary>Draws image <paramref name="index"/> at x, centred vertically in r; returns the
        /// width used (0 when there is no list or the index is out of range).</summary>
        public static int DrawImage(Graphics g, ImageList list, int index, int x, Rectangle r)
        {
            if (list == null || index < 0 || index >= list.Images.Count)
            {
                return 0;
            }
            Size s = list.ImageSize;
            list.Draw(g, x, r.Y + (r.Height - s.Height) / 2, index);
            return s.Width + 2;
        }

        public static void DrawHeaderCell(Graphics g, Rectangle r, Color back, string text, Font font, Color fore, ContentAlignment align, bool wrap)
        {
            if (back.A != 0)
            {
                using (SolidBrush b = new SolidBrush(back))
                {
                    g.FillRectangle(b, r);
                }
            }
            g.DrawLine(SystemPens.ControlDark, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            g.DrawLine(SystemPens.ControlDark, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            g.DrawLine(SystemPens.ControlLightLight, r.Left, r.Top, r.Left, r.Bottom - 2);
            DrawText(g, text, font, fore, r, align, wrap);
        }
    }
}
