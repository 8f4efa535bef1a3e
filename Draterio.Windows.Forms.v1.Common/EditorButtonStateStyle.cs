/*
 * Holds the back, border and fore colours of one button state, each Color.Empty until set. Setters
 * store the colour and call DoRefresh, which is passed on to Parent so the owner repaints; Dispose
 * clears Parent, after which the setters still store values but nothing repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The colours of an editor button in one state; Color.Empty keeps the button's own colour.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(EditorButtonStateStyleConverter))]
    public class EditorButtonStateStyle : IRefreshable, IDisposable, IDefault
    {
        /// <summary>
        /// Set by the owner; null until then, so changes made before attaching repaint nothing.
        /// </summary>
        internal IRefreshable Parent = null;

        private Color PBackColor = Color.Empty;
        private Color PBorderColor = Color.Empty;
        private Color PForeColor = Color.Empty;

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

        /// <summary>
        /// Detaches the style from its owner, so later changes repaint nothing.
        /// </summary>
        public void Dispose()
        {
            Parent = null;
        }

        [Browsable(false)]
        public bool IsDefault
        {
            // True while no colour has been set, matching the Color.Empty initializers.
            get { return PBackColor.IsEmpty && PBorderColor.IsEmpty && PForeColor.IsEmpty; }
        }

        [Description("Indicates the BackColor of the button in this state.")]
        public Color BackColor
        {
            get { return PBackColor; }
            set
            {
                PBackColor = value;
                DoRefresh();
            }
        }

        /// <summary>
        /// Empty colours are left out of serialization, so only colours that were set get written;
        /// BorderColor and ForeColor below follow the same rule.
        /// </summary>
        public bool ShouldSerializeBackColor()
        {
            return !PBackColor.IsEmpty;
        }

        [Description("Indicates the BorderColor of the button in this state.")]
        public Color BorderColor
        {
            get { return PBorderColor; }
            set
            {
                PBorderColor = value;
                DoRefresh();
            }
        }

        public bool ShouldSerializeBorderColor()
        {
            return !PBorderColor.IsEmpty;
        }

        [Description("Indicates the ForeColor of the button in this state.")]
        public Color ForeColor
        {
            get { return PForeColor; }
            set
            {
                PForeColor = value;
                DoRefresh();
            }
        }

        public bool ShouldSerializeForeColor()
        {
            return !PForeColor.IsEmpty;
        }
    }
}
