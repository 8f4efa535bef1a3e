namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// How the transparent parts of a control are drawn.
    /// </summary>
    public enum TransparencyTypes
    {
        Default,
        SolidBackColor
    }
}
