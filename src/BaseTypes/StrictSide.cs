using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace Belmerex.BaseTypes
{
    /*
     * Description: Use only for device parameters ISideable<T> that can only have 2 values Left or Right.
     * Use for loops -> for(int side=0;side<StrictSide.Sides.Count;side++) -> foreach(StrictSide side in StrictSide.Sides)
     **/
    [TypeConverter(typeof(StrictSideConverter))]//use this instead of ReferenceConverter(typeof(StrictSide)), prevent automatic convertion in DeviceParameter between StrictSideConveter and ReferenceConverter
    public class StrictSide : BaseSide, IXmlSerializable
    {
        #region Variables
        /// <summary>
        /// Left and Right are shared singletons; Flip returns these same instances, so callers can
        /// compare them by reference.
        /// </summary>
        private static readonly StrictSide sideLeft = new StrictSide(EnumSide.Left);
        private static readonly StrictSide sideRight = new StrictSide(EnumSide.Right);
        #endregion

        #region Constructors
        /// <summary>
        /// The public parameterless constructor starts on Left, which gives the XML serializer an
        /// instance for ReadXml to overwrite.
        /// </summary>
        public StrictSide()
            : base(EnumSide.Left)
        {
        }
        /// <summary>
        /// Protected so that only this class and subclasses can make sides other than the two
        /// shared instances.
        /// </summary>
        protected StrictSide(EnumSide side)
            : base(side)
        {
        }
        #endregion

        #region xStatic
        /// <summary>
        /// Gets the Left side
        /// </summary>
        public static StrictSide Left
        {
            get { return sideLeft; }
        }

        /// <summary>
        /// Gets the Right side
        /// </summary>
        public static StrictSide Right
        {
            get { return sideRight; }
        }
        #endregion

        #region xPublic
        /// <summary>
        /// Converts StrictSide(Left,Right) to byte used in low level commands
        /// </summary>
        /// <returns>byte Left:1, Right:2</returns>
        public byte ToHardwareSide()
        {
            // Hardware numbering is 1-based (Left 1, Right 2), unlike ToInt, which is 0-based.
            switch (InternalSide)
            {
                case EnumSide.Left:
                    return 1;
                case EnumSide.Right:
                    return 2;
                default:
                    // BaseSide can hold more than Left and Right, so any other value is treated as
                    // a broken invariant rather than mapped.
                    throw new InvalidOperationException("Is Side extended? Side contains {Left, Right, Both}");
            }
        }

        /// <summary>
        /// Converts StrictSide to Side
        /// </summary>
        /// <returns>Returns Side</returns>
        public Side ToSide()
        {
            switch (InternalSide)
            {
                case EnumSide.Left:
                    return Side.Left;
                case EnumSide.Right:
                    return Side.Right;
                default:
                    throw new InvalidOperationException("Is Side extended? Side contains {Left, Right, Both}");
            }
        }

        /// <summary>
        /// Converts StrictSide to int,
        /// usefull when array indexers for device parameter in reader or operation results {StereoParameterArray}[StrictSide]
        /// </summary>
        /// <returns>
        /// Left:0
        /// Right:1
        /// </returns>
        public int ToInt()
        {
            // Used as an array index, so the result is always 0 or 1 and fits a two-slot array,
            // for example values[side.ToInt()].
            switch (InternalSide)
            {
                case EnumSide.Left:
                    return 0;
                case EnumSide.Right:
                    return 1;
                default:
                    throw new InvalidOperationException("Is Side extended? Side contains {Left, Right, Both}");
            }
        }

        /// <summary>
        /// Gets the opposite StrictSide, one of the shared instances
        /// </summary>
        /// <returns>Returns opposite StrictSide</returns>
        public StrictSide Flip()
        {
            switch (InternalSide)
            {
                case EnumSide.Left:
                    return sideRight;
                case EnumSide.Right:
                    return sideLeft;
                default:
                    throw new InvalidOperationException("Is Side extended? Side contains {Left, Right, Both}");
            }
        }
        #endregion

        #region Operators
        /// <summary>
        /// This implicit operator StrictSide -> Operator converts an instance of StrictSide to side!
        /// </summary>
        /// <param name="side">StrictSide instance</param>
        /// <returns>Returned converted side</returns>
        public static implicit operator Side(StrictSide side)
        {
            if (side == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture, "Parameter {0} is a null reference", typeof(StrictSide).ToString()));
            }

            // Converting to Side never gives Both or Mono, only Left (0) or Right (1).
            return side.ToSide();
        }
        #endregion

        #region xEnum
        /// <summary>
        /// The order is Left then Right, which matches ToInt, so a counter in a loop lines up with
        /// the side it visits.
        /// </summary>
        public static IEnumerable Sides
        {
            get
            {
                yield return Left;
                yield return Right;
            }
        }

        /// <summary>
        /// This is the same two sides in the opposite order, Right first.
        /// </summary>
        public static IEnumerable SidesReverse
        {
            get
            {
                yield return Right;
                yield return Left;
            }
        }
        #endregion

        #region XmlSerialization
        public XmlSchema GetSchema()
        {
            // Returning null is the usual result for IXmlSerializable, which has no inline schema.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture, "Parameter {0} is a null reference", typeof(XmlReader).ToString()));
            }
            // The element text must be an EnumSide name as written by WriteXml; a name that is not
            // in the enum throws from Enum.Parse. Reading changes this instance, so it must not be
            // run on the shared Left or Right objects.
            InternalSide = (EnumSide)Enum.Parse(InternalSide.GetType(), reader.ReadElementString());
        }

        public void WriteXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture, "Parameter {0} is a null reference", typeof(XmlWriter).ToString()));
            }
            // Writes only the enum name, for example "Right", as element text, which is the form
            // ReadXml expects.
            writer.WriteString(InternalSide.ToString());
        }
        #endregion
    }
}
