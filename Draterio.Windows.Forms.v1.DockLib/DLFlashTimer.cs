using System;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// Drives a flash: toggles IsOn a given number of times, Interval ms apart, calling the
    /// refresh after each toggle, and ends off.
    /// </summary>
    internal class DLFlashTimer : Timer
    {
        private int MyTogglesLeft;
        private Action MyRefresh;
        internal bool IsOn;

        internal DLFlashTimer(Action refresh)
        {
            MyRefresh = refresh;
            Tick += new EventHandler(MyFlashTimer_Tick);
        }

        /// <summary>
        /// The first toggle comes at once, so a flash of 10 at 200 ms shows on, off, ... and is
        /// off again two seconds later. A new flash restarts the count.
        /// </summary>
        internal void Flash(int count, int interval)
        {
            Stop();
            MyTogglesLeft = count;
            IsOn = false;
            Interval = interval;
            MyFlashTimer_Tick(this, EventArgs.Empty);
        }

        private void MyFlashTimer_Tick(object sender, EventArgs e)
        {
            Stop();
            if (MyTogglesLeft > 0)
            {
                IsOn = !IsOn;
                MyTogglesLeft--;
                Start();
            }
            else
            {
                IsOn = false;
            }
            MyRefresh();
        }
    }
}
