using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// A container pinned into a DLCaptionContainer, with the parent and child index it had
    /// before, so that unpinning puts it back where it stood.
    /// </summary>
    internal class DLCaptionContainerItem
    {
        internal DLDockContainer Item;
        internal Control ItemParent;
        internal int ItemChildIndex;
    }
}
