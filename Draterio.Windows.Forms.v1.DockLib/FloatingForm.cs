using System.Drawing;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.DockLib
{
    /// <summary>
    /// The tool window that holds a floating container (or a lone item), filling it. It belongs
    /// to the dock manager's form and has no close box: the container's own header closes items.
    /// </summary>
    internal class FloatingForm : Form
    {
        internal DLDockManager DockManager;

        internal FloatingForm(DLDockManager MyDockManager, Control MyContent)
        {
            DockManager = MyDockManager;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            if (MyDockManager.Parent != null)
                Owner = MyDockManager.Parent.FindForm();
            MyContent.Dock = DockStyle.Fill;
            Controls.Add(MyContent);
        }
    }
}
