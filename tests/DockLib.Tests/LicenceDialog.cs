using System;
using System.Linq;
using System.Windows.Forms;
using Draterio.Windows.Forms.v1.Common;

namespace DockLib.Tests
{
    /// <summary>
    /// The licence check shows the About box, modal, once per run; a test closes it as a person
    /// does.
    /// </summary>
    internal static class LicenceDialog
    {
        [ThreadStatic]
        private static Timer MyTimer;

        /// <summary>
        /// How many About boxes have been closed so far.
        /// </summary>
        internal static int Closed;

        /// <summary>
        /// Starts, once per thread, a timer that closes any open About box; it ticks inside the
        /// dialog's modal loop. Call it before constructing a licensed component.
        /// </summary>
        internal static void CloseWhenShown()
        {
            if (MyTimer != null)
                return;
            MyTimer = new Timer();
            MyTimer.Interval = 100;
            MyTimer.Tick += delegate
            {
                foreach (FrmAbout MyForm in Application.OpenForms.OfType<FrmAbout>().ToArray())
                {
                    MyForm.Close();
                    Closed++;
                }
            };
            MyTimer.Start();
        }
    }
}
