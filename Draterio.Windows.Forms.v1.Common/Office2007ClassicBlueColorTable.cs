namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The Office 2007 blue scheme's strip colours in Classic gradients.
    /// </summary>
    public class Office2007ClassicBlueColorTable : Office2007ColorTable
    {
        public Office2007ClassicBlueColorTable() : base(new Office2007BlueColors(), false)
        {
        }
    }
}
