/*
 * Groups four caption state styles, each a separate object whose Parent is this group. A change in
 * any of them reaches DoRefresh here and then this group's own Parent. Each setter takes a new
 * state style, links it here and refreshes. IsDefault and the ShouldSerialize methods let the
 * designer skip states still at their defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Draterio.Windows.Forms.v1.Common;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// The caption styles per state: Normal, Hover, Selected (the selected tab, drawn as Pressed)
    /// and Flashing.
    /// </summary>
    [Serializable, TypeConverter(typeof(DLDockContainerCaptionStateStylesConverter))]
    public class DLDockContainerCaptionStateStyles : IRefreshable, IDefault
    {
        /// <summary>
        /// Four distinct instances, so changing one state never alters another.
        /// </summary>
        private DLDockContainerCaptionStateStyle PNormalStyle = new DLDockContainerCaptionStateStyle();
        private DLDockContainerCaptionStateStyle PHoverStyle = new DLDockContainerCaptionStateStyle();
        private DLDockContainerCaptionStateStyle PSelectedStyle = new DLDockContainerCaptionStateStyle();
        private DLDockContainerCaptionStateStyle PFlashingStyle = new DLDockContainerCaptionStateStyle();
        /// <summary>
        /// Set by the owner of the group; while null, refreshes from the states stop here.
        /// </summary>
        internal IRefreshable Parent;

        public DLDockContainerCaptionStateStyles()
        {
            // Runs after the field initializers, so all four states exist and are linked before
            // use.
            PNormalStyle.Parent = this;
            PHoverStyle.Parent = this;
            PSelectedStyle.Parent = this;
            PFlashingStyle.Parent = this;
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
            // Default only when every state is; one changed colour in any state makes the whole
            // group serializable.
            get { return PNormalStyle.IsDefault && PHoverStyle.IsDefault && PSelectedStyle.IsDefault && PFlashingStyle.IsDefault; }
        }

        [Description("Indicates the Style of a caption that is not selected.")]
        public DLDockContainerCaptionStateStyle NormalStyle
        {
            get { return PNormalStyle; }
            set
            {
                PNormalStyle = value;
                // Without this link, changes to the new style would not reach this group.
                PNormalStyle.Parent = this;
                DoRefresh();
            }
        }

        /// <summary>
        /// Written only when the state differs from a new default one.
        /// </summary>
        public bool ShouldSerializeNormalStyle()
        {
            return !PNormalStyle.IsDefault;
        }

        [Description("Indicates the Style of a caption under the mouse.")]
        public DLDockContainerCaptionStateStyle HoverStyle
        {
            get { return PHoverStyle; }
            set
            {
                PHoverStyle = value;
                PHoverStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeHoverStyle()
        {
            return !PHoverStyle.IsDefault;
        }

        [Description("Indicates the Style of the selected caption.")]
        public DLDockContainerCaptionStateStyle SelectedStyle
        {
            get { return PSelectedStyle; }
            set
            {
                PSelectedStyle = value;
                PSelectedStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeSelectedStyle()
        {
            return !PSelectedStyle.IsDefault;
        }

        [Description("Indicates the Style of a flashing caption.")]
        public DLDockContainerCaptionStateStyle FlashingStyle
        {
            get { return PFlashingStyle; }
            set
            {
                PFlashingStyle = value;
                // As in the other setters, the incoming style is linked before the refresh, so the
                // repaint sees it.
                PFlashingStyle.Parent = this;
                DoRefresh();
            }
        }

        /// <summary>
        /// Each state is written on its own, so a designer file holds only the states that were
        /// changed.
        /// </summary>
        public bool ShouldSerializeFlashingStyle()
        {
            return !PFlashingStyle.IsDefault;
        }
    }
}
