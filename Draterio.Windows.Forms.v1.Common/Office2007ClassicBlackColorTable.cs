namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The Office 2007 black scheme's strip colours in Classic gradients.
    /// </summary>
    public class Office2007ClassicBlackColorTable : Office2007ColorTable
    {
        public Office2007ClassicBlackColorTable() : base(new Office2007BlackColors(), false)
        {
        }
    }
}
