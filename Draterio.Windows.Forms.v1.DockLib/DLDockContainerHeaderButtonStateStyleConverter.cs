/*
 * Design-time converter for DLDockContainerHeaderButtonStateStyle. It shows the style as an
 * expandable property in the property grid and lets the designer serialize it as code.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Reflection;
using System.ComponentModel.Design.Serialization;

namespace Draterio.Windows.Forms.v1.DockLib
{
    class DLDockContainerHeaderButtonStateStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            // Reporting InstanceDescriptor support is what lets the code serializer ask ConvertTo
            // for a constructor description.
            if (destType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
            object value, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                // The descriptor names the parameterless constructor with no arguments. Passing
                // isComplete as false tells the serializer to also write the object's properties
                // after creating it.
                ConstructorInfo ci = typeof(DLDockContainerHeaderButtonStateStyle).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(ci, null, false);
            }
            else if (destType == typeof(string))
            {
                return ""; 
            }
            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
