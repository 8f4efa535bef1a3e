/*
 * Pairs the hover look and the pressed look of the header buttons. Each child gets this object as
 * its Parent, so a change in either one reaches the button style above through DoRefresh.
 * DrawHeaderButton chooses HoverStyle or PressedStyle from the button's state and uses neither for
 * any other state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Draterio.Windows.Forms.v1.Common;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// The header button styles while hovered and while pressed; a button in no such state has
    /// nothing drawn behind its image.
    /// </summary>
    [Serializable, TypeConverter(typeof(DLDockContainerHeaderButtonStateStylesConverter))]
    public class DLDockContainerHeaderButtonStateStyles : IRefreshable, IDefault
    {
        /// <summary>
        /// These are two separate instances, so the hover and pressed looks can be changed
        /// independently.
        /// </summary>
        private DLDockContainerHeaderButtonStateStyle PHoverStyle = new DLDockContainerHeaderButtonStateStyle();
        private DLDockContainerHeaderButtonStateStyle PPressedStyle = new DLDockContainerHeaderButtonStateStyle();
        internal IRefreshable Parent;

        public DLDockContainerHeaderButtonStateStyles()
        {
            PHoverStyle.Parent = this;
            PPressedStyle.Parent = this;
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
            // True only when neither state has been changed. ShouldSerializeHoverStyle and
            // ShouldSerializePressedStyle each test one of the two.
            get { return PHoverStyle.IsDefault && PPressedStyle.IsDefault; }
        }

        [Description("Indicates the Style of a button under the mouse.")]
        public DLDockContainerHeaderButtonStateStyle HoverStyle
        {
            get { return PHoverStyle; }
            set
            {
                // The value must not be null, since the next line dereferences it. Setting Parent
                // before DoRefresh keeps edits inside the new style flowing up to this object.
                PHoverStyle = value;
                PHoverStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeHoverStyle()
        {
            return !PHoverStyle.IsDefault;
        }

        [Description("Indicates the Style of a pressed button.")]
        public DLDockContainerHeaderButtonStateStyle PressedStyle
        {
            get { return PPressedStyle; }
            set
            {
                PPressedStyle = value;
                PPressedStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializePressedStyle()
        {
            return !PPressedStyle.IsDefault;
        }
    }
}
