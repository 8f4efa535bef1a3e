/*
 * Binds the shared StyleObjectConverter to DLDockContainerHeaderStateStyle, the type whose
 * TypeConverter attribute names this converter.
 */
namespace Draterio.Windows.Forms.v1.DockLib
{
    internal class DLDockContainerHeaderStateStyleConverter : Draterio.Windows.Forms.v1.Common.StyleObjectConverter
    {
        public DLDockContainerHeaderStateStyleConverter() : base(typeof(DLDockContainerHeaderStateStyle)) { }
    }
}
