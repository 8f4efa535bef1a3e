/*
 * Decides when a control is created whether a license covers the control's product family, and
 * reacts differently in the designer and at run time. CheckLicense loads the embedded key
 * parameters into the base EncryptedLicenseProvider and asks LicenseManager to validate. It then
 * checks that the key's product info covers the control's namespace. In design mode a failed check
 * shows the license install dialog, and if no license is entered the evaluation period is checked.
 * At run time a failed check shows the about dialog. Static state remembers the last license
 * context, and once the evaluation has expired every call throws LicenseException.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.Common
{
    internal class DORTENOR1LicenseProvider : EncryptedLicenseProvider
    {
        /// <summary>
        /// Once set, this flag stays true for the rest of the process, so every later CheckLicense
        /// call throws.
        /// </summary>
        private static bool _expired = false;

        #region LicParameters
        /// <summary>
        /// Key and signature data that EncryptedLicenseProvider.SetParameters takes; it must be set
        /// before LicenseManager.IsValid runs in CheckLicense.
        /// </summary>
        private const string _licenseParameters = @"<LicenseParameters><RSAKeyValue><Modulus>tezXPr/mdA8DY6LQeu5YGrT0iytZueMjle2Gh4zSDOiauzikrJN2O+a4k3Jf1rMFF3xFCdMEoYB9pwscxde7cWC3sUDA5xpyp46Ozkx2XHc/uXe8aTwl1SOOiOwuJqvlw52IgvfM16jvBYAwasolddVQOO/AIrvstyY0M/9n2b0=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue><DesignSignature>EgR+GlKMiuzyQlzb6umLtQAHMTLIxa33UOs4Z+c0uor31GFW0y3tgM5tpgBI74LJZFvycZ3djhU5XXTyxSyBjmAtY4tvluPLMDId94e0aRCZUXr0treY7vlORP7ez28IXvbDhqE0s0NqXqqrHOnczVY3sJ9DAMqJF3EMGi3uMeI=</DesignSignature><RuntimeSignature>BFJ1cm6+81nn5BRlCTGVU1BzAnJvqebbN60yvmhp9mIb4zm9Z3YSDiyqFVI9aU5rjC1TIqdCQZ7EAO4U1vlrjdEbNwGUqtAPHwNbgKJw+BsanT/37sBR1/Y1ZyAb7iN6+9ALOtgnAiwY03/kN7Hc8ryjai2wv/17Fk5hp6KlQ6E=</RuntimeSignature></LicenseParameters>";
        #endregion

        /// <summary>
        /// License context of the previous check; comparing it with the current one keeps the
        /// dialogs from appearing again in the same context.
        /// </summary>
        private static System.ComponentModel.LicenseContext _licenseContext = null;

        public static void CheckLicense(Type controlType, object control)
        {
            License lic = null;
            bool status = false;

            // In design mode, the three manager types return here before any license check.
            if (System.ComponentModel.LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Designtime &&
                IsCommonType(controlType))
                return;

            EncryptedLicenseProvider.SetParameters(_licenseParameters);
            status = LicenseManager.IsValid(controlType, control, out lic);
            if (status)
            {
                EncryptedLicenseProvider p = new EncryptedLicenseProvider();
                // A license that passes IsValid can still fail here if its product info does not
                // carry the digit for this control's namespace.
                status = ContainsLicenseKind(controlType, p.ValidateLicenseKey(lic.LicenseKey).ProductInfo);
            }
            // When the internal Status flag is set, it overrides the result and the control counts
            // as licensed.
            if (Status)
                status = Status;

            string ProductName = GetProductNameFromTypeInfo(controlType);
            if (System.ComponentModel.LicenseManager.CurrentContext.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                if (status == false && _licenseContext != System.ComponentModel.LicenseManager.CurrentContext)
                {
                    FrmLicenseInstall F = new FrmLicenseInstall();
                    lic = F.ShowDialog(ProductName, controlType);
                    if (lic == null)
                    {
                        EvaluationMonitor myMoitor = new EvaluationMonitor("dortenor100ng");
                        // The evaluation counts as expired after more than 30 days of use, or when
                        // the monitor reports its data invalid; day 30 itself still passes.
                        if (myMoitor.DaysInUse > 30 || myMoitor.Invalid)
                            _expired = true;
                    }
                }
            }
            else
            {
                if (_licenseContext != System.ComponentModel.LicenseManager.CurrentContext)
                {
                    if (status == false)
                    {
                        FrmAbout F = new FrmAbout();
                        F.ShowDialog();
                        F.Dispose();
                    }
                }
            }
            // Recorded after the dialogs, so another control checked in the same context does not
            // show them again.
            _licenseContext = System.ComponentModel.LicenseManager.CurrentContext;
            if (_expired)
            {
                throw new System.ComponentModel.LicenseException(controlType, control, "Your evaluation license for " + ProductName + " is no longer valid.");
            }
        }

        /// <summary>
        /// Besides returning the file path, this stores the license directory in AssemblyPath; the
        /// file name is fixed and is joined to the directory with a backslash.
        /// </summary>
        protected override string GetLicenseFilePath(LicenseContext context, Type type)
        {
            string MyPath = GetLicenseDirectory(context, type);
            AssemblyPath = MyPath;
            return MyPath + @"\" + @"Draterio.Windows.Forms.v1.lic";
        }

        internal static bool Status = false;
        public static string AssemblyPath = string.Empty;

        /// <summary>
        /// A type whose full name contains "Common" needs a "0" in the product info, and one
        /// containing "DockLib" needs a "1"; the "Common" test runs first, and any other type
        /// returns false.
        /// </summary>
        private static bool ContainsLicenseKind(Type MyObjectType, string MyProductInfo)
        {
            if (MyObjectType.FullName.Contains("Common") && MyProductInfo.Contains("0"))
                return true;
            else if (MyObjectType.FullName.Contains("DockLib") && MyProductInfo.Contains("1"))
                return true;
            return false;
        }

        private static bool IsCommonType(Type MyObjectType)
        {
            if (MyObjectType == typeof(KFormManager) || MyObjectType == typeof(KStyleManager) || MyObjectType == typeof(KRichToolTip))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Picks the product name shown in the dialogs and in the exception message, based on
        /// whether the namespace contains "v1.DockLib".
        /// </summary>
        private static string GetProductNameFromTypeInfo(Type MyObjectType)
        {
            if (MyObjectType.FullName.Contains("v1.DockLib"))
                return "Draterio! DockLib.Net for Windows Forms v1";
            else
                return "Draterio! Windows Forms Libray v1";
        }
    }
}
