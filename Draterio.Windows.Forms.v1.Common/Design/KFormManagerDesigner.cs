using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace Draterio.Windows.Forms.v1.Common.Design
{
    /// <summary>
    /// Designer of KFormManager: it lets the manager scan the designer's components for
    /// ToolStrips, attaches a newly dropped manager to the form being designed, and detaches it
    /// from the form when the designer goes away.
    /// </summary>
    public class KFormManagerDesigner : ComponentDesigner
    {
        private KFormManager MyFormManager;

        /// <summary>
        /// The designer host builds the manager without a container, so the site's container is
        /// given to it as the one whose components are scanned for ToolStrips.
        /// </summary>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            MyFormManager = (KFormManager)component;
            if (component.Site != null)
                MyFormManager.MyContainer = component.Site.Container;
        }

        /// <summary>
        /// A manager dropped on a form takes that form (the root component) as MainContainer, set
        /// between BeginInit and EndInit so the form gets its look at once, as in the generated
        /// code.
        /// </summary>
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);
            IDesignerHost MyHost = (IDesignerHost)GetService(typeof(IDesignerHost));
            Form MyForm = MyHost == null ? null : MyHost.RootComponent as Form;
            if (MyForm != null)
            {
                MyFormManager.BeginInit();
                MyFormManager.MainContainer = MyForm;
                MyFormManager.EndInit();
            }
        }

        /// <summary>
        /// The manager's native window is disposed with the designer, which gives the form back
        /// its standard frame.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && MyFormManager != null)
                MyFormManager.PreDispose();
            base.Dispose(disposing);
        }
    }
}
