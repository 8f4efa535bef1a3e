/*
 * Lets designer code generation rebuild a DLDockContainerCaptionStateStyles from its parameterless
 * constructor. It shows an empty string as the collapsed property text, while
 * ExpandableObjectConverter still lists the sub-properties.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Draterio.Windows.Forms.v1.DockLib {
	class DLDockContainerCaptionStateStylesConverter : ExpandableObjectConverter {
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destType) {
			// Reporting InstanceDescriptor support lets a designer serializer ask ConvertTo for a
			// constructor call; any other target falls back to the base converter.
			if(destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) {
				return true;
			}
			return base.CanConvertTo(context,destType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType) {
			if(destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) {
				// The descriptor carries no arguments and is marked incomplete (false), so the
				// instance's values must be serialized as separate property assignments.
				ConstructorInfo constructor=typeof(DLDockContainerCaptionStateStyles).GetConstructor(Type.EmptyTypes);
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor,null,false);
			}
			else if(destType==typeof(string)) {
				return "";
			}
			return base.ConvertTo(context,culture,value,destType);
		}
	}
}
