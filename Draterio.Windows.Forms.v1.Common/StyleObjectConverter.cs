/*
 * Supplies type converters for nested style objects. One shared base does the conversion, and each
 * small subclass only fixes the style type it describes. Because every converter derives from
 * ExpandableObjectConverter, the property grid lets the style's properties be expanded.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace Draterio.Windows.Forms.v1.Common
{
    /// <summary>
    /// The converter of a nested style object, as TextStyleConverter is for TextStyle: the
    /// designer recreates the object through its parameterless constructor and then writes each
    /// property, and the grid shows an empty string instead of the type name. XmlSerializer
    /// recognizes nested style objects by this expandable converter.
    /// </summary>
    internal class StyleObjectConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// The style type whose public parameterless constructor every InstanceDescriptor names.
        /// The subclass that passes it in fixes it for the converter's lifetime.
        /// </summary>
        private readonly Type MyStyleType;

        /// <summary>
        /// Protected so that only a subclass, which fixes one style type, can create the converter.
        /// </summary>
        protected StyleObjectConverter(Type styleType)
        {
            MyStyleType = styleType;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            // Answering yes here makes the designer's code serializer ask ConvertTo for an
            // InstanceDescriptor; string and other targets are left to the base.
            if (destType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                // value is not read, so every instance yields the same descriptor: no arguments,
                // and false marks it incomplete, so the properties are written after the
                // constructor call.
                return new InstanceDescriptor(MyStyleType.GetConstructor(Type.EmptyTypes), null, false);
            }
            else if (destType == typeof(string))
            {
                // Returned for any value, null included.
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }

    /// <summary>
    /// Each subclass below only binds one style type; its public parameterless constructor lets a
    /// TypeConverter attribute create it.
    /// </summary>
    internal class TransparentStyleConverter : StyleObjectConverter
    {
        public TransparentStyleConverter() : base(typeof(TransparentStyle)) { }
    }

    internal class GradientBlendConverter : StyleObjectConverter
    {
        public GradientBlendConverter() : base(typeof(GradientBlend)) { }
    }

    internal class BorderShapeConverter : StyleObjectConverter
    {
        public BorderShapeConverter() : base(typeof(BorderShape)) { }
    }

    internal class EditorButtonStateStylesConverter : StyleObjectConverter
    {
        public EditorButtonStateStylesConverter() : base(typeof(EditorButtonStateStyles)) { }
    }

    internal class EditorButtonStateStyleConverter : StyleObjectConverter
    {
        public EditorButtonStateStyleConverter() : base(typeof(EditorButtonStateStyle)) { }
    }

    internal class PaintStyleConverter : StyleObjectConverter
    {
        public PaintStyleConverter() : base(typeof(PaintStyle)) { }
    }

    internal class BackgroundImageStyleConverter : StyleObjectConverter
    {
        public BackgroundImageStyleConverter() : base(typeof(BackgroundImageStyle)) { }
    }

    internal class ForegroundImageStyleConverter : StyleObjectConverter
    {
        public ForegroundImageStyleConverter() : base(typeof(ForegroundImageStyle)) { }
    }

    internal class BorderStyleConverter : StyleObjectConverter
    {
        public BorderStyleConverter() : base(typeof(BorderStyle)) { }
    }
}
