namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// How the dock containers of a dock window stand: Vertical stacks them, Horizontal sets them side by side.
    /// </summary>
    public enum DockOrientations
    {
        Horizontal,
        Vertical
    }
}
