using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The about box that the licence check shows at run time when a component finds no licence:
    /// the library's name and version, and that this copy is not licensed.
    /// </summary>
    internal partial class FrmAbout : Form
    {
        public FrmAbout()
        {
            InitializeComponent();
            LblProduct.Text = typeof(FrmAbout).Assembly.GetName().Name + " " + typeof(FrmAbout).Assembly.GetName().Version;
        }
    }
}
