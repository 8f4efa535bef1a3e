/*
 * Holds the header style for the focused state and passes refresh requests up to an owner.
 * Assigning FocusStyle points the new style's Parent at this object and triggers a refresh. Both
 * DoRefresh overloads forward to Parent when one is set. IsDefault and ShouldSerializeFocusStyle
 * follow the focus style's own default check.
 */
using System;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;

namespace Draterio.Windows.Forms.v1.DockLib
{
    [Serializable]
    [TypeConverter(typeof(DLDockContainerHeaderStateStylesConverter))]
    public class DLDockContainerHeaderStateStyles : Draterio.Windows.Forms.v1.Common.IRefreshable, Draterio.Windows.Forms.v1.Common.IDefault
    {
        /// <summary>
        /// Owner that refresh requests are forwarded to; while it is null, requests are dropped.
        /// </summary>
        internal Draterio.Windows.Forms.v1.Common.IRefreshable Parent;

        private DLDockContainerHeaderStateStyle PFocusStyle = new DLDockContainerHeaderStateStyle();

        public DLDockContainerHeaderStateStyles()
        {
            // Linking the focus style back here lets its changes reach the owner through
            // DoRefresh.
            PFocusStyle.Parent = this;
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
            get { return PFocusStyle.IsDefault; }
        }

        [Description("Indicates the Style that will be applied when Focus.")]
        public DLDockContainerHeaderStateStyle FocusStyle
        {
            get { return PFocusStyle; }
            set
            {
                // The new style must be non-null. It is re-parented to this object before the
                // refresh, so later changes to it propagate as well.
                PFocusStyle = value;

                PFocusStyle.Parent = this;

                DoRefresh();
            }
        }

        /// <summary>
        /// Designer hook found by naming convention: FocusStyle is written to code only when it
        /// differs from its default.
        /// </summary>
        public bool ShouldSerializeFocusStyle()
        {
            return !PFocusStyle.IsDefault;
        }
    }
}
