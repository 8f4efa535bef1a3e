namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// Each converter only names its type for StyleObjectConverter.
    /// </summary>
    internal class KRichToolTipItemConverter : StyleObjectConverter
    {
        public KRichToolTipItemConverter() : base(typeof(KRichToolTipItem)) { }
    }

    internal class KRichToolTipStyleConverter : StyleObjectConverter
    {
        public KRichToolTipStyleConverter() : base(typeof(KRichToolTipStyle)) { }
    }
}
