using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// Writes and reads a dock manager's layout as XML: a Strip element for each edge strip, then a
    /// Window, Container and Item element for every window, container and item the manager holds.
    /// Each has an Id (its Guid, or the strip's edge) and, unless closed, its Parent ("Form" for the
    /// manager's Parent, "Floating" with the floating form's Bounds, else the Id of the window or
    /// container it stands in) and its Index there, counted from the back of the z-order, where
    /// docking starts. A pinned container has a PinOrder (its place in its edge strip) and, as
    /// Parent and ChildIndex, where unpinning puts it back.
    /// </summary>
    internal static class DLDockLayout
    {
        private const string FormKey = "Form";
        private const string FloatingKey = "Floating";
        private static readonly DockStyle[] Edges = { DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom };
        private static readonly string[] WindowProperties = { "Dock", "AlternateDockStyle", "ContainerSizeRatio", "Size", "Visible", "DockOrientation" };
        private static readonly string[] ContainerProperties = { "Dock", "AlternateDockStyle", "ContainerSizeRatio", "Size" };
        private static readonly string[] StripProperties = { "Size" };

        internal static string GetLayout(DLDockManager MyManager)
        {
            XmlDocument MyDocument = new XmlDocument();
            XmlElement MyRoot = MyDocument.CreateElement("Layout");
            MyDocument.AppendChild(MyRoot);
            foreach (DockStyle MyEdge in Edges)
            {
                AddElement(MyRoot, "Strip", MyEdge.ToString(), MyManager.GetCaptionContainer(MyEdge));
            }
            foreach (Control MyControl in GetControls(MyManager))
            {
                XmlElement MyElement = AddElement(MyRoot, MyControl is DLDockWindow ? "Window" : MyControl is DLDockContainer ? "Container" : "Item", GetId(MyControl), MyControl);
                DLDockContainer MyContainer = MyControl as DLDockContainer;
                if (MyContainer != null && MyContainer.SelectedItem != null)
                    MyElement.SetAttribute("SelectedItem", MyContainer.SelectedItem.Guid);
                if (MyContainer != null && MyContainer.IsPinned)
                {
                    List<DLCaptionContainerItem> MyPins = MyManager.FindCaptionContainer(MyContainer).MyDockContainers;
                    DLCaptionContainerItem MyPin = MyPins.Find(MyItem => MyItem.Item == MyContainer);
                    MyElement.RemoveAttribute("Index");
                    MyElement.SetAttribute("Parent", GetKey(MyPin.ItemParent));
                    MyElement.SetAttribute("ChildIndex", XmlConvert.ToString(MyPin.ItemChildIndex));
                    MyElement.SetAttribute("PinOrder", XmlConvert.ToString(MyPins.IndexOf(MyPin)));
                }
            }
            return MyDocument.OuterXml;
        }

        /// <summary>
        /// Puts what the layout records back, raising no dock action events: everything is unpinned
        /// and taken out (floating forms closed), then put back in its parent at its index, parents
        /// filled from the back; the pinned ones go back where they were pinned from, in reverse
        /// order, and are pinned again in order. What the layout does not know stays out (closed).
        /// An empty layout changes nothing.
        /// </summary>
        internal static void SetLayout(DLDockManager MyManager, string MyLayout)
        {
            if (string.IsNullOrEmpty(MyLayout))
                return;
            XmlDocument MyDocument = new XmlDocument();
            MyDocument.LoadXml(MyLayout);
            List<Control> MyAll = GetControls(MyManager);
            Dictionary<string, Control> MyControls = MyAll.ToDictionary(GetId);
            MyControls[FormKey] = MyManager.Parent;
            foreach (DockStyle MyEdge in Edges)
            {
                MyControls[MyEdge.ToString()] = MyManager.GetCaptionContainer(MyEdge);
            }
            List<XmlElement> MyElements = MyDocument.DocumentElement.ChildNodes.Cast<XmlElement>().Where(MyElement => MyControls.ContainsKey(MyElement.GetAttribute("Id"))).ToList();

            foreach (DLDockContainer MyContainer in MyManager.MyDockContainers)
            {
                MyContainer.IsPinned = false;
            }
            foreach (Control MyControl in MyAll)
            {
                Control MyParent = MyControl.Parent;
                if (MyParent == null)
                    continue;
                MyParent.Controls.Remove(MyControl);
                if (MyParent is FloatingForm)
                    ((Form)MyParent).Close();
            }

            List<XmlElement> MyPlaced = MyElements.Where(MyElement => MyElement.HasAttribute("Index")).OrderBy(MyElement => GetInt(MyElement, "Index")).ToList();
            foreach (XmlElement MyElement in MyPlaced)
            {
                Control MyControl = MyControls[MyElement.GetAttribute("Id")];
                string MyParentKey = MyElement.GetAttribute("Parent");
                if (MyParentKey == FloatingKey)
                {
                    MyManager.FloatContainer((DLDockContainer)MyControl, (Rectangle)TypeDescriptor.GetConverter(typeof(Rectangle)).ConvertFromInvariantString(MyElement.GetAttribute("Bounds")));
                }
                else if (MyParentKey != FormKey)
                {
                    AddAt(MyControls[MyParentKey], MyControl, -1 - GetInt(MyElement, "Index"));
                }
            }
            List<XmlElement> MyPinned = MyElements.Where(MyElement => MyElement.HasAttribute("PinOrder")).OrderBy(MyElement => GetInt(MyElement, "PinOrder")).ToList();
            for (int i = MyPinned.Count - 1; i >= 0; i--)
            {
                AddAt(MyControls[MyPinned[i].GetAttribute("Parent")], MyControls[MyPinned[i].GetAttribute("Id")], GetInt(MyPinned[i], "ChildIndex"));
            }
            foreach (XmlElement MyElement in MyElements)
            {
                Control MyControl = MyControls[MyElement.GetAttribute("Id")];
                foreach (string MyName in GetProperties(MyControl))
                {
                    PropertyDescriptor MyProperty = TypeDescriptor.GetProperties(MyControl)[MyName];
                    MyProperty.SetValue(MyControl, MyProperty.Converter.ConvertFromInvariantString(MyElement.GetAttribute(MyName)));
                }
                if (MyElement.HasAttribute("SelectedItem"))
                    ((DLDockContainer)MyControl).SelectedItem = (DLDockItem)MyControls[MyElement.GetAttribute("SelectedItem")];
            }
            foreach (XmlElement MyElement in MyPinned)
            {
                ((DLDockContainer)MyControls[MyElement.GetAttribute("Id")]).IsPinned = true;
            }

            // Pinning sent the edge strips to the back: the form's order is set last, from the front.
            List<XmlElement> MyOnForm = MyPlaced.Where(MyElement => MyElement.GetAttribute("Parent") == FormKey).ToList();
            foreach (XmlElement MyElement in MyOnForm)
            {
                MyManager.Parent.Controls.Add(MyControls[MyElement.GetAttribute("Id")]);
                MyControls[MyElement.GetAttribute("Id")].BringToFront();
            }
            foreach (XmlElement MyElement in MyOnForm)
            {
                AddAt(MyManager.Parent, MyControls[MyElement.GetAttribute("Id")], -1 - GetInt(MyElement, "Index"));
            }
            foreach (DLDockWindow MyWindow in MyManager.MyDockWindows)
            {
                if (!(MyWindow.Parent is DLDockWindow))
                    MyWindow.CalculatePinLayout(MyWindow, MyWindow.Size);
            }
        }

        /// <summary>
        /// Adds MyControl to MyParent at MyIndex; a negative index counts from the back (-1 is the last).
        /// </summary>
        private static void AddAt(Control MyParent, Control MyControl, int MyIndex)
        {
            MyParent.Controls.Add(MyControl);
            MyParent.Controls.SetChildIndex(MyControl, MyIndex < 0 ? MyParent.Controls.Count + MyIndex : MyIndex);
        }

        /// <summary>
        /// Adds an element recording where MyControl stands (nothing when it is closed) and its
        /// layout properties.
        /// </summary>
        private static XmlElement AddElement(XmlElement MyRoot, string MyName, string MyId, Control MyControl)
        {
            XmlElement MyElement = MyRoot.OwnerDocument.CreateElement(MyName);
            MyRoot.AppendChild(MyElement);
            MyElement.SetAttribute("Id", MyId);
            Control MyParent = MyControl.Parent;
            if (MyParent != null)
            {
                MyElement.SetAttribute("Parent", GetKey(MyParent));
                MyElement.SetAttribute("Index", XmlConvert.ToString(MyParent.Controls.Count - 1 - MyParent.Controls.GetChildIndex(MyControl)));
                if (MyParent is FloatingForm)
                    MyElement.SetAttribute("Bounds", TypeDescriptor.GetConverter(typeof(Rectangle)).ConvertToInvariantString(MyParent.Bounds));
            }
            foreach (string MyPropertyName in GetProperties(MyControl))
            {
                PropertyDescriptor MyProperty = TypeDescriptor.GetProperties(MyControl)[MyPropertyName];
                MyElement.SetAttribute(MyPropertyName, MyProperty.Converter.ConvertToInvariantString(MyProperty.GetValue(MyControl)));
            }
            return MyElement;
        }

        private static int GetInt(XmlElement MyElement, string MyName)
        {
            return XmlConvert.ToInt32(MyElement.GetAttribute(MyName));
        }

        private static List<Control> GetControls(DLDockManager MyManager)
        {
            List<Control> MyControls = new List<Control>(MyManager.MyDockWindows);
            MyControls.AddRange(MyManager.MyDockContainers);
            MyControls.AddRange(MyManager.MyDockItems);
            return MyControls;
        }

        private static string GetId(Control MyControl)
        {
            return MyControl is DLDockWindow ? ((DLDockWindow)MyControl).Guid : MyControl is DLDockContainer ? ((DLDockContainer)MyControl).Guid : ((DLDockItem)MyControl).Guid;
        }

        private static string GetKey(Control MyParent)
        {
            return MyParent is FloatingForm ? FloatingKey : MyParent is DLDockWindow || MyParent is DLDockContainer ? GetId(MyParent) : FormKey;
        }

        private static string[] GetProperties(Control MyControl)
        {
            return MyControl is DLDockWindow ? WindowProperties : MyControl is DLDockContainer ? ContainerProperties : MyControl is DLCaptionContainer ? StripProperties : new string[0];
        }
    }
}
