using System.Runtime.Serialization;

namespace Belmerex.Lego2mm2
{
    /// <summary>
    /// An interface which can be used for catch lego2 errors..
    /// </summary>
    public interface ILego2Exception
    {
        /// <summary>
        /// ErrorCode is a separate raw integer kept alongside the typed ErrorType.
        /// </summary>
        int ErrorCode { get; set; }
        ErrorTypeCode ErrorType { get; set; }
        /// <summary>
        /// This matches the ISerializable signature, so exceptions that implement this interface
        /// can carry these fields through serialization.
        /// </summary>
        void GetObjectData(SerializationInfo info, StreamingContext context);
        LayerCode Layer { get; set; }
        string Message { get; }
    }
}
