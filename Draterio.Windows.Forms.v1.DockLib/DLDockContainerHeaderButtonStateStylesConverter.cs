/*
 * Binds the shared StyleObjectConverter to DLDockContainerHeaderButtonStateStyles, the type whose
 * TypeConverter attribute names this converter.
 */
namespace Draterio.Windows.Forms.v1.DockLib
{
    internal class DLDockContainerHeaderButtonStateStylesConverter : Draterio.Windows.Forms.v1.Common.StyleObjectConverter
    {
        public DLDockContainerHeaderButtonStateStylesConverter() : base(typeof(DLDockContainerHeaderButtonStateStyles)) { }
    }
}
