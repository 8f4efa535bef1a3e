namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The Office 2007 colour schemes, each in a Modern (Word 2007 background) and a Classic (gradient) kind.
    /// </summary>
    public enum Office2007Schemes
    {
        ModernBlue,
        ClassicBlue,
        ModernBlack,
        ClassicBlack,
        ModernSilver,
        ClassicSilver
    }
}
