using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Draterio.Windows.Forms.v1.Common;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// How the dock containers are drawn: their captions (tabs), headers, header buttons and
    /// frame. A part whose PaintStyle is default is painted in the Office 2003 look of
    /// CaptionStyle.Office2003Scheme for its state; a part whose PaintStyle is set is painted with
    /// it.
    /// </summary>
    [Serializable, TypeConverter(typeof(DLDockContainerStyleConverter))]
    public class DLDockContainerStyle : IRefreshable, IDefault
    {
        /// <summary>
        /// The space between a caption's or header's edge and its image or text.
        /// </summary>
        private const int MyMargin = 4;

        private DLDockContainerCaptionStyle PCaptionStyle = new DLDockContainerCaptionStyle();
        private DLDockContainerHeaderStyle PHeaderStyle = new DLDockContainerHeaderStyle();
        private Color PBorderColor = SystemColors.ControlDark;
        internal IRefreshable Parent;

        public DLDockContainerStyle()
        {
            PCaptionStyle.Parent = this;
            PHeaderStyle.Parent = this;
        }

        public void DoRefresh()
        {
            if (Parent != null)
            {
                Parent.DoRefresh();
            }
        }

        public void DoRefresh(Rectangle RefreshRactangle)
        {
            if (Parent != null)
            {
                Parent.DoRefresh(RefreshRactangle);
            }
        }

        [Browsable(false)]
        public bool IsDefault
        {
            get { return PCaptionStyle.IsDefault && PHeaderStyle.IsDefault && PBorderColor == SystemColors.ControlDark; }
        }

        [Description("Indicates the Style of the captions.")]
        public DLDockContainerCaptionStyle CaptionStyle
        {
            get { return PCaptionStyle; }
            set
            {
                PCaptionStyle = value;
                PCaptionStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeCaptionStyle()
        {
            return !PCaptionStyle.IsDefault;
        }

        [Description("Indicates the Style of the headers.")]
        public DLDockContainerHeaderStyle HeaderStyle
        {
            get { return PHeaderStyle; }
            set
            {
                PHeaderStyle = value;
                PHeaderStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeHeaderStyle()
        {
            return !PHeaderStyle.IsDefault;
        }

        [Description("Indicates the Color of the container frame."), DefaultValue(typeof(Color), "ControlDark")]
        public Color BorderColor
        {
            get { return PBorderColor; }
            set
            {
                PBorderColor = value;
                DoRefresh();
            }
        }

        /// <summary>
        /// A caption's or header's TextStyle is default middle left on one line, as their
        /// constructors set it, with every other value at TextStyle's default.
        /// </summary>
        internal static bool IsDefaultTextStyle(TextStyle MyTextStyle)
        {
            return MyTextStyle.Font.Equals(Control.DefaultFont) && MyTextStyle.ForeColor == SystemColors.ControlText &&
                MyTextStyle.TextAlign == ContentAlignment.MiddleLeft && MyTextStyle.TextIndent.IsDefault && !MyTextStyle.TextWrap;
        }

        /// <summary>
        /// The height of one caption: its font's height and 8 px.
        /// </summary>
        public int GetCaptionHeight()
        {
            return PCaptionStyle.TextStyle.Font.Height + 8;
        }

        /// <summary>
        /// The tab strip at a container's bottom, and the thickness of an edge strip: a caption
        /// and 4 px.
        /// </summary>
        public int GetCaptionAreaHeight()
        {
            return GetCaptionHeight() + 4;
        }

        /// <summary>
        /// The height of a header: its font's height and 7 px, 20 px for the 8.25 pt default font.
        /// </summary>
        public int GetHeaderHeight()
        {
            return PHeaderStyle.TextStyle.Font.Height + 7;
        }

        /// <summary>
        /// The natural size of MyItem's caption: its text on one line, the caption image and the
        /// margins wide, GetCaptionHeight high.
        /// </summary>
        public Size MeasureCaption(Graphics g, DLDockItem MyItem)
        {
            Image MyImage = PCaptionStyle.ImageStyle.Image;
            return new Size(PCaptionStyle.TextStyle.MeasureText(g, MyItem.CaptionText, int.MaxValue).Width + (MyImage == null ? 0 : MyImage.Width) + 2 * MyMargin,
                GetCaptionHeight());
        }

        /// <summary>
        /// Paints the area behind the captions.
        /// </summary>
        public void DrawCaptionAreaBackground(Graphics g, Rectangle MyRectangle)
        {
            PaintBackground(g, PCaptionStyle.BackgroundStyle, MyRectangle, ControlStates.Default);
        }

        /// <summary>
        /// Draws MyItem's caption in MyState: Pressed is the selected caption, drawn with
        /// SelectedStyle. The background, mirrored top to bottom when MyFlip (the caption faces
        /// the other way), then the frame when the state style has a BorderColor, the image, and
        /// after it the CaptionText in the state style's ForeColor when set.
        /// </summary>
        public void DrawCaption(Graphics g, Rectangle MyRectangle, DLDockItem MyItem, ControlStates MyState, bool MyFlip)
        {
            DLDockContainerCaptionStateStyle MyStateStyle;
            switch (MyState)
            {
                case ControlStates.Hover:
                    MyStateStyle = PCaptionStyle.StateStyles.HoverStyle;
                    break;
                case ControlStates.Pressed:
                    MyStateStyle = PCaptionStyle.StateStyles.SelectedStyle;
                    break;
                case ControlStates.Flashing:
                    MyStateStyle = PCaptionStyle.StateStyles.FlashingStyle;
                    break;
                default:
                    MyStateStyle = PCaptionStyle.StateStyles.NormalStyle;
                    break;
            }
            GraphicsState MySaved = g.Save();
            if (MyFlip)
            {
                g.TranslateTransform(0, 2 * MyRectangle.Y + MyRectangle.Height);
                g.ScaleTransform(1, -1);
            }
            PaintBackground(g, MyStateStyle.BackgroundStyle, MyRectangle, MyState);
            g.Restore(MySaved);
            DrawFrame(g, MyStateStyle.BorderColor, MyRectangle);
            Rectangle MyContent = Rectangle.Inflate(MyRectangle, -MyMargin, 0);
            Rectangle MyImage = PCaptionStyle.ImageStyle.Paint(g, MyContent);
            if (!MyImage.IsEmpty)
            {
                MyContent = Rectangle.FromLTRB(MyImage.Right, MyContent.Top, MyContent.Right, MyContent.Bottom);
            }
            PCaptionStyle.TextStyle.DrawText(g, MyItem.CaptionText, MyContent, MyStateStyle.ForeColor.IsEmpty ? PCaptionStyle.TextStyle.ForeColor : MyStateStyle.ForeColor);
        }

        /// <summary>
        /// Draws a header bar: the background of FocusStyle when MyFocused, else HeaderStyle's, in
        /// state Hover when focused, else Normal; while MyFlashing always the Office 2003 flashing
        /// look, so that the flash shows in every style. Then MyText in MyRectangle less
        /// MyButtonsWidth on the right, in FocusStyle's ForeColor when focused and set.
        /// </summary>
        public void DrawHeader(Graphics g, Rectangle MyRectangle, int MyButtonsWidth, string MyText, bool MyFocused, bool MyFlashing)
        {
            DLDockContainerHeaderStateStyle MyFocusStyle = PHeaderStyle.StateStyles.FocusStyle;
            PaintStyle MyBackground = MyFocused ? MyFocusStyle.BackgroundStyle : PHeaderStyle.BackgroundStyle;
            if (MyFlashing)
            {
                MyBackground.PaintOffice2003(g, MyRectangle, PCaptionStyle.Office2003Scheme, ControlStates.Flashing);
            }
            else
            {
                PaintBackground(g, MyBackground, MyRectangle, MyFocused ? ControlStates.Hover : ControlStates.Normal);
            }
            PHeaderStyle.TextStyle.DrawText(g, MyText, new Rectangle(MyRectangle.X + MyMargin, MyRectangle.Y, MyRectangle.Width - MyButtonsWidth - MyMargin, MyRectangle.Height),
                MyFocused && !MyFocusStyle.ForeColor.IsEmpty ? MyFocusStyle.ForeColor : PHeaderStyle.TextStyle.ForeColor);
        }

        /// <summary>
        /// Draws a header button: while Hover or Pressed the background and frame of that state
        /// style, in any other state nothing behind; then MyImage centred.
        /// </summary>
        public void DrawHeaderButton(Graphics g, Rectangle MyRectangle, Image MyImage, ControlStates MyState)
        {
            DLDockContainerHeaderButtonStateStyles MyStyles = PHeaderStyle.ButtonStyle.StateStyles;
            DLDockContainerHeaderButtonStateStyle MyStateStyle = MyState == ControlStates.Hover ? MyStyles.HoverStyle : MyState == ControlStates.Pressed ? MyStyles.PressedStyle : null;
            if (MyStateStyle != null)
            {
                PaintBackground(g, MyStateStyle.BackgroundStyle, MyRectangle, MyState);
                DrawFrame(g, MyStateStyle.BorderColor, MyRectangle);
            }
            g.DrawImage(MyImage, MyRectangle.X + (MyRectangle.Width - MyImage.Width) / 2, MyRectangle.Y + (MyRectangle.Height - MyImage.Height) / 2, MyImage.Width, MyImage.Height);
        }

        /// <summary>
        /// Draws the 1 px frame of a container inside MyRectangle in BorderColor.
        /// </summary>
        public void DrawBorder(Graphics g, Rectangle MyRectangle)
        {
            DrawFrame(g, PBorderColor, MyRectangle);
        }

        private void PaintBackground(Graphics g, PaintStyle MyStyle, Rectangle MyRectangle, ControlStates MyState)
        {
            if (MyStyle.IsDefault)
            {
                MyStyle.PaintOffice2003(g, MyRectangle, PCaptionStyle.Office2003Scheme, MyState);
            }
            else
            {
                MyStyle.Paint(g, MyRectangle);
            }
        }

        /// <summary>
        /// A 1 px frame just inside MyRectangle; Color.Empty draws none.
        /// </summary>
        private static void DrawFrame(Graphics g, Color MyColor, Rectangle MyRectangle)
        {
            if (MyColor.IsEmpty)
            {
                return;
            }
            using (Pen MyPen = new Pen(MyColor))
            {
                g.DrawRectangle(MyPen, MyRectangle.X, MyRectangle.Y, MyRectangle.Width - 1, MyRectangle.Height - 1);
            }
        }
    }
}
