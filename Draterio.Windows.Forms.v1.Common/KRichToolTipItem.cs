using System;
using System.ComponentModel;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// What one tool tip shows: a header, a middle and a footer text, top to bottom. An empty text
    /// takes no room; an item whose texts are all empty shows nothing.
    /// </summary>
    [Serializable(), TypeConverter(typeof(KRichToolTipItemConverter))]
    public class KRichToolTipItem : IDefault
    {
        private string PHeaderText = "";
        private string PMiddleText = "";
        private string PFooterText = "";

        [Browsable(false)]
        public bool IsDefault
        {
            get { return PHeaderText == "" && PMiddleText == "" && PFooterText == ""; }
        }

        [Description("Indicates the text at the top of the tool tip."), DefaultValue("")]
        public string HeaderText
        {
            get { return PHeaderText; }
            set { PHeaderText = value; }
        }

        [Description("Indicates the text in the middle of the tool tip."), DefaultValue("")]
        public string MiddleText
        {
            get { return PMiddleText; }
            set { PMiddleText = value; }
        }

        [Description("Indicates the text at the bottom of the tool tip."), DefaultValue("")]
        public string FooterText
        {
            get { return PFooterText; }
            set { PFooterText = value; }
        }
    }
}
