namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The Office 2007 black scheme's strip colours in the flatter Modern look.
    /// </summary>
    public class Office2007ModernBlackColorTable : Office2007ColorTable
    {
        public Office2007ModernBlackColorTable() : base(new Office2007BlackColors(), true)
        {
        }
    }
}
