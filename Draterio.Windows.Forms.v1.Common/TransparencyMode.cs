namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Whether the pixels of the colour key are the opaque part of a region or the cut-out part.
    /// </summary>
    public enum TransparencyMode
    {
        ColorKeyOpaque,
        ColorKeyTransparent
    }
}
