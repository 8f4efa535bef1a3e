namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// Where a dock container stands: docked in a dock window, floating in its own form, or pinned into an edge strip.
    /// </summary>
    public enum DockStates
    {
        Docked,
        Floating,
        Pinned
    }
}
