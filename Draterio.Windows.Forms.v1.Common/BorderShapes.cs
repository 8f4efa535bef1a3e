namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The shape of one corner of a border.
    /// </summary>
    public enum BorderShapes
    {
        Rectangle,
        Round
    }
}
