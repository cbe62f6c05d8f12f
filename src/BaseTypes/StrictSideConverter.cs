/*
 * Converts StrictSide values to and from strings, and to an InstanceDescriptor that names the
 * static Left or Right property of StrictSide. The string form comes from the value's ToString.
 * Parsing recognizes only the exact Left text and treats any other string as right.
 */
namespace Belmerex.BaseTypes
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Reflection;

	public class StrictSideConverter : TypeConverter
	{		
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{			
			if (typeof(String).Equals(destinationType) || destinationType.Equals(typeof(InstanceDescriptor)))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}
		
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			StrictSide sideValue = value as StrictSide;
			if (sideValue != null)
			{
				if (destinationType.Equals(typeof(string)))
				{
					return value.ToString();
				}
				if (destinationType.Equals(typeof(InstanceDescriptor)))
				{					
					PropertyInfo pi = null;
					
					// Any value that does not contain Left is described by the Right property.
					if (sideValue.Contains(StrictSide.Left))
					{
						pi = typeof(StrictSide).GetProperty("Left");
					}
					else
					{
						pi = typeof(StrictSide).GetProperty("Right");
					}
					
					// A descriptor built on a static property needs no arguments, so the argument
					// collection is null.
					return new InstanceDescriptor(pi, null);
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{			
			if (sourceType.Equals(typeof(String)))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}
		
		
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string stringValue = value as string;
			if (stringValue != null)
			{				
				// Only the exact, case-sensitive Left text gives Left; every other string,
				// including an empty one or "left", yields Right.
				if (StrictSide.Left.ToString().Equals(stringValue))
				{
					return StrictSide.Left;
				}
				else
				{
					return StrictSide.Right;
				}
			}
			return base.ConvertFrom(context, culture, value);
		}
	}
}
