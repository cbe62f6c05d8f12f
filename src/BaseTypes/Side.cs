namespace Belmerex.BaseTypes
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// Side wraps a: 
	/// - Left (L), 
	/// - Right (R)
	/// - Both (B)
	/// information and holds its state once it is initialized.
	/// 
	/// The class is used as a more expressive representation of a value type
	/// than a simple enum.  The class leaves the door open for later
	/// implementations - possibly describing a person's hearing in an
	/// eloquant object.
	/// 
	/// new Side() is forbidden to be used.  Only the public static methods 
	/// Left, Right, Both are allowed.
	/// </summary>
	[TypeConverter(typeof(SideConverter))]
	public class Side : BaseSide, IXmlSerializable
	{
		/// <summary>
		/// Single shared instances; the properties Left, Right and Both always return these, so
		/// reference comparison works for them.
		/// </summary>
		private static readonly Side sideLeft = new Side(EnumSide.Left);
		private static readonly Side sideRight = new Side(EnumSide.Right);
		private static readonly Side sideBoth = new Side(EnumSide.Both);

		/// <summary>
		/// Default constructor, for compiler only.  Please note that defining
		/// an explicit default constructor removes the implicit one.  The object
		/// may be instanciated, but can't be used as a side.
		/// </summary>
		public Side()
		{
		}

		protected Side(EnumSide side) : base(side)
		{
		}

		/// <value>Left</value>
		public static Side Left
		{
			get
			{
				return Side.sideLeft;
			}
		}

		/// <value>Right</value>
		public static Side Right
		{
			get
			{
				return Side.sideRight;
			}
		}

		/// <value>Both</value>
		public static Side Both
		{
			get
			{
				return Side.sideBoth;
			}
		}

		/// <summary>
		/// Creates a Side from two booleans.
		/// </summary>
		/// <param name="isLeft">True if this new side contains left.</param>
		/// <param name="isRight">True if this new side contains right.</param>
		/// <returns>Side, or null if both isLeft and isRight are false.</returns>
		public static Side CreateSide(bool isLeft, bool isRight)
		{
			if (isLeft && isRight)
			{
				return Both;
			}
			if (isLeft)
			{
				return Left;
			}
			if (isRight)
			{
				return Right;
			}
			// Callers must handle null when neither flag is set.
			return null;
		}

		/// <summary>
		/// Converts this Side into a StrictSide.
		/// </summary>
		/// <remarks>
		/// Exceptions
		/// --- InvalidOperationException, if we are Both.
		/// </remarks>
		public StrictSide ToStrictSide()
		{
			switch (InternalSide)
			{
				case EnumSide.Left:
					return StrictSide.Left;
				case EnumSide.Right:
					return StrictSide.Right;
				case EnumSide.Both:
					throw new System.InvalidOperationException("StrictSide cannot be equal to Both");
				default:
					// Only reachable if an unnamed enum value was stored, for example by a cast.
					throw new System.InvalidOperationException ("Is Side extended? Side contains {Left, Right, Both}");
			}
		}

		/// <summary>
		/// Explicitly converts a Side into a StrictSide.
		/// </summary>
		/// <remarks>
		/// Exceptions
		/// --- ArgumentNullException, if side is a null reference.
		/// --- InvalidOperationException, if we are Both.
		/// 
		/// <example>
		/// StrictSide lStrictSide = (StrictSide)mySide;
		/// </example>
		/// </remarks>
		public static explicit operator StrictSide(Side side)
		{
			if (side == null) {
				throw new ArgumentNullException (
				String.Format (CultureInfo.CurrentCulture,
				               "Parameter {0} is a null reference", 
				               typeof(Side).ToString ()
				               )
				);
			}
			return side.ToStrictSide ();
		}

		/// <summary>
		/// Allows you to iterate over this Side into its Strict components.
		/// </summary>
		public IEnumerable StrictSides
		{
			get
			{
				// Both yields Left and then Right; a single side yields only itself.
				if (Contains(Side.Left))
				{
					yield return StrictSide.Left;
				}
				
				if (Contains(Side.Right))
				{
					yield return StrictSide.Right;
				}
			}
		}

		/// <summary>
		/// Static IEnumerable of Side, that won't cause copying of static data under iteration
		/// </summary>
		public static IEnumerable Sides
		{
			// Returns the shared instances, so iteration creates no new Side objects.
			get
			{
				yield return Left;
				yield return Right;
				yield return Both;
			}
		}

		#region IXmlSerializable Members

		public XmlSchema GetSchema()
		{
			// No schema is offered, as IXmlSerializable allows.
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			if (reader == null) {
				throw new ArgumentNullException (
				String.Format (CultureInfo.CurrentCulture,
				               "Parameter {0} is a null reference", 
				               typeof(System.Xml.XmlReader).ToString ()
				               )
				);
			}
			// Parsing is case-sensitive and throws for text that is not a member name. It mutates
			// this instance, which must not be one of the shared static sides.
			InternalSide = (EnumSide)Enum.Parse(InternalSide.GetType(), reader.ReadElementString());
		}

		public void WriteXml(XmlWriter writer)
		{
			if (writer == null) {
				throw new ArgumentNullException (
				String.Format (CultureInfo.CurrentCulture,
				               "Parameter {0} is a null reference", 
				               typeof(System.Xml.XmlWriter).ToString ()
				               )
				);
			}
			// Writes the bare member name as element text, the form ReadXml expects.
			writer.WriteString(InternalSide.ToString());
		}

		#endregion
	}
}
