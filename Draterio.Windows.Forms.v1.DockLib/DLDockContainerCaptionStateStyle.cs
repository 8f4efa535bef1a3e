/*
 * Holds one caption state's look, with Color.Empty meaning a colour is not set. Changes travel
 * upward: the BackgroundStyle child points its Parent here, and each setter calls DoRefresh, which
 * passes the request to this object's Parent when one is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Draterio.Windows.Forms.v1.Common;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// How a caption looks in one state: its background, its text colour (Color.Empty keeps the
    /// caption TextStyle's colour) and its frame (Color.Empty draws none).
    /// </summary>
    [Serializable, TypeConverter(typeof(DLDockContainerCaptionStateStyleConverter))]
    public class DLDockContainerCaptionStateStyle : IRefreshable, IDefault
    {
        private PaintStyle PBackgroundStyle = new PaintStyle();
        private Color PForeColor = Color.Empty;
        private Color PBorderColor = Color.Empty;
        /// <summary>
        /// Set by the owning DLDockContainerCaptionStateStyles; while null, changes refresh nobody.
        /// </summary>
        internal IRefreshable Parent;

        public DLDockContainerCaptionStateStyle()
        {
            // Links the initial background so its changes reach this style.
            PBackgroundStyle.Parent = this;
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
            // True only with a default background and both colours empty; the owner's
            // ShouldSerialize methods use it.
            get { return PBackgroundStyle.IsDefault && PForeColor.IsEmpty && PBorderColor.IsEmpty; }
        }

        /// <summary>
        /// While default, the caption is drawn in the Office 2003 look of the caption's scheme.
        /// </summary>
        [Description("Indicates the background of the caption.")]
        public PaintStyle BackgroundStyle
        {
            get { return PBackgroundStyle; }
            set
            {
                PBackgroundStyle = value;
                // A replacement background is linked here too.
                PBackgroundStyle.Parent = this;
                DoRefresh();
            }
        }

        /// <summary>
        /// PaintStyle has no constant default, so this tells the designer when to write it.
        /// </summary>
        public bool ShouldSerializeBackgroundStyle()
        {
            return !PBackgroundStyle.IsDefault;
        }

        /// <summary>
        /// The empty string converts to Color.Empty, so an unset colour is not written, and Reset
        /// in the grid sets it back to Empty.
        /// </summary>
        [Description("Indicates the Color of the caption text."), DefaultValue(typeof(Color), "")]
        public Color ForeColor
        {
            get { return PForeColor; }
            set
            {
                PForeColor = value;
                DoRefresh();
            }
        }

        [Description("Indicates the Color of the caption frame."), DefaultValue(typeof(Color), "")]
        public Color BorderColor
        {
            get { return PBorderColor; }
            set
            {
                PBorderColor = value;
                DoRefresh();
            }
        }
    }
}
