namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The Office 2007 silver scheme's strip colours in Classic gradients.
    /// </summary>
    public class Office2007ClassicSilverColorTable : Office2007ColorTable
    {
        public Office2007ClassicSilverColorTable() : base(new Office2007SilverColors(), false)
        {
        }
    }
}
