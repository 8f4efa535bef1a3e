namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The shadow of a drop down: none, the system's, or a shadow form along ShadowPath.
    /// </summary>
    public enum DropDownShadowType
    {
        None,
        System,
        Path
    }
}
