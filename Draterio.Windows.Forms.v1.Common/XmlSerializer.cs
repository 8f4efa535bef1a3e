using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Writes and reads the style of a control or component as a style document:
    /// &lt;DORTENORControlStyle&gt;&lt;Class Type="full type name"&gt; with one element per property.
    /// A property holds its value as text through its TypeConverter in the invariant culture, or,
    /// for a nested style object (one with an expandable converter), that object's properties.
    /// Of the control or component itself only the Appearance properties are style; of a nested
    /// style object every public read/write property is. References to forms, controls,
    /// containers and other components are never written.
    /// </summary>
    public static class XmlSerializer
    {
        /// <summary>
        /// Adds MyObject's Class element to MyXmlDocument. With MyNewDocument the document is
        /// started anew with its DORTENORControlStyle root; without it the element joins the
        /// document's root, so that one document can hold the style of several types.
        /// </summary>
        public static void SerializeObjectToXml(object MyObject, XmlDocument MyXmlDocument, bool MyNewDocument)
        {
            if (MyNewDocument || MyXmlDocument.DocumentElement == null)
            {
                MyXmlDocument.RemoveAll();
                MyXmlDocument.AppendChild(MyXmlDocument.CreateElement("DORTENORControlStyle"));
            }
            XmlElement MyClassElement = MyXmlDocument.CreateElement("Class");
            MyClassElement.SetAttribute("Type", MyObject.GetType().FullName);
            MyXmlDocument.DocumentElement.AppendChild(MyClassElement);
            WriteProperties(MyObject, MyClassElement, true);
        }

        /// <summary>
        /// Sets back the properties that MyClassElement holds. A property the element does not
        /// hold keeps its value.
        /// </summary>
        public static void DeSerializeObjectFromXML(object MyObject, XmlElement MyClassElement)
        {
            ReadProperties(MyObject, MyClassElement, true);
        }

        /// <summary>
        /// What a LoadStyle overload does: loads the document through MyLoad and sets MyObject's
        /// properties from the Class element of its type, between BeginInit and EndInit when it
        /// supports them, as KFormManager.LoadStyle does. A document without that element leaves
        /// MyObject unchanged; a bad or missing document is swallowed.
        /// </summary>
        internal static void LoadClass(object MyObject, Action<XmlDocument> MyLoad)
        {
            try
            {
                XmlDocument MyXmlDocument = LoadDocument(MyLoad);
                XmlNode MyClassNode = MyXmlDocument.SelectSingleNode("/DORTENORControlStyle/Class[@Type='" + MyObject.GetType().FullName + "']") ??
                    MyXmlDocument.SelectSingleNode("/Style/Class[@Type='" + MyObject.GetType().FullName + "']");
                if (MyClassNode != null)
                {
                    ISupportInitialize MyInitialize = MyObject as ISupportInitialize;
                    if (MyInitialize != null)
                        MyInitialize.BeginInit();
                    try
                    {
                        DeSerializeObjectFromXML(MyObject, (XmlElement)MyClassNode);
                    }
                    finally
                    {
                        if (MyInitialize != null)
                            MyInitialize.EndInit();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// A style document loaded through MyLoad, with no DTDs or external entities fetched.
        /// </summary>
        internal static XmlDocument LoadDocument(Action<XmlDocument> MyLoad)
        {
            XmlDocument MyXmlDocument = new XmlDocument();
            MyXmlDocument.XmlResolver = null;
            MyLoad(MyXmlDocument);
            return MyXmlDocument;
        }

        /// <summary>
        /// What a SaveStyle overload writes: a new document holding MyObject's Class element.
        /// </summary>
        internal static XmlDocument SaveClass(object MyObject)
        {
            XmlDocument MyXmlDocument = new XmlDocument();
            SerializeObjectToXml(MyObject, MyXmlDocument, true);
            return MyXmlDocument;
        }

        private static void WriteProperties(object MyObject, XmlElement MyElement, bool MyIsClass)
        {
            PropertyDescriptorCollection MyDescriptors = TypeDescriptor.GetProperties(MyObject);
            foreach (PropertyInfo MyProperty in MyObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!IsStyleProperty(MyProperty, MyIsClass))
                    continue;
                object MyValue = MyProperty.GetValue(MyObject, null);
                if (MyValue == null || IsReference(MyValue.GetType()))
                    continue;
                TypeConverter MyConverter = MyDescriptors[MyProperty.Name].Converter;
                XmlElement MyPropertyElement = MyElement.OwnerDocument.CreateElement(MyProperty.Name);
                if (MyConverter is ExpandableObjectConverter)
                    WriteProperties(MyValue, MyPropertyElement, false);
                else if (MyConverter.CanConvertTo(typeof(string)) && MyConverter.CanConvertFrom(typeof(string)))
                    MyPropertyElement.InnerText = MyConverter.ConvertToInvariantString(MyValue);
                else
                    continue;
                MyElement.AppendChild(MyPropertyElement);
            }
        }

        private static void ReadProperties(object MyObject, XmlElement MyElement, bool MyIsClass)
        {
            PropertyDescriptorCollection MyDescriptors = TypeDescriptor.GetProperties(MyObject);
            foreach (XmlNode MyNode in MyElement.ChildNodes)
            {
                if (!(MyNode is XmlElement))
                    continue;
                PropertyInfo MyProperty = MyObject.GetType().GetProperty(MyNode.Name, BindingFlags.Public | BindingFlags.Instance);
                if (MyProperty == null || !IsStyleProperty(MyProperty, MyIsClass))
                    continue;
                TypeConverter MyConverter = MyDescriptors[MyProperty.Name].Converter;
                object MyValue;
                if (MyConverter is ExpandableObjectConverter)
                {
                    // The object in place is filled, or a new one when there is none, and set back
                    // so that its owner adopts it and repaints.
                    MyValue = MyProperty.GetValue(MyObject, null) ?? Activator.CreateInstance(MyProperty.PropertyType);
                    ReadProperties(MyValue, (XmlElement)MyNode, false);
                }
                else
                {
                    MyValue = MyConverter.ConvertFromInvariantString(MyNode.InnerText);
                }
                MyProperty.SetValue(MyObject, MyValue, null);
            }
        }

        private static bool IsStyleProperty(PropertyInfo MyProperty, bool MyIsClass)
        {
            if (!MyProperty.CanRead || !MyProperty.CanWrite || MyProperty.GetSetMethod() == null || MyProperty.GetIndexParameters().Length > 0)
                return false;
            if (IsReference(MyProperty.PropertyType))
                return false;
            if (MyIsClass)
            {
                CategoryAttribute MyCategory = (CategoryAttribute)Attribute.GetCustomAttribute(MyProperty, typeof(CategoryAttribute));
                return MyCategory != null && MyCategory.Category == CategoryAttribute.Appearance.Category;
            }
            return true;
        }

        private static bool IsReference(Type MyType)
        {
            return typeof(IComponent).IsAssignableFrom(MyType) || typeof(IContainer).IsAssignableFrom(MyType) ||
                typeof(ISite).IsAssignableFrom(MyType) || typeof(Control).IsAssignableFrom(MyType);
        }
    }
}
