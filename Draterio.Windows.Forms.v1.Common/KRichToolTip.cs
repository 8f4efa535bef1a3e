using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Shows a KRichToolTipItem for a control, drawn in ToolTipStyle, in a DropDownContainer popup
    /// with a shadow along its border. One tip shows at a time.
    /// </summary>
    [LicenseProvider(typeof(DORTENOR1LicenseProvider))]
    public class KRichToolTip : Component, ISupportInitialize, IRefreshable, IStyleManager, IXMLSerializable
    {
        private KStyleManager PStyleManager;
        private DropDownAnimationType PAnimationType = DropDownAnimationType.None;
        private KRichToolTipStyle PToolTipStyle = new KRichToolTipStyle();
        private bool Initializing;
        private DropDownContainer MyDropDown;
        private KRichToolTipControl MyToolTipControl;

        public KRichToolTip()
        {
            // The licence check runs first, including when the container constructor chains here.
            DORTENOR1LicenseProvider.CheckLicense(typeof(KRichToolTip), this);
            PToolTipStyle.Parent = this;
        }

        public KRichToolTip(IContainer container) : this()
        {
            // The container must not be null.
            container.Add(this);
        }

        #region ISupportInitialize Members

        /// <summary>
        /// Until EndInit, style changes do not repaint the shown tip.
        /// </summary>
        public void BeginInit()
        {
            Initializing = true;
        }

        public void EndInit()
        {
            Initializing = false;
            DoRefresh();
        }

        #endregion

        /// <summary>
        /// Repaints the tip that is showing, if any.
        /// </summary>
        public void DoRefresh()
        {
            // While Initializing, nothing is invalidated; EndInit refreshes once.
            if (!Initializing && MyToolTipControl != null)
                MyToolTipControl.Invalidate();
        }

        public void DoRefresh(Rectangle RefreshRactangle)
        {
            if (!Initializing && MyToolTipControl != null)
                MyToolTipControl.Invalidate(RefreshRactangle);
        }

        #region KStyleManager related

        [Category("Style Manager"), Description("Indicates the KStyleManager who manages the style of this control/component."), DefaultValue(null)]
        public KStyleManager StyleManager
        {
            get { return PStyleManager; }
            // Unregisters from the old manager before registering with the new one.
            set
            {
                if (PStyleManager != null)
                    PStyleManager.ExcludeClass(this);
                PStyleManager = value;
                if (PStyleManager != null)
                    PStyleManager.IncludeClass(this);
            }
        }

        #endregion

        #region IXMLSerializable Methods

        public void LoadStyle(string fileName) { XmlSerializer.LoadClass(this, MyXmlDocument => MyXmlDocument.Load(fileName)); }

        public void LoadStyle(XmlReader xmlReader) { XmlSerializer.LoadClass(this, MyXmlDocument => MyXmlDocument.Load(xmlReader)); }

        public void LoadStyle(TextReader textReader) { XmlSerializer.LoadClass(this, MyXmlDocument => MyXmlDocument.Load(textReader)); }

        public void LoadStyle(Stream stream) { XmlSerializer.LoadClass(this, MyXmlDocument => MyXmlDocument.Load(stream)); }

        public void SaveStyle(string fileName) { XmlSerializer.SaveClass(this).Save(fileName); }

        public void SaveStyle(XmlWriter xmlWriter) { XmlSerializer.SaveClass(this).Save(xmlWriter); }

        public void SaveStyle(TextWriter textWriter) { XmlSerializer.SaveClass(this).Save(textWriter); }

        public void SaveStyle(Stream stream) { XmlSerializer.SaveClass(this).Save(stream); }

        #endregion

        [Category("Appearance"), Description("Indicates how the tool tip appears and goes."), DefaultValue(DropDownAnimationType.None)]
        public DropDownAnimationType AnimationType
        {
            get { return PAnimationType; }
            // No refresh is needed here: the value is copied onto the popup at the next
            // ShowToolTip, and a tip already showing keeps its animation.
            set { PAnimationType = value; }
        }

        [Category("Appearance"), Description("Indicates how the tool tip is drawn.")]
        public KRichToolTipStyle ToolTipStyle
        {
            get { return PToolTipStyle; }
            set
            {
                PToolTipStyle = value;
                PToolTipStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeToolTipStyle()
        {
            return !PToolTipStyle.IsDefault;
        }

        /// <summary>
        /// Hides the tip that is showing and shows MyItem for MyControl at MyLocation, in MyControl's
        /// client coordinates. An item without text shows nothing. The popup's parts are released
        /// when it closes.
        /// </summary>
        public void ShowToolTip(KRichToolTipItem item, Control control, Point location)
        {
            // Hiding comes first, so an empty item still closes the previous tip and at most one
            // popup exists.
            HideToolTip();
            if (item == null || (string.IsNullOrEmpty(item.HeaderText) && string.IsNullOrEmpty(item.MiddleText) && string.IsNullOrEmpty(item.FooterText)))
                return;
            KRichToolTipControl MyControl = new KRichToolTipControl(item, PToolTipStyle);
            // The path is the popup's shadow shape, so it must live as long as the popup.
            // MyRelease disposes it.
            GraphicsPath MyPath = MyControl.GetBorderPath();
            // The popup is owned by the form, or by the control itself when it is not on a form.
            DropDownContainer MyContainer = new DropDownContainer(control.FindForm() ?? control);
            MyContainer.AnimationType = PAnimationType;
            MyContainer.ShadowType = DropDownShadowType.Path;
            MyContainer.ShadowPath = MyPath;
            // Losing focus does not close the tip; HideToolTip does.
            MyContainer.CloseOnLostFocus = false;
            EventHandler MyRelease = delegate
            {
                MyContainer.Dispose();
                MyControl.Dispose();
                MyPath.Dispose();
            };
            // MyRelease runs when the popup closes, so the container, control and path are
            // released together.
            MyContainer.DropDownClosed += MyRelease;
            try
            {
                // Location is turned from MyControl's client coordinates into screen coordinates.
                MyContainer.ShowDropDown(MyControl, control.PointToScreen(location), 255);
            }
            catch (ArgumentNullException)
            {
                // Mono's NativeWindow.CreateHandle refuses the popup's null caption: no tip there.
                MyRelease(this, EventArgs.Empty);
                return;
            }
            // The fields are set only after a successful show, so HideToolTip never reaches a
            // popup that was already released.
            MyDropDown = MyContainer;
            MyToolTipControl = MyControl;
        }

        /// <summary>
        /// Closes the tip that is showing, if any.
        /// </summary>
        public void HideToolTip()
        {
            if (MyDropDown != null)
            {
                MyDropDown.CloseDropDown();
                // Clearing both fields makes a second call do nothing.
                MyDropDown = null;
                MyToolTipControl = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the component closes any tip that is showing.
            if (disposing)
                HideToolTip();
            base.Dispose(disposing);
        }
    }
}
