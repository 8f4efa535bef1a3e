namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// The part of the docking cross under the cursor: an arm, the centre (Inner) or none.
    /// </summary>
    public enum CenterPopElement
    {
        None,
        Top,
        Bottom,
        Left,
        Right,
        Inner
    }
}
