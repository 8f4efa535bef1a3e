/*
 * Holds how a control paints its transparent parts, either the standard way or filled with
 * BackColor, and passes each change to Parent for a repaint. BackColor defaults to
 * SystemColors.Control, and ShouldSerializeBackColor and ResetBackColor give the designer that
 * default because the property has no DefaultValue attribute. The file also holds
 * TextIndentConverter, which lets the designer rebuild a TextIndent through its parameterless
 * constructor and shows an empty string as its text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace Draterio.Windows.Forms.v1.Common
{
    [Serializable(), TypeConverterAttribute(typeof(TransparentStyleConverter))]
    public class TransparentStyle : IRefreshable, IDefault
    {
        private Color PBackColor = SystemColors.Control;
        private TransparencyTypes PTransparencyType = TransparencyTypes.Default;
        internal IRefreshable Parent = null;

        public void DoRefresh()
        {
            if (Parent != null)
                Parent.DoRefresh();
        }

        public void DoRefresh(Rectangle RefreshRactangle)
        {
            if (Parent != null)
                Parent.DoRefresh(RefreshRactangle);
        }

        [Browsable(false)]
        public bool IsDefault
        {
            get { return BackColor == SystemColors.Control && TransparencyType == TransparencyTypes.Default; }
        }

        [Description("Indicates the Color to be used to draw transparent parts when TransparencyType is SolidBackColor.")]
        public Color BackColor
        {
            get
            {
                return PBackColor;
            }
            set
            {
                PBackColor = value;
                DoRefresh();
            }
        }

        public bool ShouldSerializeBackColor()
        {
            // The designer writes BackColor into code only when it differs from
            // SystemColors.Control.
            return !PBackColor.Equals(SystemColors.Control);
        }

        /// <summary>
        /// Goes through the setter so the owner is refreshed as well.
        /// </summary>
        public void ResetBackColor()
        {
            this.BackColor = System.Drawing.SystemColors.Control;
        }

        [DefaultValue(TransparencyTypes.Default)]
        [Description("Indicates how the transparent parts of the control should be drawn, either as a solidcolor or the standard .Net way.")]
        public TransparencyTypes TransparencyType
        {
            get
            {
                return PTransparencyType;
            }
            set
            {
                PTransparencyType = value;
                DoRefresh();
            }
        }
    }

    /// <summary>
    /// Designer converter for TextIndent. Code generation recreates the object with its
    /// parameterless constructor, and the false isComplete flag tells the serializer to write its
    /// properties as well.
    /// </summary>
    internal class TextIndentConverter : ExpandableObjectConverter
    {

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                ConstructorInfo ctor = typeof(TextIndent).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(ctor, null, false);
            }
            else if (destType == typeof(string))
            {
                // String conversion gives an empty string, so the property grid shows no summary
                // text beside the expandable entry.
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
