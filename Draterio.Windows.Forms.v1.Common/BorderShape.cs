/*
 * Holds the shape of each of the four corners of a control's border as a designer-expandable
 * property object, with every corner starting as Rectangle. Each corner setter asks
 * CheckParentState whether the owning BorderStyle allows the shape, stores it only if allowed, and
 * then passes a refresh on through Parent so the owner repaints. The owner assigns Parent, and
 * while Parent is null a change is still stored but nothing is redrawn.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Draterio.Windows.Forms.v1.Common
{
    [Serializable(), TypeConverterAttribute(typeof(BorderShapeConverter))]
    public class BorderShape : IRefreshable, IDefault
    {
        private BorderShapes PTopLeft = BorderShapes.Rectangle;
        private BorderShapes PTopRight = BorderShapes.Rectangle;
        private BorderShapes PBottomLeft = BorderShapes.Rectangle;
        private BorderShapes PBottomRight = BorderShapes.Rectangle;
        /// <summary>
        /// Owner that receives refresh requests; when it is a BorderStyle, it also limits which
        /// corner shapes are accepted.
        /// </summary>
        internal IRefreshable Parent = null;

        public BorderShape()
        {
        }
        /// <summary>
        /// Passes the request on to the owner, and does nothing when no owner is attached.
        /// </summary>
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
            // True only when all four corners are Rectangle, which matches each corner's
            // DefaultValue.
            get { return TopLeft == BorderShapes.Rectangle && TopRight == BorderShapes.Rectangle && BottomLeft == BorderShapes.Rectangle && BottomRight == BorderShapes.Rectangle; }
        }

        [Description("Indicates the shape of TopLeft corner of the control."), RefreshProperties(RefreshProperties.Repaint), DefaultValue(BorderShapes.Rectangle)]
        public BorderShapes TopLeft
        {
            get
            {
                return PTopLeft;
            }
            set
            {
                // A refused value is dropped without notice: the field keeps its old shape and no
                // refresh happens.
                if (CheckParentState(value))
                {
                    PTopLeft = value;
                    DoRefresh();
                }
            }
        }

        [DefaultValue(BorderShapes.Rectangle), RefreshProperties(RefreshProperties.Repaint), Description("Indicates the shape of TopRight corner of the control.")]
        public BorderShapes TopRight
        {
            get
            {
                return PTopRight;
            }
            set
            {
                if (CheckParentState(value))
                {
                    PTopRight = value;
                    DoRefresh();
                }
            }
        }

        [RefreshProperties(RefreshProperties.Repaint), Description("Indicates the shape of BottomLeft corner of the control."), DefaultValue(BorderShapes.Rectangle)]
        public BorderShapes BottomLeft
        {
            get
            {
                return PBottomLeft;
            }
            set
            {
                if (CheckParentState(value))
                {
                    PBottomLeft = value;
                    DoRefresh();
                }
            }
        }

        [RefreshProperties(RefreshProperties.Repaint), Description("Indicates the shape of BottomRight corner of the control."), DefaultValue(BorderShapes.Rectangle)]
        public BorderShapes BottomRight
        {
            get
            {
                return PBottomRight;
            }
            set
            {
                if (CheckParentState(value))
                {
                    PBottomRight = value;
                    DoRefresh();
                }
            }
        }

        /// <summary>
        /// Returns false only when the owner is a BorderStyle whose BorderType is DoubleInner3D,
        /// DoubleOuter3D, Inner3D or Outer3D and the requested shape is not Rectangle. For example,
        /// a non-Rectangle TopLeft under Inner3D is refused, while Rectangle is accepted under any
        /// border type.
        /// </summary>
        private bool CheckParentState(BorderShapes MyBorderShape)
        {
            // The exact type comparison means an owner whose type derives from BorderStyle is not
            // checked, so every shape is accepted for it.
            if (Parent != null && Parent.GetType() == typeof(BorderStyle) && MyBorderShape != BorderShapes.Rectangle)
            {
                if (((BorderStyle)Parent).BorderType == BorderTypes.DoubleInner3D || ((BorderStyle)Parent).BorderType == BorderTypes.DoubleOuter3D ||
                    ((BorderStyle)Parent).BorderType == BorderTypes.Inner3D || ((BorderStyle)Parent).BorderType == BorderTypes.Outer3D)
                    return false;
            }
            return true;
        }
    }
}
