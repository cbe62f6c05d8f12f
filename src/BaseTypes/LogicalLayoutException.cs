namespace Belmerex.BaseTypes
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    
    /// <summary>
    /// Exception for the LogicalLayout.
    /// </summary>
    [Serializable()]
    public  class LogicalLayoutException : Exception
    {
        /// <summary>
        /// Zero when a constructor without an attribute code was used.
        /// </summary>
        private int attributeCode;
        
        /// <summary>
        /// Gets the attribute code
        /// </summary>
        public int AttributeCode
        {
            get { return this.attributeCode; }
        }
        
        /// <summary>
        /// These four constructors follow the standard exception pattern expected of serializable
        /// exceptions.
        /// </summary>
        public LogicalLayoutException()
            : base()
        {
            
        }
        
        /// <summary>
        /// Constructor that takes the exception text
        /// </summary>
        /// <param name="exceptionText"></param>
        public LogicalLayoutException( string exceptionText )
            : base( exceptionText )
        {
        }
        
        /// <summary>
        /// Constructor that takes the exception text and an attribute code
        /// </summary>
        /// <param name="exceptionText"></param>
        /// <param name="attributeCode"></param>
        public LogicalLayoutException( string exceptionText, int attributeCode )
            : base( exceptionText )
        {
            this.attributeCode = attributeCode;
        }
       
        public LogicalLayoutException(string exceptionText, Exception innerException)
            : base(exceptionText, innerException)
        {
        }
        
        /// <summary>
        /// Needed to deserialize; restores the attribute code written by GetObjectData.
        /// </summary>
        protected LogicalLayoutException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.attributeCode = info.GetInt32("AttributeCode");
        }
    
        /// <summary>
        /// Overriding requires the same serialization-formatter permission demand as the base
        /// Exception.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("AttributeCode", this.attributeCode);
        }
    }
}
