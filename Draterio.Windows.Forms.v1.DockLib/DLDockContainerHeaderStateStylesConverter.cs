/*
 * Binds the shared StyleObjectConverter to DLDockContainerHeaderStateStyles, the type whose
 * TypeConverter attribute names this converter.
 */
namespace Draterio.Windows.Forms.v1.DockLib
{
    internal class DLDockContainerHeaderStateStylesConverter : Draterio.Windows.Forms.v1.Common.StyleObjectConverter
    {
        public DLDockContainerHeaderStateStylesConverter() : base(typeof(DLDockContainerHeaderStateStyles)) { }
    }
}
