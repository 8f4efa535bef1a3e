namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// How a drop down appears and goes: a fade on opening, on closing or both, or a slide.
    /// </summary>
    public enum DropDownAnimationType
    {
        None,
        OnOpening,
        OnClosing,
        OnOpeningAndClosing,
        Slide
    }
}
