/*
 * Holds four integer text indents, one per side, and passes each change on to the owning object
 * through Parent so it can redraw. IsDefault reports whether all four sides are zero, and the type
 * converter named on the class governs how it is shown and persisted at design time.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Draterio.Windows.Forms.v1.Common
{
    [Serializable(), TypeConverter(typeof(TextIndentConverter))]
    public class TextIndent : IRefreshable, IDefault
    {
        private int PLeft;
        private int PTop;
        private int PRight;
        private int PBottom;

        /// <summary>
        /// Set by the owner; while it is null, changes are stored but no refresh is raised.
        /// </summary>
        internal IRefreshable Parent;


        public TextIndent()
        {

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
            get
            {
                // Matches the DefaultValue(0) of each side; for example, Left 0 with Top 2 is
                // already non-default.
                return (PLeft == 0 && PTop == 0 && PRight == 0 && PBottom == 0);
            }
        }

        [Description("Indicates the Left value of the TextIndent."), DefaultValue(0)]
        public int Left
        {
            get
            {
                return PLeft;
            }
            set
            {
                // Any int is stored as given, negative values included, and the owner is then
                // refreshed; the other three sides behave the same way.
                PLeft = value;
                DoRefresh();
            }
        }

        [Description("Indicates the Top value of the TextIndent."), DefaultValue(0)]
        public int Top
        {
            get
            {
                return PTop;
            }
            set
            {
                PTop = value;
                DoRefresh();
            }
        }

        [Description("Indicates the Right value of the TextIndent."), DefaultValue(0)]
        public int Right
        {
            get
            {
                return PRight;
            }
            set
            {
                PRight = value;
                DoRefresh();
            }
        }

        [Description("Indicates the Bottom value of the TextIndent."), DefaultValue(0)]
        public int Bottom
        {
            get
            {
                return PBottom;
            }
            set
            {
                PBottom = value;
                DoRefresh();
            }
        }
    }
}
