using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Styles many controls and components at once. Each one joins through its StyleManager
    /// property; LoadStyle reads a style document and ApplyStyle hands it to every member, each
    /// taking its own Class element as its LoadStyle does.
    /// </summary>
    [LicenseProvider(typeof(DORTENOR1LicenseProvider))]
    public class KStyleManager : Component
    {
        private List<IStyleManager> MyClasses = new List<IStyleManager>();
        private XmlDocument MyStyleDocument;

        public KStyleManager()
        {
            DORTENOR1LicenseProvider.CheckLicense(typeof(KStyleManager), this);
        }

        public KStyleManager(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Called by a StyleManager setter. A member is listed once.
        /// </summary>
        public void IncludeClass(IStyleManager MyClass)
        {
            if (!MyClasses.Contains(MyClass))
                MyClasses.Add(MyClass);
        }

        public void ExcludeClass(IStyleManager MyClass)
        {
            MyClasses.Remove(MyClass);
        }

        /// <summary>
        /// Every LoadStyle overload reads the document whole, so the source may be closed before
        /// ApplyStyle. Like KFormManager's, they swallow a bad or missing document, which leaves
        /// the one loaded before.
        /// </summary>
        public void LoadStyle(string fileName)
        {
            LoadDocument(MyXmlDocument => MyXmlDocument.Load(fileName));
        }

        public void LoadStyle(XmlReader xmlReader)
        {
            LoadDocument(MyXmlDocument => MyXmlDocument.Load(xmlReader));
        }

        public void LoadStyle(TextReader textReader)
        {
            LoadDocument(MyXmlDocument => MyXmlDocument.Load(textReader));
        }

        public void LoadStyle(Stream stream)
        {
            LoadDocument(MyXmlDocument => MyXmlDocument.Load(stream));
        }

        private void LoadDocument(Action<XmlDocument> MyLoad)
        {
            try
            {
                MyStyleDocument = XmlSerializer.LoadDocument(MyLoad);
            }
            catch { }
        }

        /// <summary>
        /// Restyles every member from the loaded document. Nothing happens before a document is
        /// loaded.
        /// </summary>
        public void ApplyStyle()
        {
            if (MyStyleDocument == null)
                return;
            foreach (IStyleManager MyClass in MyClasses.ToArray())
            {
                IXMLSerializable MySerializable = MyClass as IXMLSerializable;
                if (MySerializable != null)
                    MySerializable.LoadStyle(new XmlNodeReader(MyStyleDocument));
            }
        }
    }
}
