using System.IO;
using System.Xml;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Loads and saves a style document in the format written by XmlSerializer: a
    /// DORTENORControlStyle root holding one Class element per styled type.
    /// </summary>
    public interface IXMLSerializable
    {
        void LoadStyle(string fileName);
        void LoadStyle(XmlReader xmlReader);
        void LoadStyle(TextReader textReader);
        void LoadStyle(Stream stream);
        void SaveStyle(string fileName);
        void SaveStyle(XmlWriter xmlWriter);
        void SaveStyle(TextWriter textWriter);
        void SaveStyle(Stream stream);
    }
}
