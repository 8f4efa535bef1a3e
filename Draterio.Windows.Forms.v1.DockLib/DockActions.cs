namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// The dock actions, each raised through DLDockManager.DockActionOccuring before and DockActionOccured after it happens.
    /// </summary>
    public enum DockActions
    {
        CaptionReorder,
        Close,
        Dock,
        Float,
        Pin,
        UnDock,
        UnPin
    }
}
