using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Asks the designer's user for a licence key. A key that the provider validates is written to
    /// the licence file in the directory the provider last looked in (AssemblyPath), and the
    /// licence it then grants is returned.
    /// </summary>
    internal partial class FrmLicenseInstall : Form
    {
        private Type MyLicensedType;
        private License MyLicense;

        public FrmLicenseInstall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the installed licence, or null when the dialog is cancelled without a valid key.
        /// </summary>
        public License ShowDialog(string productName, Type type)
        {
            MyLicensedType = type;
            MyLicense = null;
            LblProduct.Text = productName;
            base.ShowDialog();
            return MyLicense;
        }

        /// <summary>
        /// An invalid key keeps the dialog open so that the user may correct it or cancel.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            string MyKey = TxtKey.Text.Trim();
            if (new EncryptedLicenseProvider().ValidateLicenseKey(MyKey) == null)
            {
                MessageBox.Show(this, "The licence key is not valid.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            File.WriteAllText(DORTENOR1LicenseProvider.AssemblyPath + @"\" + @"Draterio.Windows.Forms.v1.lic", MyKey);
            LicenseManager.IsValid(MyLicensedType, null, out MyLicense);
            DialogResult = DialogResult.OK;
        }
    }
}
