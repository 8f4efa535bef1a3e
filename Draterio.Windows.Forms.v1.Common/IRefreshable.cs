using System.Drawing;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Implemented by controls, components and nested style objects that repaint when a style
    /// value changes. A style object forwards the call to its Parent, so a change reaches the
    /// owner that draws it.
    /// </summary>
    public interface IRefreshable
    {
        void DoRefresh();
        void DoRefresh(Rectangle RefreshRactangle);
    }
}
