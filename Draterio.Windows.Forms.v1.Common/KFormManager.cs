/*
 * Styles the Form it is attached to: assigning MainContainer creates a KFormManagerNativeWindow
 * for that form, and the appearance settings are held here, each setter refreshing the window and
 * form after a change. ISupportInitialize brackets bulk changes: while Initializing is set,
 * setters skip refreshing, and EndInit sets up the window and non-client area, gathers the
 * ToolStrips, gives them matching renderers and refreshes once. Styles can be saved to and loaded
 * from XML, and loading wraps the property assignment in the same BeginInit/EndInit pair. Nested
 * style objects point back here through Parent, so their changes also reach DoRefresh.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Xml;
using System.IO;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The attributes supply the toolbox icon, the design-time designer class and the license
    /// provider type.
    /// </summary>
    [ToolboxBitmap(typeof(KFormManager), "KFormManager.ico"), Designer(typeof(Draterio.Windows.Forms.v1.Common.Design.KFormManagerDesigner)), LicenseProvider(typeof(DORTENOR1LicenseProvider))]
    public class KFormManager : Component, ISupportInitialize, IRefreshable, IStyleManager, IXMLSerializable
    {
        protected Form PMainContainer;
        protected FormClientAreaDefinitions PClientAreaDefinition;
        /// <summary>
        /// Exists only while a form is assigned; the MainContainer setter creates, replaces and
        /// disposes it.
        /// </summary>
        private KFormManagerNativeWindow MyFormManagerNativeWindow;
        /// <summary>
        /// Set only by the container constructor; while it is null, PopulateToolStripComponents
        /// collects no ToolStrips at all, not even those in the form's control tree.
        /// </summary>
        internal IContainer MyContainer;
        /// <summary>
        /// True between BeginInit and EndInit; setters and both DoRefresh overloads skip all
        /// refreshing and ToolStrip work while it is set.
        /// </summary>
        protected bool Initializing;
        private KStyleManager PStyleManager;
        protected bool PDetectVistaGlass = true;
        protected bool PDrawToolStrip = true;
        protected Office2007Schemes PToolStripOffice2007Scheme = Office2007Schemes.ModernBlue;
        protected Office2007Schemes PFormOffice2007Scheme = Office2007Schemes.ModernBlue;
        protected Office2003Schemes PFormOffice2003Scheme = Office2003Schemes.ButtonBar;
        protected bool PDrawNCArea = true;
        protected bool PDrawClientArea = true;
        protected ControlVisualStyles PVisualStyle = ControlVisualStyles.Office2007;
        protected PaintStyle PBackgroundStyle = new PaintStyle();
        protected BackgroundImageStyle PBackgroundImageStyle = new BackgroundImageStyle();
        protected BorderShape PBorderShape = new BorderShape();
        protected Padding PClientAreaPadding = Padding.Empty;
        /// <summary>
        /// Holds the ToolStrips found by the last PopulateToolStripComponents run, with no
        /// duplicates; SetToolStripRenderers acts on exactly this list.
        /// </summary>
        private ArrayList MyToolStripComponents = new ArrayList();

        /// <summary>
        /// A manager built this way has no container, so its ToolStrip list always stays empty.
        /// </summary>
        public KFormManager() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds itself to the given container, which then also becomes the source of component
        /// ToolStrips.
        /// </summary>
        public KFormManager(IContainer container)
        {
            container.Add(this);
            MyContainer = container;

            InitializeComponent();
        }

        /// <summary>
        /// Links the nested style objects to this manager as their Parent and gives the border
        /// round top corners from the start.
        /// </summary>
        private void InitializeComponent()
        {
            PBackgroundStyle.Parent = this;
            PBackgroundImageStyle.Parent = this;
            PBorderShape.TopLeft = BorderShapes.Round;
            PBorderShape.TopRight = BorderShapes.Round;
            PBorderShape.Parent = this;
        }

        #region ISupportInitialize Members

        public void BeginInit()
        {
            Initializing = true;
        }

        public void EndInit()
        {
            // The flag is cleared before finishing, because DoRefresh, which is reached from
            // OnFinishingInitialization, does nothing while Initializing is true.
            Initializing = false;
            OnFinishingInitialization();
        }

        /// <summary>
        /// Runs only when a form is assigned, in this order: window setup, non-client setup,
        /// ToolStrip scan, renderer assignment, then one refresh. Derived classes can override it
        /// to add their own finishing steps.
        /// </summary>
        protected virtual void OnFinishingInitialization()
        {
            if (PMainContainer != null)
            {
                MyFormManagerNativeWindow.InitializeWindow();
                MyFormManagerNativeWindow.InitializeNC();

                //This happens at startup.
                //Populate the ToolStrip managed componenets to MyToolStripComponents
                PopulateToolStripComponents();

                //Set ToolStrip renderers
                SetToolStripRenderers();

                //Raise Refresh
                DoRefresh();
            }
        }

        /// <summary>
        /// Refreshes the native window and invalidates the whole form including its child controls;
        /// it does nothing during initialization or when no form is assigned.
        /// </summary>
        public virtual void DoRefresh()
        {
            if (!Initializing && PMainContainer != null)
            {
                MyFormManagerNativeWindow.Refresh();
                PMainContainer.Invalidate(true);
            }
        }

        /// <summary>
        /// Works like DoRefresh, but the form and its children are invalidated only within the
        /// given rectangle.
        /// </summary>
        public void DoRefresh(Rectangle RefreshRactangle)
        {
            if (!Initializing && PMainContainer != null)
            {
                MyFormManagerNativeWindow.Refresh();
                PMainContainer.Invalidate(RefreshRactangle, true);
            }
        }

        #endregion

        #region KStyleManager related

        [Category("Style Manager"), System.ComponentModel.Description("Indicates the KStyleManager who manages the style of this control/component."), DefaultValue(null)]
        public KStyleManager StyleManager
        {
            get
            {
                return PStyleManager;
            }
            // Leaves the old manager before joining the new one, so this component is handed over;
            // assigning null only leaves the current one.
            set
            {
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
        /// Any failure while reading or applying the file is swallowed, so values already assigned
        /// before the failure stay. A document with no matching Class element changes nothing.
        /// </summary>
        public void LoadStyle(string fileName)
        {
            try
            {
                XmlDocument MyXmlDocument = new XmlDocument();
                // With no resolver, external resources such as DTDs or entities referenced by the
                // file are not fetched.
                MyXmlDocument.XmlResolver = null;
                MyXmlDocument.Load(fileName);
                DeSerializeClass(MyXmlDocument);
            }
            catch { }
        }

        /// <summary>
        /// Here the reader's own settings decide what gets resolved; errors are swallowed as in the
        /// other overloads.
        /// </summary>
        public void LoadStyle(XmlReader xmlReader)
        {
            try
            {
                XmlDocument MyXmlDocument = new XmlDocument();
                MyXmlDocument.Load(xmlReader);
                DeSerializeClass(MyXmlDocument);
            }
            catch { }
        }

        public void LoadStyle(TextReader textReader)
        {
            try
            {
                XmlDocument MyXmlDocument = new XmlDocument();
                MyXmlDocument.XmlResolver = null;
                MyXmlDocument.Load(textReader);
                DeSerializeClass(MyXmlDocument);
            }
            catch { }
        }

        public void LoadStyle(Stream stream)
        {
            try
            {
                XmlDocument MyXmlDocument = new XmlDocument();
                MyXmlDocument.XmlResolver = null;
                MyXmlDocument.Load(stream);
                DeSerializeClass(MyXmlDocument);
            }
            catch { }
        }

        /// <summary>
        /// Serializes this manager into a fresh document and writes it out; unlike LoadStyle, any
        /// error here reaches the caller.
        /// </summary>
        public void SaveStyle(string fileName)
        {
            XmlDocument MyXmlDocument = new XmlDocument();
            XmlSerializer.SerializeObjectToXml(this, MyXmlDocument, true);
            MyXmlDocument.Save(fileName);
        }

        public void SaveStyle(XmlWriter xmlWriter)
        {
            XmlDocument MyXmlDocument = new XmlDocument();
            XmlSerializer.SerializeObjectToXml(this, MyXmlDocument, true);
            MyXmlDocument.Save(xmlWriter);
        }

        public void SaveStyle(TextWriter textWriter)
        {
            XmlDocument MyXmlDocument = new XmlDocument();
            XmlSerializer.SerializeObjectToXml(this, MyXmlDocument, true);
            MyXmlDocument.Save(textWriter);
        }

        public void SaveStyle(Stream stream)
        {
            XmlDocument MyXmlDocument = new XmlDocument();
            XmlSerializer.SerializeObjectToXml(this, MyXmlDocument, true);
            MyXmlDocument.Save(stream);
        }

        internal void DeSerializeClass(XmlDocument MyXmlDocument)
        {
            XmlNodeList MyXmlNodes = MyXmlDocument.SelectNodes("/DORTENORControlStyle/Class[@Type='" + this.GetType().FullName + "']");
            if (MyXmlNodes.Count == 0)
            {
                // Fallback root for files that use Style instead of DORTENORControlStyle.
                MyXmlNodes = MyXmlDocument.SelectNodes("/Style/Class[@Type='" + this.GetType().FullName + "']");
            }
            // Only the first matching Class element is applied; if none matches, the manager is
            // left untouched and no initialization cycle runs.
            if (MyXmlNodes.Count > 0)
            {
                // Suspends refreshes so the many property assignments lead to a single setup and
                // refresh in EndInit.
                BeginInit();
                // A value that fails to read still ends the initialization, so the manager does not
                // stay in it.
                try
                {
                    XmlSerializer.DeSerializeObjectFromXML(this, (XmlElement)MyXmlNodes[0]);
                }
                finally
                {
                    EndInit();
                }
            }
        }

        #endregion

        #region Own Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(false), DefaultValue(null)]
        public Form MainContainer
        {
            get
            {
                return PMainContainer;
            }
            // Outside initialization, the current native window is disposed when the form changes
            // or is cleared, while assigning the same form again keeps it. During initialization
            // nothing is disposed, and the block below creates a window only when none exists.
            set
            {
                if (!Initializing)
                {
                    if (value != null)
                    {
                        if (!value.Equals(PMainContainer) && MyFormManagerNativeWindow != null)
                        {
                            MyFormManagerNativeWindow.Dispose();
                            MyFormManagerNativeWindow = null;
                        }
                    }
                    else
                    {
                        if (MyFormManagerNativeWindow != null)
                        {
                            MyFormManagerNativeWindow.Dispose();
                            MyFormManagerNativeWindow = null;
                        }
                    }
                }
                PMainContainer = value;
                // InitializeWindow is called only from OnFinishingInitialization, so this setter
                // creates the window for a form but does not set it up.
                if (PMainContainer != null && MyFormManagerNativeWindow == null)
                {
                    MyFormManagerNativeWindow = new KFormManagerNativeWindow(PMainContainer, this);
                }
            }
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates whether Vista glass styşe should be detected and NCArea should not be drawn in that case."), DefaultValue(true)]
        public bool DetectVistaGlass
        {
            get
            {
                return PDetectVistaGlass;
            }
            set
            {
                // This setter, DrawNCArea and VisualStyle rerun InitializeNC before refreshing,
                // because they affect the non-client area; the other appearance setters only
                // refresh.
                PDetectVistaGlass = value;
                if (!Initializing)
                {
                    if (MyFormManagerNativeWindow != null)
                    {
                        MyFormManagerNativeWindow.InitializeNC();
                        DoRefresh();
                    }
                }
            }
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates whether ToolStrip based controls should be drawn or not."), DefaultValue(true)]
        public bool DrawToolStrip
        {
            get
            {
                return PDrawToolStrip;
            }
            set
            {
                // Rescans and reassigns renderers even when no form is assigned, since the scan
                // also covers container components.
                PDrawToolStrip = value;
                if (!Initializing)
                {
                    //Populate the ToolStrip managed componenets to MyToolStripComponents
                    PopulateToolStripComponents();

                    //Set ToolStrip renderers
                    SetToolStripRenderers();
                }
            }
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates the Office2007 Scheme to be used to draw the ToolStrip based controls."), DefaultValue(Office2007Schemes.ModernBlue)]
        public Office2007Schemes ToolStripOffice2007Scheme
        {
            get
            {
                return PToolStripOffice2007Scheme;
            }
            set
            {
                PToolStripOffice2007Scheme = value;
                if (!Initializing)
                {
                    //Populate the ToolStrip managed componenets to MyToolStripComponents
                    PopulateToolStripComponents();

                    //Set ToolStrip renderers
                    SetToolStripRenderers();
                }
            }
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates the Office2007 Scheme to be used to draw the Form."), DefaultValue(Office2007Schemes.ModernBlue)]
        public Office2007Schemes FormOffice2007Scheme
        {
            get
            {
                return PFormOffice2007Scheme;
            }
            set
            {
                PFormOffice2007Scheme = value;
                if (!Initializing)
                {
                    if (MyFormManagerNativeWindow != null)
                    {
                        DoRefresh();
                    }
                }
            }
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates the Office2003 Scheme to be used to draw the Form."), DefaultValue(Office2003Schemes.ButtonBar)]
        public Office2003Schemes FormOffice2003Scheme
        {
            get
            {
                return PFormOffice2003Scheme;
            }
            set
            {
                PFormOffice2003Scheme = value;
                if (!Initializing)
                {
                    if (MyFormManagerNativeWindow != null)
                    {
                        DoRefresh();
                    }
                }
            }
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates whether NonClientArea (Border, Caption, etc.) of the Form should be drawn."), DefaultValue(true)]
        public bool DrawNCArea
        {
            get
            {
                return PDrawNCArea;
            }
            set
            {
                PDrawNCArea = value;
                if (!Initializing)
                {
                    if (MyFormManagerNativeWindow != null)
                    {
                        MyFormManagerNativeWindow.InitializeNC();
                        DoRefresh();
                    }
                }
            }
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates whether ClientArea (Background) of the Form should be drawn."), DefaultValue(true)]
        public bool DrawClientArea
        {
            get
            {
                return PDrawClientArea;
            }
            set
            {
                PDrawClientArea = value;
                if (!Initializing)
                {
                    if (MyFormManagerNativeWindow != null)
                    {
                        DoRefresh();
                    }
                }
            }
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates the Visual Style to be used to draw the Form."), DefaultValue(ControlVisualStyles.Office2007)]
        public ControlVisualStyles VisualStyle
        {
            get
            {
                return PVisualStyle;
            }
            set
            {
                // SetToolStripRenderers also reads this value, but this setter does not rerun it;
                // the ToolStrips pick up a new style at the next EndInit or on a DrawToolStrip or
                // ToolStripOffice2007Scheme change.
                PVisualStyle = value;
                if (!Initializing)
                {
                    if (MyFormManagerNativeWindow != null)
                    {
                        MyFormManagerNativeWindow.InitializeNC();
                        DoRefresh();
                    }
                }
            }
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates the BackgroundStyle of the Form.")]
        public PaintStyle BackgroundStyle
        {
            get
            {
                return PBackgroundStyle;
            }
            set
            {
                // The new object is reparented here so its own later changes refresh this manager.
                PBackgroundStyle = value;
                PBackgroundStyle.Parent = this;
                if (!Initializing)
                {
                    if (MyFormManagerNativeWindow != null)
                    {
                        DoRefresh();
                    }
                }
            }
        }

        /// <summary>
        /// By the designer's ShouldSerialize convention, the style goes into generated code only
        /// when it differs from its defaults.
        /// </summary>
        public bool ShouldSerializeBackgroundStyle()
        {
            return !PBackgroundStyle.IsDefault;
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates the BackgroundImageStyle of the Form.")]
        public BackgroundImageStyle BackgroundImageStyle
        {
            get
            {
                return PBackgroundImageStyle;
            }
            set
            {
                PBackgroundImageStyle = value;
                PBackgroundImageStyle.Parent = this;
                if (!Initializing)
                {
                    if (MyFormManagerNativeWindow != null)
                    {
                        DoRefresh();
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same convention as BackgroundStyle: the image style is written out only when
        /// it is not at its defaults.
        /// </summary>
        public bool ShouldSerializeBackgroundImageStyle()
        {
            return !PBackgroundImageStyle.IsDefault;
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates the BorderShape of the Form.")]
        public BorderShape BorderShape
        {
            get
            {
                return PBorderShape;
            }
            set
            {
                PBorderShape = value;
                PBorderShape.Parent = this;
                if (!Initializing)
                {
                    if (MyFormManagerNativeWindow != null)
                    {
                        DoRefresh();
                    }
                }
            }
        }

        public bool ShouldSerializeBorderShape()
        {
            return !PBorderShape.IsDefault;
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates how the ClientArea of Form is defined while drawing the Client Background."), DefaultValue(FormClientAreaDefinitions.Automatic)]
        public FormClientAreaDefinitions ClientAreaDefinition
        {
            get
            {
                return PClientAreaDefinition;
            }
            set
            {
                PClientAreaDefinition = value;
                if (!Initializing)
                {
                    if (MyFormManagerNativeWindow != null)
                    {
                        DoRefresh();
                    }
                }
            }
        }

        [Category("Appearance"), System.ComponentModel.Description("Indicates, when ClientAreaDefinition is set to Manual, the padding values from the regular ClientRectangle.")]
        public Padding ClientAreaPadding
        {
            get
            {
                return PClientAreaPadding;
            }
            set
            {
                PClientAreaPadding = value;
                if (!Initializing)
                {
                    if (MyFormManagerNativeWindow != null)
                    {
                        DoRefresh();
                    }
                }
            }
        }

        /// <summary>
        /// Empty padding counts as the default, so only non-empty padding is written; a
        /// DefaultValue attribute cannot hold a Padding, since attribute arguments must be
        /// constants.
        /// </summary>
        public bool ShouldSerializeClientAreaPadding()
        {
            return PClientAreaPadding != Padding.Empty;
        }

        #endregion
                
        #region Non Public methods

        /// <summary>
        /// Releases the native window created for the form, if there is one.
        /// </summary>
        internal void PreDispose()
        {
            if (MyFormManagerNativeWindow != null)
            {
                MyFormManagerNativeWindow.Dispose();
            }
        }

        #region ToolStrip based
        /// <summary>
        /// Rebuilds the list from scratch: first the ToolStrips among the container's components,
        /// then every ToolStrip anywhere in the form's control tree. The Contains checks keep a
        /// strip that is found both ways to a single entry.
        /// </summary>
        internal void PopulateToolStripComponents()
        {
            MyToolStripComponents.Clear();
            //Component dosen't have containers. They are sited to a parent object. 
            //That parent object could be control with containment or own components (Form)
            //If this object is sited, then iterate all its parent siblings that are Component and are ToolStrip
            if (MyContainer != null)
            {
                foreach (object MyObject in MyContainer.Components)
                {
                    ToolStrip MyToolStrip = MyObject as ToolStrip;
                    if (MyToolStrip != null)
                    {
                        if (!MyToolStripComponents.Contains(MyToolStrip))
                        {
                            MyToolStripComponents.Add(MyToolStrip);
                        }
                    }
                }

                // Before MainContainer is assigned there is no control tree to scan.
                if (PMainContainer != null)
                {
                    // Top-level children are checked here, and SetRecursiveToolStripControls
                    // covers every deeper level, including controls inside the strips themselves.
                    foreach (Control ctl in PMainContainer.Controls)
                    {
                        ToolStrip MyToolStrip = ctl as ToolStrip;
                        if (MyToolStrip != null)
                        {
                            if (!MyToolStripComponents.Contains(MyToolStrip))
                            {
                                MyToolStripComponents.Add(MyToolStrip);
                            }
                        }
                        SetRecursiveToolStripControls(ctl);
                    }
                }
            }
        }

        /// <summary>
        /// Walks all descendants of the given control depth-first, adding each ToolStrip not yet in
        /// the list.
        /// </summary>
        private void SetRecursiveToolStripControls(Control MyParentControl)
        {
            foreach (Control ctl in MyParentControl.Controls)
            {
                ToolStrip MyToolStrip = ctl as ToolStrip;
                if (MyToolStrip != null)
                {
                    if (!MyToolStripComponents.Contains(MyToolStrip))
                    {
                        MyToolStripComponents.Add(MyToolStrip);
                    }
                }
                if (ctl.Controls.Count > 0)
                {
                    SetRecursiveToolStripControls(ctl);
                }
            }
        }

        /// <summary>
        /// All strips share one renderer instance built from the scheme. That renderer stays null
        /// when VisualStyle is not Office2007 or when the scheme matches no case, and the null is
        /// then assigned to every strip.
        /// </summary>
        internal void SetToolStripRenderers()
        {
            if (PDrawToolStrip)
            {
                ToolStripOffice2007Renderer MyOffice2007Renderer = null;
                if (PVisualStyle == ControlVisualStyles.Office2007)
                {
                    // Each scheme pairs its color table with the Blue, Black or Silver color theme
                    // and with the Classic or Modern renderer style named in it.
                    switch (PToolStripOffice2007Scheme)
                    {
                        case Office2007Schemes.ClassicBlue:
                            MyOffice2007Renderer = new ToolStripOffice2007Renderer(new Office2007ClassicBlueColorTable());
                            MyOffice2007Renderer.CurrentColorTheme = new Office2007BlueColors();
                            MyOffice2007Renderer.RendererStyle = ToolStripRendererStyle.Classic;
                            break;
                        case Office2007Schemes.ModernBlue:
                            MyOffice2007Renderer = new ToolStripOffice2007Renderer(new Office2007ModernBlueColorTable());
                            MyOffice2007Renderer.CurrentColorTheme = new Office2007BlueColors();
                            MyOffice2007Renderer.RendererStyle = ToolStripRendererStyle.Modern;
                            break;
                        case Office2007Schemes.ClassicBlack:
                            MyOffice2007Renderer = new ToolStripOffice2007Renderer(new Office2007ClassicBlackColorTable());
                            MyOffice2007Renderer.CurrentColorTheme = new Office2007BlackColors();
                            MyOffice2007Renderer.RendererStyle = ToolStripRendererStyle.Classic;
                            break;
                        case Office2007Schemes.ModernBlack:
                            MyOffice2007Renderer = new ToolStripOffice2007Renderer(new Office2007ModernBlackColorTable());
                            MyOffice2007Renderer.CurrentColorTheme = new Office2007BlackColors();
                            MyOffice2007Renderer.RendererStyle = ToolStripRendererStyle.Modern;
                            break;
                        case Office2007Schemes.ClassicSilver:
                            MyOffice2007Renderer = new ToolStripOffice2007Renderer(new Office2007ClassicSilverColorTable());
                            MyOffice2007Renderer.CurrentColorTheme = new Office2007SilverColors();
                            MyOffice2007Renderer.RendererStyle = ToolStripRendererStyle.Classic;
                            break;
                        case Office2007Schemes.ModernSilver:
                            MyOffice2007Renderer = new ToolStripOffice2007Renderer(new Office2007ModernSilverColorTable());
                            MyOffice2007Renderer.CurrentColorTheme = new Office2007SilverColors();
                            MyOffice2007Renderer.RendererStyle = ToolStripRendererStyle.Modern;
                            break;
                    }
                }
                // Strips added after the last scan are not in the list and keep whatever renderer
                // they had.
                foreach (ToolStrip strip in MyToolStripComponents)
                {
                    strip.Renderer = MyOffice2007Renderer;
                }
            }
            else
            {
                // With ToolStrip drawing off, strips go back to the application-wide renderer held
                // by ToolStripManager.
                foreach (ToolStrip strip in MyToolStripComponents)
                {
                    strip.Renderer = ToolStripManager.Renderer;
                }
            }
        }
        #endregion

        #endregion

    }
}
