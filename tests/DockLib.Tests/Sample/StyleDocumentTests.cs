/*
 * Checks the style documents embedded in the sample's resources. Each document is parsed as XML
 * whose root children name a styled type in their Type attribute. A fresh instance of that type
 * loads the whole document through IXMLSerializable.LoadStyle. Each leaf element's text is
 * converted by the property's TypeConverter and compared by reflection, and SaveStyle output taken
 * before and after loading shows whether anything changed. The managed styles must each name the
 * same four types and give distinct combined SaveStyle output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using DockLibNet1Sample.Properties;
using Draterio.Windows.Forms.v1.Common;
using Draterio.Windows.Forms.v1.DockLib;
using Xunit;

namespace DockLib.Tests
{
    public class StyleDocumentTests
    {
        /// <summary>
        /// The styles kStyleManager1 applies; each names all four styled types.
        /// </summary>
        private static readonly string[] MyManagedStyles = { "CoolBlue", "SoftXP", "BurningRed", "LiveGreen", "IceBlue", "Office2003",
            "Office2007ModernBlue", "Office2007ClassicBlue", "Office2007ModernSilver", "Office2007ClassicSilver", "Office2007ModernBlack", "Office2007ClassicBlack" };

        /// <summary>
        /// Maps a type's full name, as written in a Type attribute, to a factory for a default
        /// instance. Each test compares against that unstyled state.
        /// </summary>
        private static readonly Dictionary<string, Func<IXMLSerializable>> MyStyledTypes = new Dictionary<string, Func<IXMLSerializable>>
        {
            { typeof(KFormManager).FullName, () => new KFormManager() },
            { typeof(DLDockManager).FullName, () => new DLDockManager() },
            { typeof(DLDockItem).FullName, () => new DLDockItem() },
            { typeof(KRichToolTip).FullName, () => new KRichToolTip() },
        };

        /// <summary>
        /// Theory rows: the managed styles plus two documents that style a single type, one name
        /// per row.
        /// </summary>
        public static IEnumerable<object[]> Documents
        {
            get { return MyManagedStyles.Concat(new[] { "DLDockManager_VisualStudio", "DLDockItem_VisualStudio" }).Select(MyName => new object[] { MyName }); }
        }

        private static byte[] Document(string MyName)
        {
            // The cast throws if the resource is not a byte array. A missing name yields null,
            // which MemoryStream then rejects.
            return (byte[])Resources.ResourceManager.GetObject(MyName);
        }

        private static string Save(IXMLSerializable MyObject)
        {
            StringWriter MyWriter = new StringWriter();
            MyObject.SaveStyle(MyWriter);
            return MyWriter.ToString();
        }

        /// <summary>
        /// Every element of MyElement names a property of MyObject that now holds the element's
        /// value, as the property's converter reads it, or, for a nested style, its elements.
        /// </summary>
        private static void AssertHeld(object MyObject, XmlElement MyElement)
        {
            foreach (XmlElement MyChild in MyElement.ChildNodes.OfType<XmlElement>())
            {
                PropertyInfo MyProperty = MyObject.GetType().GetProperty(MyChild.Name);
                Assert.True(MyProperty != null, MyObject.GetType().Name + " has no " + MyChild.Name);
                object MyValue = MyProperty.GetValue(MyObject, null);
                // An element with child elements is a nested style and is compared recursively. A
                // leaf is converted with the invariant culture, so numbers and colours in
                // documents must be written culture-invariantly.
                if (MyChild.ChildNodes.OfType<XmlElement>().Any())
                    AssertHeld(MyValue, MyChild);
                else
                    Assert.Equal(TypeDescriptor.GetProperties(MyObject)[MyChild.Name].Converter.ConvertFromInvariantString(MyChild.InnerText), MyValue);
            }
        }

        [Theory, MemberData(nameof(Documents))]
        public void EveryDocumentLoadsAndRestylesTheTypesItNames(string MyName)
        {
            LicenceDialog.CloseWhenShown();
            XmlDocument MyDocument = new XmlDocument();
            MyDocument.Load(new MemoryStream(Document(MyName)));
            Assert.Equal("DORTENORControlStyle", MyDocument.DocumentElement.Name);
            bool MyChanged = false;
            foreach (XmlElement MyClass in MyDocument.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                Assert.Contains(MyClass.GetAttribute("Type"), MyStyledTypes.Keys);
                // LoadStyle receives the whole document, not just this element, and only this
                // element's values are checked afterwards.
                IXMLSerializable MyObject = MyStyledTypes[MyClass.GetAttribute("Type")]();
                string MyDefault = Save(MyObject);
                MyObject.LoadStyle(new MemoryStream(Document(MyName)));
                AssertHeld(MyObject, MyClass);
                MyChanged |= Save(MyObject) != MyDefault;
            }
            // At least one named type must differ from its default, so a document that merely
            // restates the defaults fails.
            Assert.True(MyChanged);
        }

        [Fact]
        public void TheTwelveManagedStylesEachNameAllFourTypesAndLeaveADifferentLook()
        {
            LicenceDialog.CloseWhenShown();
            HashSet<string> MyLooks = new HashSet<string>();
            foreach (string MyName in MyManagedStyles)
            {
                XmlDocument MyDocument = new XmlDocument();
                MyDocument.Load(new MemoryStream(Document(MyName)));
                // Both sides are sorted, so element order does not matter, but a missing, extra or
                // repeated type fails.
                Assert.Equal(MyStyledTypes.Keys.OrderBy(MyType => MyType), MyDocument.DocumentElement.ChildNodes.OfType<XmlElement>().Select(MyClass => MyClass.GetAttribute("Type")).OrderBy(MyType => MyType));
                string MyLook = string.Empty;
                foreach (Func<IXMLSerializable> MyNew in MyStyledTypes.Values)
                {
                    IXMLSerializable MyObject = MyNew();
                    MyObject.LoadStyle(new MemoryStream(Document(MyName)));
                    // The four SaveStyle outputs are concatenated in dictionary order, so every
                    // style's look is built in the same order.
                    MyLook += Save(MyObject);
                }
                Assert.True(MyLooks.Add(MyLook), MyName + " looks like another style");
            }
        }
    }
}
