/*
 * Binds the shared StyleObjectConverter to DLDockContainerStyle, as its TypeConverter attribute
 * names it.
 */
namespace Draterio.Windows.Forms.v1.DockLib
{
    internal class DLDockContainerStyleConverter : Draterio.Windows.Forms.v1.Common.StyleObjectConverter
    {
        public DLDockContainerStyleConverter() : base(typeof(DLDockContainerStyle)) { }
    }
}
