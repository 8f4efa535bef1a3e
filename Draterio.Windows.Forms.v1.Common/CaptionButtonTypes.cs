namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The caption buttons of a form.
    /// </summary>
    public enum CaptionButtonTypes
    {
        Close,
        Maximize,
        Minimize
    }
}
