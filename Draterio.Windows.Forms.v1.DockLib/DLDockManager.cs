using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Draterio.Windows.Forms.v1.Common;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// Manages the dock windows, containers and items of one form (Parent): it puts an edge strip
    /// (DLCaptionContainer) on each of the parent's four edges for pinned containers, keeps the
    /// windows' shares of the parent when it resizes, draws everything in DockContainerStyle, and
    /// raises DockActionOccuring before and DockActionOccured after every dock action. Closed
    /// items and containers are kept, hidden, so that a saved layout can bring them back.
    /// </summary>
    [ToolboxItem(true), LicenseProvider(typeof(DORTENOR1LicenseProvider))]
    public class DLDockManager : Component, ISupportInitialize, IRefreshable, IStyleManager, IXMLSerializable
    {
        public delegate void DockActionOccuringDelegate(object sender, DLDockActionCancelEventArgs e);
        public delegate void DockActionOccuredDelegate(object sender, DLDockActionEventArgs e);

        [Description("Occurs before a dock action happens; setting Cancel stops it.")]
        public event DockActionOccuringDelegate DockActionOccuring;
        [Description("Occurs after a dock action happened.")]
        public event DockActionOccuredDelegate DockActionOccured;

        protected Control PParent;
        protected DLDockContainerStyle PDockContainerStyle = new DLDockContainerStyle();
        protected KRichToolTip PRichToolTip;
        protected bool Initializing;
        private KStyleManager PStyleManager;
        private Dictionary<DockStyle, DLCaptionContainer> MyCaptionContainers = new Dictionary<DockStyle, DLCaptionContainer>();
        internal List<DLDockWindow> MyDockWindows = new List<DLDockWindow>();
        internal List<DLDockContainer> MyDockContainers = new List<DLDockContainer>();
        internal List<DLDockItem> MyDockItems = new List<DLDockItem>();

        public DLDockManager()
        {
            DORTENOR1LicenseProvider.CheckLicense(typeof(DLDockManager), this);
            PDockContainerStyle.Parent = this;
        }

        public DLDockManager(IContainer container) : this()
        {
            container.Add(this);
        }

        #region ISupportInitialize Members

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
        /// Restyles every container and edge strip; nothing happens during initialization.
        /// </summary>
        public void DoRefresh()
        {
            if (Initializing)
                return;
            foreach (DLDockContainer MyContainer in MyDockContainers)
            {
                MyContainer.DoRefresh();
            }
            RefreshCaptionContainers();
        }

        public void DoRefresh(Rectangle RefreshRactangle)
        {
            DoRefresh();
        }

        internal void RefreshCaptionContainers()
        {
            foreach (DLCaptionContainer MyCaptionContainer in MyCaptionContainers.Values)
            {
                MyCaptionContainer.Invalidate();
            }
        }

        #region Own Properties

        /// <summary>
        /// The form whose edges the manager docks to. Setting it puts an empty edge strip of no
        /// thickness on each of its four edges.
        /// </summary>
        [Description("Indicates the control (the form) whose edges the dock windows are docked to."), DefaultValue(null)]
        public Control Parent
        {
            get { return PParent; }
            set
            {
                if (PParent != null)
                {
                    PParent.Resize -= Parent_Resize;
                    foreach (DLCaptionContainer MyCaptionContainer in MyCaptionContainers.Values)
                    {
                        PParent.Controls.Remove(MyCaptionContainer);
                    }
                    MyCaptionContainers.Clear();
                }
                PParent = value;
                if (PParent != null)
                {
                    foreach (DockStyle MyDock in new DockStyle[] { DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom })
                    {
                        DLCaptionContainer MyCaptionContainer = new DLCaptionContainer();
                        MyCaptionContainer.DockManager = this;
                        MyCaptionContainer.Size = Size.Empty;
                        // A strip shows only while it holds pinned containers.
                        MyCaptionContainer.Visible = false;
                        MyCaptionContainer.Dock = MyDock;
                        MyCaptionContainers.Add(MyDock, MyCaptionContainer);
                        PParent.Controls.Add(MyCaptionContainer);
                    }
                    PParent.Resize += Parent_Resize;
                }
            }
        }

        [Category("Appearance"), Description("Indicates how the headers, tabs and captions of the dock containers are drawn.")]
        public DLDockContainerStyle DockContainerStyle
        {
            get { return PDockContainerStyle; }
            set
            {
                PDockContainerStyle = value;
                PDockContainerStyle.Parent = this;
                DoRefresh();
            }
        }

        public bool ShouldSerializeDockContainerStyle()
        {
            return !PDockContainerStyle.IsDefault;
        }

        [Description("Indicates the KRichToolTip that shows the tool tips of the header buttons."), DefaultValue(null)]
        public KRichToolTip RichToolTip
        {
            get { return PRichToolTip; }
            set { PRichToolTip = value; }
        }

        [Category("Style Manager"), Description("Indicates the KStyleManager who manages the style of this control/component."), DefaultValue(null)]
        public KStyleManager StyleManager
        {
            get { return PStyleManager; }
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

        public void LoadStyle(string fileName) { XmlSerializer.LoadClass(this, MyXmlDocument => MyXmlDocument.Load(fileName)); }

        public void LoadStyle(XmlReader xmlReader) { XmlSerializer.LoadClass(this, MyXmlDocument => MyXmlDocument.Load(xmlReader)); }

        public void LoadStyle(TextReader textReader) { XmlSerializer.LoadClass(this, MyXmlDocument => MyXmlDocument.Load(textReader)); }

        public void LoadStyle(Stream stream) { XmlSerializer.LoadClass(this, MyXmlDocument => MyXmlDocument.Load(stream)); }

        public void SaveStyle(string fileName) { XmlSerializer.SaveClass(this).Save(fileName); }

        public void SaveStyle(XmlWriter xmlWriter) { XmlSerializer.SaveClass(this).Save(xmlWriter); }

        public void SaveStyle(TextWriter textWriter) { XmlSerializer.SaveClass(this).Save(textWriter); }

        public void SaveStyle(Stream stream) { XmlSerializer.SaveClass(this).Save(stream); }

        #endregion

        #region Dock actions

        /// <summary>
        /// Raises DockActionOccuring for MyAction on MyControl; unless a handler cancels, does it
        /// and raises DockActionOccured. Returns whether it was done.
        /// </summary>
        internal bool DoDockAction(Control MyControl, DockActions MyAction, Action MyDoAction)
        {
            DLDockActionCancelEventArgs MyCancelArgs = new DLDockActionCancelEventArgs(MyControl, MyAction);
            if (DockActionOccuring != null)
            {
                DockActionOccuring(this, MyCancelArgs);
            }
            if (MyCancelArgs.Cancel)
                return false;
            MyDoAction();
            if (DockActionOccured != null)
            {
                DockActionOccured(this, new DLDockActionEventArgs(MyControl, MyAction));
            }
            return true;
        }

        /// <summary>
        /// Takes the item out of its container; the container goes too when it was its last item.
        /// </summary>
        internal void CloseItem(DLDockItem MyItem)
        {
            DLDockContainer MyContainer = MyItem.Parent as DLDockContainer;
            if (MyContainer == null)
                return;
            MyContainer.Controls.Remove(MyItem);
            if (MyContainer.Controls.Count == 0)
            {
                MyContainer.IsPinned = false;
                DetachContainer(MyContainer);
            }
        }

        /// <summary>
        /// Takes the container out of where it stands: its dock window is laid out again, and
        /// hidden when nothing stays docked in it; a floating form is closed.
        /// </summary>
        internal void DetachContainer(DLDockContainer MyContainer)
        {
            Control MyParent = MyContainer.Parent;
            if (MyParent == null)
                return;
            MyParent.Controls.Remove(MyContainer);
            DLDockWindow MyWindow = MyParent as DLDockWindow;
            if (MyWindow != null)
            {
                DLDockWindow MyTopWindow = MyWindow.TopWindow;
                MyTopWindow.CalculatePinLayout(MyTopWindow, MyTopWindow.Size);
                MyWindow.SetMainContainerVisibility(false, MyWindow);
            }
            else if (MyParent is FloatingForm)
            {
                ((Form)MyParent).Close();
            }
        }

        /// <summary>
        /// Moves the container into a new floating form at MyBounds (screen coordinates).
        /// </summary>
        internal FloatingForm FloatContainer(DLDockContainer MyContainer, Rectangle MyBounds)
        {
            DetachContainer(MyContainer);
            FloatingForm MyFloatingForm = new FloatingForm(this, MyContainer);
            MyFloatingForm.Bounds = MyBounds;
            MyFloatingForm.Show();
            return MyFloatingForm;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Adds the item to the container as a new tab and selects it.
        /// </summary>
        public void AddDockItem(DLDockContainer container, DLDockItem item)
        {
            container.Controls.Add(item);
            container.SelectedItem = item;
        }

        /// <summary>
        /// Makes a new container holding a new item, docked at that edge of Parent in a new dock
        /// window with a fifth of the parent, inside the controls docked there before.
        /// </summary>
        public DLDockContainer CreateDockContainer(DockLocations location)
        {
            DockStyle MyDock = location == DockLocations.Left ? DockStyle.Left : location == DockLocations.Right ? DockStyle.Right :
                location == DockLocations.Top ? DockStyle.Top : DockStyle.Bottom;
            DLDockWindow MyWindow = new DLDockWindow();
            MyWindow.DockOrientation = (MyDock == DockStyle.Left || MyDock == DockStyle.Right) ? DockOrientations.Vertical : DockOrientations.Horizontal;
            MyWindow.ContainerSizeRatio = 0.2F;
            MyWindow.DockManager = this;
            DLDockContainer MyContainer = new DLDockContainer();
            MyContainer.DockManager = this;
            MyContainer.Controls.Add(new DLDockItem { CaptionText = "New DockItem" });
            MyWindow.Controls.Add(MyContainer);
            MyWindow.Dock = MyDock;
            PParent.Controls.Add(MyWindow);
            // Docked controls are laid out from the back of the z-order, so the new window goes
            // just behind the controls that fill the parent: it is docked last of the edges.
            int MyIndex = 0;
            while (MyIndex < PParent.Controls.Count && PParent.Controls[MyIndex].Dock == DockStyle.Fill)
            {
                MyIndex++;
            }
            PParent.Controls.SetChildIndex(MyWindow, MyIndex);
            MyWindow.ApplySizeRatio();
            return MyContainer;
        }

        /// <summary>
        /// The containers in that state. For Floating: what each floating form holds, a
        /// container or a lone item.
        /// </summary>
        public Control[] GetDockContainers(DockStates state)
        {
            List<Control> MyResult = new List<Control>();
            if (state == DockStates.Floating)
            {
                foreach (Form MyForm in Application.OpenForms)
                {
                    if (MyForm is FloatingForm && ((FloatingForm)MyForm).DockManager == this && MyForm.Controls.Count > 0)
                        MyResult.Add(MyForm.Controls[0]);
                }
                return MyResult.ToArray();
            }
            foreach (DLDockContainer MyContainer in MyDockContainers)
            {
                if ((state == DockStates.Pinned && MyContainer.IsPinned) || (state == DockStates.Docked && !MyContainer.IsPinned && MyContainer.Parent is DLDockWindow))
                    MyResult.Add(MyContainer);
            }
            return MyResult.ToArray();
        }

        /// <summary>
        /// The layout as XML: where every window, container and item stands (or that it is
        /// closed), which containers are pinned and which item each shows. SetLayout puts it back.
        /// </summary>
        public string GetLayout()
        {
            return DLDockLayout.GetLayout(this);
        }

        /// <summary>
        /// Puts the windows, containers and items back as GetLayout recorded them, raising no dock
        /// action events; those it does not know stay closed. An empty layout changes nothing.
        /// </summary>
        public void SetLayout(string layout)
        {
            DLDockLayout.SetLayout(this, layout);
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Records a window, container or item of this manager, once.
        /// </summary>
        internal void RegisterControl(Control MyControl)
        {
            if (MyControl is DLDockWindow && !MyDockWindows.Contains((DLDockWindow)MyControl))
                MyDockWindows.Add((DLDockWindow)MyControl);
            else if (MyControl is DLDockContainer && !MyDockContainers.Contains((DLDockContainer)MyControl))
                MyDockContainers.Add((DLDockContainer)MyControl);
            else if (MyControl is DLDockItem && !MyDockItems.Contains((DLDockItem)MyControl))
                MyDockItems.Add((DLDockItem)MyControl);
        }

        /// <summary>
        /// The edge strip on that edge of Parent, or null for a side that is not an edge.
        /// </summary>
        internal DLCaptionContainer GetCaptionContainer(DockStyle MyDock)
        {
            DLCaptionContainer MyCaptionContainer;
            MyCaptionContainers.TryGetValue(MyDock, out MyCaptionContainer);
            return MyCaptionContainer;
        }

        /// <summary>
        /// The edge strip the container is pinned into, or null.
        /// </summary>
        internal DLCaptionContainer FindCaptionContainer(DLDockContainer MyContainer)
        {
            foreach (DLCaptionContainer MyCaptionContainer in MyCaptionContainers.Values)
            {
                foreach (DLCaptionContainerItem MyItem in MyCaptionContainer.MyDockContainers)
                {
                    if (MyItem.Item == MyContainer)
                        return MyCaptionContainer;
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps each dock window on the parent at its share of the parent.
        /// </summary>
        private void Parent_Resize(object sender, EventArgs e)
        {
            foreach (DLDockWindow MyWindow in MyDockWindows)
            {
                if (MyWindow.Parent == PParent)
                    MyWindow.ApplySizeRatio();
            }
        }

        #endregion
    }
}
