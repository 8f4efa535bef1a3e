/*
 * Binds the shared StyleObjectConverter to DLDockContainerHeaderButtonStyle, the type whose
 * TypeConverter attribute names this converter.
 */
namespace Draterio.Windows.Forms.v1.DockLib
{
    internal class DLDockContainerHeaderButtonStyleConverter : Draterio.Windows.Forms.v1.Common.StyleObjectConverter
    {
        public DLDockContainerHeaderButtonStyleConverter() : base(typeof(DLDockContainerHeaderButtonStyle)) { }
    }
}
