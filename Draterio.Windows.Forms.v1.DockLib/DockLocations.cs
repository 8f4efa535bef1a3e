namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// The edges of the dock manager's parent where a new dock container can be docked.
    /// </summary>
    public enum DockLocations
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
