namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// How a border is drawn: flat kinds in BorderStyle.SolidColor, 3D kinds by the system.
    /// </summary>
    public enum BorderTypes
    {
        None,
        Solid,
        Inner3D,
        Outer3D,
        DoubleInner3D,
        DoubleOuter3D
    }
}
