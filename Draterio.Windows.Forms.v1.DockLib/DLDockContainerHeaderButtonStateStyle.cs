/*
 * Holds one state's look of a header button, its background and frame colour, and forwards each
 * change to its Parent as the other style objects do. DLDockContainerStyle.DrawHeaderButton paints
 * the background in the Office 2003 look while it is default, and draws the frame only when
 * BorderColor is not empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Draterio.Windows.Forms.v1.Common;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// How a header button looks while hovered or pressed: its background and its frame
    /// (Color.Empty draws none).
    /// </summary>
    [Serializable, TypeConverter(typeof(DLDockContainerHeaderButtonStateStyleConverter))]
    public class DLDockContainerHeaderButtonStateStyle : IRefreshable, IDefault
    {
        private PaintStyle PBackgroundStyle = new PaintStyle();
        /// <summary>
        /// Color.Empty is the default, and DrawFrame draws nothing for it. The DefaultValue of
        /// BorderColor is an empty string, which the Color converter reads as Color.Empty.
        /// </summary>
        private Color PBorderColor = Color.Empty;
        internal IRefreshable Parent;

        public DLDockContainerHeaderButtonStateStyle()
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
            // Default means an unchanged background and no frame colour. BorderColor has no
            // ShouldSerialize method because its DefaultValue attribute already decides whether it
            // is serialized.
            get { return PBackgroundStyle.IsDefault && PBorderColor.IsEmpty; }
        }

        /// <summary>
        /// While default, the button is drawn in the Office 2003 look of the caption's scheme.
        /// </summary>
        [Description("Indicates the background of the button.")]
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

        [Description("Indicates the Color of the button frame."), DefaultValue(typeof(Color), "")]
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
