namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The Office 2007 blue scheme's strip colours in the flatter Modern look.
    /// </summary>
    public class Office2007ModernBlueColorTable : Office2007ColorTable
    {
        public Office2007ModernBlueColorTable() : base(new Office2007BlueColors(), true)
        {
        }
    }
}
