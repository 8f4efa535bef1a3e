namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The Office 2007 silver scheme's strip colours in the flatter Modern look.
    /// </summary>
    public class Office2007ModernSilverColorTable : Office2007ColorTable
    {
        public Office2007ModernSilverColorTable() : base(new Office2007SilverColors(), true)
        {
        }
    }
}
