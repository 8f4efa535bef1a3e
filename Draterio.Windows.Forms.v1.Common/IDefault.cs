namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// True while every value of a style object is at its default, so its owner can skip writing
    /// it.
    /// </summary>
    public interface IDefault
    {
        bool IsDefault { get; }
    }
}
