/*
 * Checks that Side and StrictSide survive an XmlSerializer round trip, both as fields and as the
 * root object. It also checks that TypeDescriptor finds string and InstanceDescriptor converters
 * for both types, and that LogicalLayoutException keeps its message and attribute code through
 * DataContractSerializer.
 */
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Xunit;

namespace Belmerex.BaseTypes.Tests
{
    public class SerializationTests
    {
        /// <summary>
        /// XmlSerializer handles only public types, so Holder must be public. The int field checks
        /// that fields next to the sides survive too.
        /// </summary>
        public class Holder
        {
            public Side A;
            public StrictSide B;
            public int C;
        }

        /// <summary>
        /// Serializes to an in-memory string and reads it back with the same serializer.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, value);
            return (T)serializer.Deserialize(new StringReader(writer.ToString()));
        }

        [Fact]
        public void SidesRoundTripThroughXml()
        {
            Holder holder = RoundTrip(new Holder { A = Side.Both, B = StrictSide.Right, C = 7 });

            Assert.Equal(Side.Both, holder.A);
            Assert.Equal(StrictSide.Right, holder.B);
            Assert.Equal(7, holder.C);
            Assert.Equal(Side.Right, RoundTrip(Side.Right));
            Assert.Equal(StrictSide.Right, RoundTrip(StrictSide.Right));
        }

        [Fact]
        public void SideConvertersAreFoundByTypeDescriptor()
        {
            TypeConverter sides = TypeDescriptor.GetConverter(typeof(Side));
            TypeConverter strictSides = TypeDescriptor.GetConverter(typeof(StrictSide));

            Assert.Equal("Both", sides.ConvertToString(Side.Both));
            // Assert.Same requires parsing to return the shared instance. Matching is
            // case-sensitive: "both" gives null.
            Assert.Same(Side.Both, sides.ConvertFromString("Both"));
            Assert.Same(Side.Left, sides.ConvertFromString("Left"));
            Assert.Null(sides.ConvertFromString("both"));
            Assert.Equal("Left", strictSides.ConvertToString(StrictSide.Left));
            Assert.Same(StrictSide.Left, strictSides.ConvertFromString("Left"));
            // Unlike the Side converter, the StrictSide converter turns the unknown text "Middle"
            // into Right instead of null.
            Assert.Same(StrictSide.Right, strictSides.ConvertFromString("Middle"));

            foreach (Side side in Side.Sides)
            {
                // Invoking each InstanceDescriptor must give back the identical shared instance
                // for every side.
                Assert.Same(side, ((InstanceDescriptor)sides.ConvertTo(side, typeof(InstanceDescriptor))).Invoke());
            }
            foreach (StrictSide side in StrictSide.Sides)
            {
                Assert.Same(side, ((InstanceDescriptor)strictSides.ConvertTo(side, typeof(InstanceDescriptor))).Invoke());
            }
        }

        [Fact]
        public void LogicalLayoutExceptionKeepsItsAttributeCode()
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(LogicalLayoutException));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, new LogicalLayoutException("bad", 5));
            stream.Position = 0;
            LogicalLayoutException copy = (LogicalLayoutException)serializer.ReadObject(stream);

            Assert.Equal("bad", copy.Message);
            Assert.Equal(5, copy.AttributeCode);
        }
    }
}
