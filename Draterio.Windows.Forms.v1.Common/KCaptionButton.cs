using System.Drawing;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// One of the caption buttons (close, maximize, minimize) that KFormManagerNativeWindow draws
    /// and hit-tests on a form's caption. Location is in window coordinates.
    /// </summary>
    public class KCaptionButton
    {
        private CaptionButtonTypes PButtonType;
        private Form MyForm;
        private ControlStates PState = ControlStates.Default;
        private bool PVisible = true;
        private Point PLocation = Point.Empty;
        private Size PSize = Size.Empty;

        public KCaptionButton(CaptionButtonTypes buttonType, Form form)
        {
            PButtonType = buttonType;
            MyForm = form;
        }

        public CaptionButtonTypes ButtonType
        {
            get { return PButtonType; }
        }

        public ControlStates State
        {
            get { return PState; }
            set { PState = value; }
        }

        public bool Visible
        {
            get { return PVisible; }
            set { PVisible = value; }
        }

        public Point Location
        {
            get { return PLocation; }
            set { PLocation = value; }
        }

        public Size Size
        {
            get { return PSize; }
            set { PSize = value; }
        }

        /// <summary>
        /// Sizes the button from the system's caption button (the tool window one on tool
        /// windows): two pixels lower, so it fits the caption, and 13/10 as wide as high. A 22
        /// high caption button gives 26x20.
        /// </summary>
        public void CalculateButtonSize()
        {
            Size MySystemSize = SystemInformation.CaptionButtonSize;
            if (MyForm.FormBorderStyle == FormBorderStyle.FixedToolWindow || MyForm.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                MySystemSize = SystemInformation.ToolWindowCaptionButtonSize;
            int MyHeight = MySystemSize.Height - 2;
            PSize = new Size(MyHeight * 13 / 10, MyHeight);
        }
    }
}
