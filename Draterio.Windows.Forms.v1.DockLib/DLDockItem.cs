/*
 * Defines a tab panel whose own changes are mostly pushed outward. Setting HeaderText, ShowPin,
 * ShowClose or Text, and the flash timer's callback, all go through RefreshCaption, which asks the
 * parent DLDockContainer to repaint its captions. Between BeginInit and EndInit the Initializing
 * flag turns DoRefresh into a no-op, and EndInit then refreshes once. Two style objects that hold
 * this item as their Parent paint the background, and the style XML methods hand the whole object
 * to XmlSerializer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Draterio.Windows.Forms.v1.Common;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// A scrollable panel shown as one tab of a DLDockContainer. Its CaptionText names the tab,
    /// its HeaderText (or else its CaptionText) the container's header while it is selected, and
    /// ShowPin and ShowClose decide the header's buttons. Its background is BackgroundStyle with
    /// BackgroundImageStyle over it.
    /// </summary>
    [ToolboxItem(true), LicenseProvider(typeof(DORTENOR1LicenseProvider))]
    public class DLDockItem : ScrollableControl, ISupportInitialize, IRefreshable, IStyleManager, IXMLSerializable
    {
        /// <summary>
        /// Never null, because the HeaderText setter turns null into an empty string.
        /// </summary>
        protected string PHeaderText = string.Empty;
        /// <summary>
        /// Each instance starts with a fresh random Guid string, which DLDockLayout uses as this
        /// item's Id when it saves and restores a layout.
        /// </summary>
        protected string PGuid = System.Guid.NewGuid().ToString();
        protected bool PShowPin = true;
        protected bool PShowClose = true;
        protected PaintStyle PBackgroundStyle = new PaintStyle();
        protected BackgroundImageStyle PBackgroundImageStyle = new BackgroundImageStyle();
        protected bool Initializing;
        private KStyleManager PStyleManager;
        /// <summary>
        /// Built with RefreshCaption as its callback, so flashing repaints through the container;
        /// this item owns it and disposes it.
        /// </summary>
        private DLFlashTimer MyFlashTimer;

        public DLDockItem()
        {
            DORTENOR1LicenseProvider.CheckLicense(typeof(DLDockItem), this);
            // UserPaint with AllPaintingInWmPaint routes all background drawing through
            // OnPaintBackground. ResizeRedraw repaints everything on a resize, because the styles
            // paint over the whole ClientRectangle.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            AutoScroll = true;
            PBackgroundStyle.Parent = this;
            PBackgroundImageStyle.Parent = this;
            MyFlashTimer = new DLFlashTimer(RefreshCaption);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only on an explicit Dispose; on the finalizer path the timer is left alone.
                MyFlashTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ISupportInitialize Members

        public void BeginInit()
        {
            Initializing = true;
        }

        public void EndInit()
        {
            Initializing = false;
            // Properties set during initialization skipped their refresh, so one full refresh
            // catches up here.
            DoRefresh();
        }

        #endregion

        public void DoRefresh()
        {
            if (!Initializing)
            {
                // Passing true also invalidates the child controls hosted in this panel.
                Invalidate(true);
                // The caption and header are painted by the container, so invalidating this panel
                // alone would leave them stale.
                RefreshCaption();
            }
        }

        public void DoRefresh(Rectangle RefreshRactangle)
        {
            if (!Initializing)
            {
                // Only the given area of this panel is repainted; the container's captions are not
                // refreshed here.
                Invalidate(RefreshRactangle, true);
            }
        }

        /// <summary>
        /// Repaints where this item's caption and header are drawn: its container, and the edge
        /// strips while that container is pinned.
        /// </summary>
        private void RefreshCaption()
        {
            // When the item is closed or held by anything other than a DLDockContainer, the cast
            // gives null and nothing is repainted.
            DLDockContainer MyContainer = Parent as DLDockContainer;
            if (MyContainer != null)
            {
                MyContainer.RefreshCaptions();
            }
        }

        #region Own Properties

        /// <summary>
        /// The caption is the control's Text, so setting either names the tab.
        /// </summary>
        [Category("Appearance"), Description("Indicates the text of the item's caption (its tab).")]
        public string CaptionText
        {
            get { return Text; }
            set { Text = value; }
        }

        [Description("Indicates the text of the container's header while this item is selected. When empty, CaptionText is shown."), DefaultValue("")]
        public string HeaderText
        {
            get { return PHeaderText; }
            set
            {
                // Setting null or "" both make the header fall back to CaptionText.
                PHeaderText = value ?? string.Empty;
                RefreshCaption();
            }
        }

        [Description("Indicates the unique identifier of the item in a saved layout.")]
        public string Guid
        {
            get { return PGuid; }
            // Nothing is refreshed here. If this is changed after a layout was saved, SetLayout
            // drops the saved element, because its Id no longer matches any control, and the item
            // stays closed.
            set { PGuid = value; }
        }

        [Description("Indicates whether the header shows the pin button while this item is selected."), DefaultValue(true)]
        public bool ShowPin
        {
            get { return PShowPin; }
            set
            {
                PShowPin = value;
                RefreshCaption();
            }
        }

        [Description("Indicates whether the header shows the close button while this item is selected."), DefaultValue(true)]
        public bool ShowClose
        {
            get { return PShowClose; }
            set
            {
                PShowClose = value;
                RefreshCaption();
            }
        }

        [Category("Appearance"), Description("Indicates the BackgroundStyle of the item.")]
        public PaintStyle BackgroundStyle
        {
            get { return PBackgroundStyle; }
            set
            {
                // Precondition: value must not be null, since its Parent is set on the next line.
                PBackgroundStyle = value;
                PBackgroundStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeBackgroundStyle()
        {
            // The designer writes this property to code only when the style differs from its
            // defaults.
            return !PBackgroundStyle.IsDefault;
        }

        [Category("Appearance"), Description("Indicates the BackgroundImageStyle of the item.")]
        public BackgroundImageStyle BackgroundImageStyle
        {
            get { return PBackgroundImageStyle; }
            set
            {
                PBackgroundImageStyle = value;
                PBackgroundImageStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeBackgroundImageStyle()
        {
            return !PBackgroundImageStyle.IsDefault;
        }

        /// <summary>
        /// True during the on half of a flash: the caption is then drawn as Flashing.
        /// </summary>
        [Browsable(false)]
        public bool IsFlashing
        {
            // Read straight from the timer, so it changes without any property setter running.
            get { return MyFlashTimer.IsOn; }
        }

        /// <summary>
        /// Flashes the item's caption (its tab, or its caption in an edge strip): it toggles count
        /// times, interval ms apart, and is then drawn as before.
        /// </summary>
        public void Flash(int count, int interval)
        {
            MyFlashTimer.Flash(count, interval);
        }

        #endregion

        #region KStyleManager related

        [Category("Style Manager"), Description("Indicates the KStyleManager who manages the style of this control/component."), DefaultValue(null)]
        public KStyleManager StyleManager
        {
            get { return PStyleManager; }
            set
            {
                // The item is removed from the old manager before it joins the new one. Assigning
                // the same manager again removes it and adds it back.
                if (PStyleManager != null)
                {
                    PStyleManager.ExcludeClass(this);
                }
                PStyleManager = value;
                if (PStyleManager != null)
                {
                    PStyleManager.IncludeClass(this);
                }
            }
        }

        #endregion

        #region IXMLSerializable Methods

        /// <summary>
        /// XmlSerializer is given a loader callback, so all four overloads share one load path and
        /// differ only in their source.
        /// </summary>
        public void LoadStyle(string fileName) { XmlSerializer.LoadClass(this, MyXmlDocument => MyXmlDocument.Load(fileName)); }

        public void LoadStyle(XmlReader xmlReader) { XmlSerializer.LoadClass(this, MyXmlDocument => MyXmlDocument.Load(xmlReader)); }

        public void LoadStyle(TextReader textReader) { XmlSerializer.LoadClass(this, MyXmlDocument => MyXmlDocument.Load(textReader)); }

        public void LoadStyle(Stream stream) { XmlSerializer.LoadClass(this, MyXmlDocument => MyXmlDocument.Load(stream)); }

        /// <summary>
        /// XmlSerializer builds a document from this item's styles, and it is saved to the given
        /// target.
        /// </summary>
        public void SaveStyle(string fileName) { XmlSerializer.SaveClass(this).Save(fileName); }

        public void SaveStyle(XmlWriter xmlWriter) { XmlSerializer.SaveClass(this).Save(xmlWriter); }

        public void SaveStyle(TextWriter textWriter) { XmlSerializer.SaveClass(this).Save(textWriter); }

        public void SaveStyle(Stream stream) { XmlSerializer.SaveClass(this).Save(stream); }

        #endregion

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // CaptionText is Text, so this keeps the tab label current whichever of the two was
            // set.
            RefreshCaption();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The plain background is painted first, then the image over it. The image style also
            // gets RightToLeft for mirroring and the clip rectangle to limit its work.
            PBackgroundStyle.Paint(e.Graphics, ClientRectangle);
            PBackgroundImageStyle.Paint(e.Graphics, ClientRectangle, RightToLeft, e.ClipRectangle);
        }
    }
}
