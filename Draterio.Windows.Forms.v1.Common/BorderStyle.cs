/*
 * Describes a border and draws it. The nested BorderShape holds the shape of each corner and is
 * linked back to this style whenever it is created or replaced, so a corner change reaches
 * DoRefresh here and, through Parent, the owner. DrawBorder picks the drawing by BorderType: Solid
 * strokes the outline from GetGraphicsPath in SolidColor, the 3D kinds go to
 * ControlPaint.DrawBorder3D, and None matches no case and draws nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// A border: its BorderType, the shape of each corner, the radius of the round ones and the
    /// colour of the flat kinds.
    /// </summary>
    [Serializable(), TypeConverter(typeof(BorderStyleConverter))]
    public class BorderStyle : IRefreshable, IDefault
    {
        private BorderShape PBorderShape = new BorderShape();
        private BorderTypes PBorderType = BorderTypes.Solid;
        private int PEdgeRadius = 3;
        private Color PSolidColor = SystemColors.ControlDark;
        /// <summary>
        /// Set by the owner; while null, changes are stored but nothing repaints.
        /// </summary>
        internal IRefreshable Parent = null;

        public BorderStyle()
        {
            // Without this link, changes to the default corner shapes would never reach the owner.
            PBorderShape.Parent = this;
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
            // Mirrors the field initializers, so changing a default means changing both.
            get { return PBorderShape.IsDefault && PBorderType == BorderTypes.Solid && PEdgeRadius == 3 && PSolidColor == SystemColors.ControlDark; }
        }

        [Description("Indicates the shape of each corner of the border.")]
        public BorderShape BorderShape
        {
            get { return PBorderShape; }
            set
            {
                PBorderShape = value;
                // The new shape is linked back so its own changes keep refreshing; a null value
                // cannot be given, as its Parent is set at once.
                PBorderShape.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeBorderShape()
        {
            return !PBorderShape.IsDefault;
        }

        [Description("Indicates how the border is drawn."), DefaultValue(BorderTypes.Solid)]
        public BorderTypes BorderType
        {
            get { return PBorderType; }
            set
            {
                PBorderType = value;
                DoRefresh();
            }
        }

        [Description("Indicates the radius of the round corners."), DefaultValue(3)]
        public int EdgeRadius
        {
            get { return PEdgeRadius; }
            set
            {
                // No range check is made here; GetGraphicsPath clamps the corner size, so a radius
                // of 0 or below still gives arcs of at least one pixel.
                PEdgeRadius = value;
                DoRefresh();
            }
        }

        [Description("Indicates the Color of a Solid border.")]
        public Color SolidColor
        {
            get { return PSolidColor; }
            set
            {
                PSolidColor = value;
                DoRefresh();
            }
        }

        /// <summary>
        /// SystemColors.ControlDark is not a constant, so it cannot be a DefaultValue argument and
        /// this method decides whether SolidColor is written.
        /// </summary>
        public bool ShouldSerializeSolidColor()
        {
            return PSolidColor != SystemColors.ControlDark;
        }

        /// <summary>
        /// The outline of MyBounds, its last row and column included, with each Round corner an
        /// arc of MyCornerRectangle's size and each Rectangle corner square.
        /// </summary>
        public GraphicsPath GetGraphicsPath(Rectangle MyBounds, Rectangle MyCornerRectangle)
        {
            GraphicsPath MyPath = new GraphicsPath();
            // The arc box is kept between 1 and one less than the side. Example: bounds of 100 by
            // 20 and a 6 by 6 corner keep 6 by 6; bounds only 4 wide shrink the width to 3.
            int MyWidth = Math.Max(1, Math.Min(MyCornerRectangle.Width, MyBounds.Width - 1));
            int MyHeight = Math.Max(1, Math.Min(MyCornerRectangle.Height, MyBounds.Height - 1));
            // Right and Bottom lie one past the rectangle, so one is taken off to keep the outline
            // on its last column and row.
            int MyRight = MyBounds.Right - 1, MyBottom = MyBounds.Bottom - 1;

            // Corners are added clockwise from the top left, and a square corner is a zero-length
            // line so the path still passes through that point. Example with 100 by 20 bounds at
            // 0,0: the top right arc box sits at 93,0, sized 6 by 6, sweeping from 270 degrees at
            // the top edge to the right edge.
            if (PBorderShape.TopLeft == BorderShapes.Round)
                MyPath.AddArc(MyBounds.X, MyBounds.Y, MyWidth, MyHeight, 180, 90);
            else
                MyPath.AddLine(MyBounds.X, MyBounds.Y, MyBounds.X, MyBounds.Y);
            if (PBorderShape.TopRight == BorderShapes.Round)
                MyPath.AddArc(MyRight - MyWidth, MyBounds.Y, MyWidth, MyHeight, 270, 90);
            else
                MyPath.AddLine(MyRight, MyBounds.Y, MyRight, MyBounds.Y);
            if (PBorderShape.BottomRight == BorderShapes.Round)
                MyPath.AddArc(MyRight - MyWidth, MyBottom - MyHeight, MyWidth, MyHeight, 0, 90);
            else
                MyPath.AddLine(MyRight, MyBottom, MyRight, MyBottom);
            if (PBorderShape.BottomLeft == BorderShapes.Round)
                MyPath.AddArc(MyBounds.X, MyBottom - MyHeight, MyWidth, MyHeight, 90, 90);
            else
                MyPath.AddLine(MyBounds.X, MyBottom, MyBounds.X, MyBottom);
            // Closing the figure adds the left edge from the bottom left corner back to the start.
            MyPath.CloseFigure();
            return MyPath;
        }

        /// <summary>
        /// Draws the border of MyBounds: a Solid one along GetGraphicsPath with corners of
        /// EdgeRadius, the 3D ones as the system draws them, None not at all.
        /// </summary>
        public void DrawBorder(Graphics g, Rectangle MyBounds)
        {
            switch (PBorderType)
            {
                case BorderTypes.Solid:
                    // An arc's box spans its diameter, so EdgeRadius 3 gives a 6 by 6 corner box;
                    // path and pen are disposed after drawing.
                    using (GraphicsPath MyPath = GetGraphicsPath(MyBounds, new Rectangle(0, 0, PEdgeRadius * 2, PEdgeRadius * 2)))
                    using (Pen MyPen = new Pen(PSolidColor))
                        g.DrawPath(MyPen, MyPath);
                    break;
                case BorderTypes.Inner3D:
                    ControlPaint.DrawBorder3D(g, MyBounds, Border3DStyle.SunkenOuter);
                    break;
                case BorderTypes.Outer3D:
                    ControlPaint.DrawBorder3D(g, MyBounds, Border3DStyle.RaisedInner);
                    break;
                case BorderTypes.DoubleInner3D:
                    ControlPaint.DrawBorder3D(g, MyBounds, Border3DStyle.Sunken);
                    break;
                case BorderTypes.DoubleOuter3D:
                    ControlPaint.DrawBorder3D(g, MyBounds, Border3DStyle.Raised);
                    break;
            }
        }
    }
}
