namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// A control or component whose style a KStyleManager manages. Its StyleManager setter
    /// registers it with the manager through IncludeClass and ExcludeClass.
    /// </summary>
    public interface IStyleManager
    {
        KStyleManager StyleManager { get; set; }
    }
}
