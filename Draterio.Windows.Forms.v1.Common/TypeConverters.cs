/*
 * Two design-time converters, one for TextStyle and one for ImageSource, that show the object as
 * an expandable node with blank text in the property grid and let the designer's code serializer
 * rebuild it. Each reports that it can convert to InstanceDescriptor and returns one that calls
 * the type's public parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Globalization;

namespace Draterio.Windows.Forms.v1.Common
{
    class TextStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            if (destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                return true;
            }

            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                ConstructorInfo constructorInfo = typeof(TextStyle).GetConstructor(System.Type.EmptyTypes);
                // There are no arguments, and isComplete is false, so the serializer emits the
                // constructor call and then writes the object's properties separately.
                return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructorInfo, null, false);
            }
            else if (destType == typeof(string))
            {
                // An empty string keeps the collapsed row blank; the values are edited through the
                // expanded subproperties.
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }

    class ImageSourceConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            if (destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                return true;
            }

            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                // Built the same way as for TextStyle: ImageSource's parameterless constructor,
                // followed by separate property assignments.
                ConstructorInfo constructorInfo = typeof(ImageSource).GetConstructor(System.Type.EmptyTypes);
                return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructorInfo, null, false);
            }
            else if (destType == typeof(string))
            {
                return "";
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
