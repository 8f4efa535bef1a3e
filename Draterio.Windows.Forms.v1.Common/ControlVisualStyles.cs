namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The look a control is drawn in.
    /// </summary>
    public enum ControlVisualStyles
    {
        Office2007,
        Office2003,
        Custom
    }
}
