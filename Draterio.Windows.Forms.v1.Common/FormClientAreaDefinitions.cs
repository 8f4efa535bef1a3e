namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// How the client area whose background is painted is found: Automatic and Manual take the client rectangle less ClientAreaPadding, FormAcceptDocks leaves the docked controls out.
    /// </summary>
    public enum FormClientAreaDefinitions
    {
        Automatic,
        Manual,
        FormAcceptDocks
    }
}
