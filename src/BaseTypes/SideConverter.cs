/*
 * Converts Side values to and from strings through the TypeConverter framework, and to an
 * InstanceDescriptor that recreates a Side by calling Side.CreateSide with a left flag and a right
 * flag. The string form is the side's ToString text. Converting back compares the text with the
 * three side names, and anything else falls through to CreateSide with no flags set.
 */
namespace Belmerex.BaseTypes
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Reflection;
	
	public class SideConverter : TypeConverter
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
			Side sideValue = value as Side;
			
			if (sideValue != null)
			{
				if (destinationType.Equals(typeof(string)))
				{
					return value.ToString();
				}
				if (destinationType.Equals(typeof(InstanceDescriptor)))
				{
					MethodInfo mi = typeof(Side).GetMethod("CreateSide");
					
					// Contains(Both) is true only for Both, which already contains Left and Right,
					// so the flags come out as (true, true) for Both, (true, false) for Left and
					// (false, true) for Right.
					object[] args = new object[]{(sideValue.Contains(Side.Left) || sideValue.Contains(Side.Both)),
						(sideValue.Contains(Side.Right) || sideValue.Contains(Side.Both))};
					
					return new InstanceDescriptor(mi, args); 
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
				// The string comparison is exact and case-sensitive: "Both" sets both flags,
				// "Left" or "Right" sets one, and any other text, for example "left", sets none,
				// so CreateSide returns null.
				bool isLeft = Side.Both.ToString().Equals(stringValue) || Side.Left.ToString().Equals(stringValue);
				bool isRight = Side.Both.ToString().Equals(stringValue) || Side.Right.ToString().Equals(stringValue);
				return Side.CreateSide(isLeft, isRight);
			}
			return base.ConvertFrom(context, culture, value);
		}
	}
}
