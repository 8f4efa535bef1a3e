/*
 * Describes a background fill (a start colour, an end colour, an angle and an optional triangular
 * blend) and paints it into rectangles. Each setter stores its value and then calls DoRefresh,
 * which forwards to Parent, so the owning control repaints. With no Parent set, a change only
 * updates the field. Paint uses the style's own colours, while PaintOffice2003 picks the colours
 * from scheme and state. Both go through PaintGradient, which uses this style's angle and blend.
 * IsDefault and the ShouldSerialize methods compare against the initial values, so only changed
 * parts are written out by the designer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The fill of a background: one colour when StartColor and EndColor are equal, else a linear
    /// gradient from StartColor to EndColor at GradientAngle, shaped by Blend when it is set.
    /// </summary>
    [Serializable(), TypeConverter(typeof(PaintStyleConverter))]
    public class PaintStyle : IRefreshable, IDefault
    {
        private Color PStartColor = SystemColors.Control;
        private Color PEndColor = SystemColors.Control;
        private float PGradientAngle = 90F;
        private GradientBlend PBlend = new GradientBlend();
        /// <summary>
        /// Set from inside the assembly by the owner. Both DoRefresh overloads do nothing while it
        /// is null.
        /// </summary>
        internal IRefreshable Parent = null;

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
            // True only when all four parts still hold their initial values. The blend decides for
            // itself through its own IsDefault.
            get { return PStartColor == SystemColors.Control && PEndColor == SystemColors.Control && PGradientAngle == 90F && PBlend.IsDefault; }
        }

        [Description("Indicates the Color the fill starts with.")]
        public Color StartColor
        {
            get { return PStartColor; }
            set
            {
                PStartColor = value;
                DoRefresh();
            }
        }

        /// <summary>
        /// The designer calls ShouldSerializeStartColor by name, so a colour left at
        /// SystemColors.Control is not persisted. GradientAngle uses DefaultValue for the same
        /// purpose.
        /// </summary>
        public bool ShouldSerializeStartColor()
        {
            return PStartColor != SystemColors.Control;
        }

        [Description("Indicates the Color the fill ends with.")]
        public Color EndColor
        {
            get { return PEndColor; }
            set
            {
                PEndColor = value;
                DoRefresh();
            }
        }

        public bool ShouldSerializeEndColor()
        {
            return PEndColor != SystemColors.Control;
        }

        /// <summary>
        /// 90 degrees runs the gradient from the top of the rectangle to the bottom.
        /// </summary>
        [Description("Indicates the angle of the gradient, in degrees clockwise from the x-axis."), DefaultValue(90F)]
        public float GradientAngle
        {
            get { return PGradientAngle; }
            set
            {
                PGradientAngle = value;
                DoRefresh();
            }
        }

        /// <summary>
        /// Position is the point of the gradient where EndColor is reached, and Factor how much of
        /// EndColor is reached there; both zero leaves a plain linear gradient.
        /// </summary>
        [Description("Indicates the Blend of the gradient.")]
        public GradientBlend Blend
        {
            get { return PBlend; }
            set
            {
                // The value is stored as given. IsDefault, ShouldSerializeBlend and PaintGradient
                // all dereference it afterwards.
                PBlend = value;
                DoRefresh();
            }
        }

        public bool ShouldSerializeBlend()
        {
            return !PBlend.IsDefault;
        }

        /// <summary>
        /// Fills MyRectangle with this style. An empty rectangle draws nothing.
        /// </summary>
        public void Paint(Graphics g, Rectangle MyRectangle)
        {
            // With the default colours, Control and Control are equal, so PaintGradient fills a
            // solid rectangle.
            PaintGradient(g, MyRectangle, PStartColor, PEndColor);
        }

        /// <summary>
        /// Fills MyRectangle in the Office 2003 look: the scheme's gradient in the Default and
        /// Normal states, light orange while hovered, deep orange while pressed or flashing, grey
        /// when disabled, always at this style's GradientAngle.
        /// </summary>
        public void PaintOffice2003(Graphics g, Rectangle MyRectangle, Office2003Schemes MyScheme, ControlStates MyState)
        {
            Color MyStart, MyEnd;
            // The state is checked first. The scheme is consulted only in the default branch,
            // which covers any state not listed, such as Normal.
            switch (MyState)
            {
                case ControlStates.Hover:
                    MyStart = Color.FromArgb(255, 244, 204);
                    MyEnd = Color.FromArgb(255, 208, 145);
                    break;
                case ControlStates.Pressed:
                case ControlStates.Flashing:
                    MyStart = Color.FromArgb(254, 145, 78);
                    MyEnd = Color.FromArgb(255, 211, 142);
                    break;
                case ControlStates.Disabled:
                    MyStart = SystemColors.ControlLight;
                    MyEnd = SystemColors.ControlDark;
                    break;
                default:
                    switch (MyScheme)
                    {
                        case Office2003Schemes.Blue:
                            MyStart = Color.FromArgb(227, 239, 255);
                            MyEnd = Color.FromArgb(135, 173, 228);
                            break;
                        case Office2003Schemes.Olive:
                            MyStart = Color.FromArgb(255, 255, 237);
                            MyEnd = Color.FromArgb(181, 196, 143);
                            break;
                        case Office2003Schemes.Silver:
                            MyStart = Color.FromArgb(243, 244, 250);
                            MyEnd = Color.FromArgb(153, 151, 181);
                            break;
                        // ButtonBar, or any value not declared in the enum, falls back to the
                        // system control colours.
                        default:
                            MyStart = SystemColors.ControlLightLight;
                            MyEnd = SystemColors.Control;
                            break;
                    }
                    break;
            }
            PaintGradient(g, MyRectangle, MyStart, MyEnd);
        }

        private void PaintGradient(Graphics g, Rectangle MyRectangle, Color MyStart, Color MyEnd)
        {
            // LinearGradientBrush throws on a rectangle with zero width or height, so empty or
            // negative rectangles return before any brush is made.
            if (MyRectangle.Width <= 0 || MyRectangle.Height <= 0)
                return;
            // With equal colours a solid brush is used, and the angle and blend are ignored.
            if (MyStart == MyEnd)
            {
                using (SolidBrush MyBrush = new SolidBrush(MyStart))
                    g.FillRectangle(MyBrush, MyRectangle);
                return;
            }
            // The angle applies to PaintOffice2003 too, so scheme gradients follow this style's
            // GradientAngle.
            using (LinearGradientBrush MyBrush = new LinearGradientBrush(MyRectangle, MyStart, MyEnd, PGradientAngle))
            {
                // SetBlendTriangularShape(Position, Factor) makes the colour reach Factor of the
                // end colour at the Position fraction of the gradient and return to the start
                // colour at the far edge. For example, 0.5 and 1 give the start colour at both
                // edges and the full end colour in the middle.
                if (!PBlend.IsDefault)
                    MyBrush.SetBlendTriangularShape(PBlend.Position, PBlend.Factor);
                g.FillRectangle(MyBrush, MyRectangle);
            }
        }
    }
}
