namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The state a form caption button is drawn in.
    /// </summary>
    public enum CaptionButtonState
    {
        Normal,
        Hover,
        Pressed
    }
}
