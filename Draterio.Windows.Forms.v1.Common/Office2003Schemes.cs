namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The Office 2003 colour schemes: ButtonBar follows the system colours.
    /// </summary>
    public enum Office2003Schemes
    {
        ButtonBar,
        Blue,
        Olive,
        Silver
    }
}
