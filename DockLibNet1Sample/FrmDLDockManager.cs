/*
 * Code-behind for a demo form that connects the dock manager, the buttons, the check boxes and the
 * style list built in InitializeComponent to the docking controls. Both dock-action handlers add a
 * timestamped line to LstEvents and select it. ArrangeZOrder runs on load, after a container is
 * added and after each completed action that moves containers, so the tool, menu and status strips
 * stay on the form edges. MyLayoutString carries the layout text from the Get Layout button to the
 * Set Layout button. Picking a style either loads a shared style into kStyleManager1 or styles the
 * dock manager and each dock item one by one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Draterio.Windows.Forms.v1.DockLib;
using DockLibNet1Sample.Properties;
using Draterio.Windows.Forms.v1.Common;

namespace DockLibNet1Sample
{
    public partial class FrmDLDockManager : Form
    {
        public FrmDLDockManager()
        {
            InitializeComponent();
            // The designer sets no index, so this change from -1 raises SelectedIndexChanged and
            // applies the first entry, "Office2007 Modern Blue", while the form is being built; it
            // has to come after InitializeComponent, which attaches that handler.
            CboStyles.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs after a dock action has completed. Actions with no case below, such as Float, are
        /// logged with an empty name.
        /// </summary>
        private void dlDockManager1_DockActionOccured(object sender, DLDockActionEventArgs e)
        {
            string _EventActionString = string.Empty;
            switch (e.DockAction)
            {
                case DockActions.CaptionReorder:
                    _EventActionString = "CaptionReorder";
                    break;
                case DockActions.Close:
                    _EventActionString = "Close";
                    break;
                case DockActions.Dock:
                    _EventActionString = "Dock";
                    break;
                case DockActions.Pin:
                    _EventActionString = "Pin";
                    break;
                case DockActions.UnDock:
                    _EventActionString = "UnDock";
                    break;
                case DockActions.UnPin:
                    _EventActionString = "UnPin";
                    break;
            }
            LstEvents.Items.Add("Event Occured - " + _EventActionString + " at " + DateTime.Now.ToString());
            // Selecting the newest entry keeps the list scrolled to the latest event.
            LstEvents.SelectedIndex = LstEvents.Items.Count - 1;

            // Only actions that can move or resize dock windows re-run ArrangeZOrder; Close and
            // CaptionReorder do not.
            switch(e.DockAction )
            {
                case DockActions.Float:
                case DockActions.Dock:
                case DockActions.Pin:
                case DockActions.UnDock:
                case DockActions.UnPin:
                    ArrangeZOrder();
                    break;
            }
        }

        /// <summary>
        /// Only dlDockItem3, the Layout item, is affected, not the item that holds these check
        /// boxes.
        /// </summary>
        private void ChkShowPin_CheckedChanged(object sender, EventArgs e)
        {
            dlDockItem3.ShowPin = ChkShowPin.Checked;
        }

        private void ChkShowClose_CheckedChanged(object sender, EventArgs e)
        {
            dlDockItem3.ShowClose = ChkShowClose.Checked;
        }

        /// <summary>
        /// The new item joins whichever container currently holds dlDockItem5; the cast throws
        /// InvalidCastException if that parent is not a DLDockContainer.
        /// </summary>
        private void BtnAddDockItem_Click(object sender, EventArgs e)
        {            
            DLDockItem _DLDockItemNew = new DLDockItem();
            _DLDockItemNew.Text = "New DockItem";
            dlDockManager1.AddDockItem((DLDockContainer)dlDockItem5.Parent, _DLDockItemNew);
        }

        private void BtnAddDockContainer_Click(object sender, EventArgs e)
        {
            // A new container docked on the right changes the form's controls, so the strips are
            // sent back again to keep their edges.
            dlDockManager1.CreateDockContainer(DockLocations.Right);
            ArrangeZOrder();
        }

        private void FrmDLDockManager_Load(object sender, EventArgs e)
        {
            // Pinning dlDockContainer5 here, after the layout is built, starts it in the pinned
            // state; ArrangeZOrder then restores the strips' place.
            dlDockContainer5.IsPinned = true;
            ArrangeZOrder();
        }

        /// <summary>
        /// WinForms lays out docked controls from the back of the z-order forward, so the back-most
        /// control claims its edge first. After these three calls the status strip is last, then
        /// the menu strip, then the tool strip, so the status strip takes the bottom edge and the
        /// menu strip sits above the tool strip along the top, all outside the dock windows.
        /// </summary>
        private void ArrangeZOrder()
        {
            toolStrip1.SendToBack();
            menuStrip1.SendToBack();
            statusStrip1.SendToBack();
        }

             
        /// <summary>
        /// Runs before a dock action takes effect. It only logs, with the same naming as the
        /// completed-action handler, and does not rearrange the strips because nothing has moved
        /// yet.
        /// </summary>
        private void dlDockManager1_DockActionOccuring(object sender, DLDockActionCancelEventArgs e)
        {
            string _EventActionString = string.Empty;
            switch (e.DockAction )
            {
                case DockActions.CaptionReorder:
                    _EventActionString = "CaptionReorder";
                    break;
                case DockActions.Close:
                    _EventActionString = "Close";
                    break;
                case DockActions.Dock:
                    _EventActionString = "Dock";
                    break;
                case DockActions.Pin:
                    _EventActionString = "Pin";
                    break;
                case DockActions.UnDock:
                    _EventActionString = "UnDock";
                    break;
                case DockActions.UnPin:
                    _EventActionString = "UnPin";
                    break;
            }
            LstEvents.Items.Add("Event Occuring - " + _EventActionString + " at " + DateTime.Now.ToString());
            LstEvents.SelectedIndex = LstEvents.Items.Count - 1;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Starts empty and is only filled by BtnGetLayout_Click, so Set Layout before Get Layout
        /// passes this initial value to SetLayout.
        /// </summary>
        private string MyLayoutString = string.Empty;
        private void BtnGetLayout_Click(object sender, EventArgs e)
        {
            // Each click replaces the stored layout with the current one; only the latest snapshot
            // is kept.
            MyLayoutString = dlDockManager1.GetLayout();
            MessageBox.Show("Layout serialized succesfully!" + Environment.NewLine + Environment.NewLine + 
                "Please now change the current dock layout and than click on 'SetLayout' button to see your serialized layout got back!"
                , "Layout Serialization!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void BtnSetLayout_Click(object sender, EventArgs e)
        {
            dlDockManager1.SetLayout(MyLayoutString);
        }

        private void BtnFlashCaption_Click(object sender, EventArgs e)
        {
            // Flashes this item's caption; the header button passes the same two arguments to the
            // parent container instead.
            dlDockItem6.Flash(10, 200);
        }

        private void BtnFlashHeader_Click(object sender, EventArgs e)
        {
            ((DLDockContainer)dlDockItem6.Parent).Flash(10,200);
        }

        /// <summary>
        /// Dispatches on the displayed text, so each case label has to match a CboStyles entry
        /// exactly; text that matches none changes nothing.
        /// </summary>
        private void CboStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            MemoryStream _MS; 
            switch (CboStyles.Text)
            {
                // ----------------------------- PREDEFINED STYLES -------------------------------
                case "CoolBlue":
                    // Shared-style pattern used by most cases: read the resource into
                    // kStyleManager1, close the stream, then ApplyStyle pushes the style to the
                    // controls that use this style manager. The stream is disposed before
                    // ApplyStyle, so LoadStyle must have read everything it needs from it.
                    _MS = new MemoryStream(Resources.CoolBlue);
                    kStyleManager1.LoadStyle(_MS);
                    _MS.Dispose(); 
                    kStyleManager1.ApplyStyle();
                    break;
                case "SoftXP":
                    _MS = new MemoryStream(Resources.SoftXP);
                    kStyleManager1.LoadStyle(_MS);
                    _MS.Dispose();
                    kStyleManager1.ApplyStyle();
                    break;
                case "BurningRed":
                    _MS = new MemoryStream(Resources.BurningRed);
                    kStyleManager1.LoadStyle(_MS);
                    _MS.Dispose();
                    kStyleManager1.ApplyStyle();
                    break;
                case "LiveGreen":
                    _MS = new MemoryStream(Resources.LiveGreen);
                    kStyleManager1.LoadStyle(_MS);
                    _MS.Dispose();
                    kStyleManager1.ApplyStyle();
                    break;
                case "IceBlue":
                    _MS = new MemoryStream(Resources.IceBlue);
                    kStyleManager1.LoadStyle(_MS);
                    _MS.Dispose();
                    kStyleManager1.ApplyStyle();
                    break;

                // ----------------------------- EXTRA STYLES -------------------------------
                case "Visual Studio":
                    // Unlike the other cases, this one loads a manager-only style into
                    // dlDockManager1 and never calls kStyleManager1.ApplyStyle, so item styles
                    // have to be set on each item below.
                    _MS = new MemoryStream(Resources.DLDockManager_VisualStudio);
                    dlDockManager1.LoadStyle(_MS);
                    _MS.Dispose();
                    // Docked, pinned and floating dock containers are all walked, so every item
                    // gets the item style.
                    List<Control> _Controls = new List<Control>(dlDockManager1.GetDockContainers(DockStates.Docked));
                    _Controls.AddRange(dlDockManager1.GetDockContainers(DockStates.Pinned));
                    _Controls.AddRange(dlDockManager1.GetDockContainers(DockStates.Floating));
                    // An entry may be a dock item itself or a container; for a container only its
                    // direct child controls are checked, so items nested any deeper are not
                    // styled.
                    foreach (Control _Control in _Controls)
                    {
                        if (_Control is DLDockItem )
                        {
                            // A new stream is opened for each item because the one before it has
                            // already been disposed and cannot be read again.
                            _MS = new MemoryStream(Resources.DLDockItem_VisualStudio);
                            ((DLDockItem)_Control).LoadStyle(_MS);
                            _MS.Dispose();
                        }
                        else if (_Control is DLDockContainer )
                        {
                            foreach (Control _ControlChild in _Control.Controls )
                            {
                                if (_ControlChild  is DLDockItem )
                                {
                                    _MS = new MemoryStream(Resources.DLDockItem_VisualStudio);
                                    ((DLDockItem)_ControlChild).LoadStyle(_MS);
                                    _MS.Dispose();
                                }
                            }                            
                        }
                    }
                    break;
                case "Office2003":
                    _MS = new MemoryStream(Resources.Office2003);
                    kStyleManager1.LoadStyle(_MS);
                    _MS.Dispose();
                    kStyleManager1.ApplyStyle();
                    break;
                case "Office2007 Modern Blue":
                    _MS = new MemoryStream(Resources.Office2007ModernBlue);
                    kStyleManager1.LoadStyle(_MS);
                    _MS.Dispose();
                    kStyleManager1.ApplyStyle();
                    break;
                case "Office2007 Classic Blue":
                    _MS = new MemoryStream(Resources.Office2007ClassicBlue);
                    kStyleManager1.LoadStyle(_MS);
                    _MS.Dispose();
                    kStyleManager1.ApplyStyle();
                    break;
                case "Office2007 Modern Silver":
                    _MS = new MemoryStream(Resources.Office2007ModernSilver);
                    kStyleManager1.LoadStyle(_MS);
                    _MS.Dispose();
                    kStyleManager1.ApplyStyle();
                    break;
                case "Office2007 Classic Silver":
                    _MS = new MemoryStream(Resources.Office2007ClassicSilver);
                    kStyleManager1.LoadStyle(_MS);
                    _MS.Dispose();
                    kStyleManager1.ApplyStyle();
                    break;
                case "Office2007 Modern Black":
                    _MS = new MemoryStream(Resources.Office2007ModernBlack);
                    kStyleManager1.LoadStyle(_MS);
                    _MS.Dispose();
                    kStyleManager1.ApplyStyle();
                    break;
                case "Office2007 Classic Black":
                    _MS = new MemoryStream(Resources.Office2007ClassicBlack);
                    kStyleManager1.LoadStyle(_MS);
                    _MS.Dispose();
                    kStyleManager1.ApplyStyle();
                    break;
            }
        }
    }
}
