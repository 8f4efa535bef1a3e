namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// How an image is mirrored when drawn: along X, along Y or both.
    /// </summary>
    public enum ImageEffect
    {
        None,
        X,
        Y,
        Xy
    }
}
