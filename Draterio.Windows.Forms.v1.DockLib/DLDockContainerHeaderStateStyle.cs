/*
 * Holds the look of a header in one state, its background and text colour, and forwards changes to
 * its Parent as the other style objects do. DLDockContainerStyle.DrawHeader uses its FocusStyle
 * instance: that background for a focused header, and ForeColor only when it is not empty,
 * otherwise the header TextStyle's colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Draterio.Windows.Forms.v1.Common;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// How a header looks in one state: its background and its text colour (Color.Empty keeps
    /// the header TextStyle's colour).
    /// </summary>
    [Serializable, TypeConverter(typeof(DLDockContainerHeaderStateStyleConverter))]
    public class DLDockContainerHeaderStateStyle : IRefreshable, IDefault
    {
        private PaintStyle PBackgroundStyle = new PaintStyle();
        /// <summary>
        /// Color.Empty means keep the TextStyle colour. The DefaultValue of an empty string on
        /// ForeColor converts to Color.Empty, so an unset colour is not serialized.
        /// </summary>
        private Color PForeColor = Color.Empty;
        internal IRefreshable Parent;

        public DLDockContainerHeaderStateStyle()
        {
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
            // Default only with an unchanged background and an empty text colour. ForeColor needs
            // no ShouldSerialize method because its DefaultValue attribute decides that.
            get { return PBackgroundStyle.IsDefault && PForeColor.IsEmpty; }
        }

        /// <summary>
        /// While default, the header is drawn in the Office 2003 look of the caption's scheme.
        /// </summary>
        [Description("Indicates the background of the header.")]
        public PaintStyle BackgroundStyle
        {
            get { return PBackgroundStyle; }
            set
            {
                PBackgroundStyle = value;
                PBackgroundStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeBackgroundStyle()
        {
            return !PBackgroundStyle.IsDefault;
        }

        [Description("Indicates the Color of the header text."), DefaultValue(typeof(Color), "")]
        public Color ForeColor
        {
            get { return PForeColor; }
            set
            {
                PForeColor = value;
                DoRefresh();
            }
        }
    }
}
