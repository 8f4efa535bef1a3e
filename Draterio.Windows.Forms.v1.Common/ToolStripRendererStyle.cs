namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Classic draws the Office 2007 strips in gradients, Modern in the flatter Word 2007 look.
    /// </summary>
    public enum ToolStripRendererStyle
    {
        Classic,
        Modern
    }
}
