/*
 * Binds the shared StyleObjectConverter to DLDockContainerHeaderStyle, as named in its
 * TypeConverter attribute.
 */
namespace Draterio.Windows.Forms.v1.DockLib
{
    internal class DLDockContainerHeaderStyleConverter : Draterio.Windows.Forms.v1.Common.StyleObjectConverter
    {
        public DLDockContainerHeaderStyleConverter() : base(typeof(DLDockContainerHeaderStyle)) { }
    }
}
