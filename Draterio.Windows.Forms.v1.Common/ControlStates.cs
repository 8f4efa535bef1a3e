namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The state a control or one of its parts is drawn in.
    /// </summary>
    public enum ControlStates
    {
        Default,
        Normal,
        Hover,
        Pressed,
        Disabled,
        Flashing
    }
}
