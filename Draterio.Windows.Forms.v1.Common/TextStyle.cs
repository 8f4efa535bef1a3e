/*
 * Holds how a text looks, and draws or measures it. Each setter stores its value and calls
 * DoRefresh, which hands the request to Parent so the owner repaints; the TextIndent child points
 * back here the same way. DrawText and MeasureText use the same GetStringFormat and the same
 * indents, so a measured size fits what is drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// How a text is drawn: its Font and ForeColor, aligned by TextAlign inside its area less
    /// TextIndent, on several lines when TextWrap is set, else on one line ending in an ellipsis.
    /// </summary>
    [Serializable(), TypeConverter(typeof(TextStyleConverter))]
    public class TextStyle : IRefreshable, IDefault
    {
        /// <summary>
        /// Never null: the setter replaces null with Control.DefaultFont, which IsDefault and
        /// ShouldSerializeFont rely on when they call Equals.
        /// </summary>
        private Font PFont = Control.DefaultFont;
        private Color PForeColor = SystemColors.ControlText;
        private ContentAlignment PTextAlign = ContentAlignment.TopLeft;
        private TextIndent PTextIndent = new TextIndent();
        private bool PTextWrap = true;
        /// <summary>
        /// Set by the owner; while null, changes are stored but refresh nobody.
        /// </summary>
        internal IRefreshable Parent = null;

        public TextStyle()
        {
            // The field initializer has already made the indent, so it is linked back here before
            // any caller can change it.
            PTextIndent.Parent = this;
        }

        public void DoRefresh()
        {
            if (Parent != null)
                Parent.DoRefresh();
        }

        public void DoRefresh(Rectangle RefreshRactangle)
        {
            if (Parent != null)
                Parent.DoRefresh(RefreshRactangle);
        }

        [Browsable(false)]
        public bool IsDefault
        {
            // Color == also compares whether a colour is a named system colour, so an ARGB copy of
            // ControlText does not count as default here.
            get { return PFont.Equals(Control.DefaultFont) && PForeColor == SystemColors.ControlText && PTextAlign == ContentAlignment.TopLeft && PTextIndent.IsDefault && PTextWrap; }
        }

        [Description("Indicates the Font of the text.")]
        public Font Font
        {
            get { return PFont; }
            set
            {
                PFont = value ?? Control.DefaultFont;
                DoRefresh();
            }
        }

        public bool ShouldSerializeFont()
        {
            // Font and ForeColor have no constant default for DefaultValue, so these methods tell
            // the designer when to write them.
            return !PFont.Equals(Control.DefaultFont);
        }

        [Description("Indicates the Color of the text.")]
        public Color ForeColor
        {
            get { return PForeColor; }
            set
            {
                PForeColor = value;
                DoRefresh();
            }
        }

        public bool ShouldSerializeForeColor()
        {
            return PForeColor != SystemColors.ControlText;
        }

        [Description("Indicates where the text is aligned."), DefaultValue(ContentAlignment.TopLeft)]
        public ContentAlignment TextAlign
        {
            get { return PTextAlign; }
            set
            {
                PTextAlign = value;
                DoRefresh();
            }
        }

        [Description("Indicates the space between the text and the sides of its area.")]
        public TextIndent TextIndent
        {
            get { return PTextIndent; }
            set
            {
                PTextIndent = value;
                // The new indent is linked so that its own changes reach this style.
                PTextIndent.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeTextIndent()
        {
            return !PTextIndent.IsDefault;
        }

        [Description("Indicates whether the text wraps onto several lines."), DefaultValue(true)]
        public bool TextWrap
        {
            get { return PTextWrap; }
            set
            {
                PTextWrap = value;
                DoRefresh();
            }
        }

        /// <summary>
        /// Draws MyText inside MyRectangle less TextIndent, in ForeColor.
        /// </summary>
        public void DrawText(Graphics g, string MyText, Rectangle MyRectangle)
        {
            DrawText(g, MyText, MyRectangle, PForeColor);
        }

        /// <summary>
        /// Draws MyText as the style says, but in MyForeColor, as a state style asks.
        /// </summary>
        public void DrawText(Graphics g, string MyText, Rectangle MyRectangle, Color MyForeColor)
        {
            // Example: area (10, 10, 100, 40) with indents Left 4, Top 2, Right 4, Bottom 2 gives
            // (14, 12, 92, 36).
            Rectangle MyTextRectangle = new Rectangle(MyRectangle.X + PTextIndent.Left, MyRectangle.Y + PTextIndent.Top,
                MyRectangle.Width - PTextIndent.Left - PTextIndent.Right, MyRectangle.Height - PTextIndent.Top - PTextIndent.Bottom);
            // Also stops when the indents use up the area: a width of 6 with Left and Right of 4
            // gives -2.
            if (string.IsNullOrEmpty(MyText) || MyTextRectangle.Width <= 0 || MyTextRectangle.Height <= 0)
                return;
            using (StringFormat MyStringFormat = GetStringFormat())
            using (SolidBrush MyBrush = new SolidBrush(MyForeColor))
                g.DrawString(MyText, PFont, MyBrush, MyTextRectangle, MyStringFormat);
        }

        /// <summary>
        /// The size MyText takes with TextIndent, at most MyMaxWidth wide when it wraps.
        /// </summary>
        public Size MeasureText(Graphics g, string MyText, int MyMaxWidth)
        {
            // Empty or null text measures as zero, so the result is only the indents.
            Size MySize = Size.Empty;
            if (!string.IsNullOrEmpty(MyText))
            {
                // With wrapping, the layout width is MyMaxWidth less the side indents, at least 1:
                // 100 with 4 and 4 gives 92. Without wrapping the width is int.MaxValue, so the
                // text stays on one line. Size.Ceiling rounds the fractional size up.
                using (StringFormat MyStringFormat = GetStringFormat())
                    MySize = Size.Ceiling(g.MeasureString(MyText, PFont, PTextWrap ? Math.Max(1, MyMaxWidth - PTextIndent.Left - PTextIndent.Right) : int.MaxValue, MyStringFormat));
            }
            // The indents are added back so the size matches the area DrawText takes them from.
            return new Size(MySize.Width + PTextIndent.Left + PTextIndent.Right, MySize.Height + PTextIndent.Top + PTextIndent.Bottom);
        }

        private StringFormat GetStringFormat()
        {
            StringFormat MyStringFormat = new StringFormat();
            int MyAlign = (int)PTextAlign;
            // ContentAlignment holds one bit per place: 0x7 the top row, 0x70 the middle row,
            // 0x700 the bottom row, and within each row left, center, right.
            MyStringFormat.LineAlignment = (MyAlign & 0x7) != 0 ? StringAlignment.Near : (MyAlign & 0x70) != 0 ? StringAlignment.Center : StringAlignment.Far;
            // Example: MiddleCenter is 0x20, so both tests fall to Center; BottomRight is 0x400,
            // which no mask in either test matches, so both become Far.
            MyStringFormat.Alignment = (MyAlign & 0x111) != 0 ? StringAlignment.Near : (MyAlign & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            if (!PTextWrap)
            {
                // Without wrapping, the text is kept on one line and cut with an ellipsis, while
                // MeasureText measures it at unlimited width.
                MyStringFormat.FormatFlags |= StringFormatFlags.NoWrap;
                MyStringFormat.Trimming = StringTrimming.EllipsisCharacter;
            }
            return MyStringFormat;
        }
    }
}
