/*
 * Checks that, without a licence, DORTENOR1LicenseProvider.CheckLicense shows the about box once
 * for each LicenseManager context: two checks of different types in one context raise
 * LicenceDialog.Closed by one, a new context raises it by one more, and Status stays false. The
 * count is taken relative to its value before the checks.
 */
using System.ComponentModel;
using Draterio.Windows.Forms.v1.Common;
using Xunit;

namespace DockLib.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void WithoutALicenceTheAboutBoxShowsOncePerLicenceContext()
        {
            LicenceDialog.CloseWhenShown();
            // A fresh LicenseContext starts the check from a clean state, whatever checks ran
            // before in the process.
            LicenseManager.CurrentContext = new LicenseContext();
            int MyClosedBefore = LicenceDialog.Closed;

            DORTENOR1LicenseProvider.CheckLicense(typeof(KStyleManager), null);
            DORTENOR1LicenseProvider.CheckLicense(typeof(KRichToolTip), null);
            Assert.Equal(MyClosedBefore + 1, LicenceDialog.Closed);

            LicenseManager.CurrentContext = new LicenseContext();
            DORTENOR1LicenseProvider.CheckLicense(typeof(KStyleManager), null);
            Assert.Equal(MyClosedBefore + 2, LicenceDialog.Closed);
            Assert.False(DORTENOR1LicenseProvider.Status);
        }
    }
}
