namespace Belmerex.BaseTypes
{
    using System;
    
    /// <summary>
    /// Defines an EventArgs derivative class for holding a value of a certain type.
    /// </summary>
    /// <typeparam name="T">The type of the value contained in instances of this class.</typeparam>
    public class EventArgs<T> : EventArgs
    {
        /// <summary>
        /// Value is mutable, so a handler can change what later handlers and the raiser see.
        /// </summary>
        private T data;
        
        /// <summary>
        /// Get or sets the value contained by this instance.
        /// </summary>
        public T Value
        {
            get { return this.data; }
            set { this.data = value; }
        }
        
        /// <summary>
        /// Initializes this instance with the supplied value.
        /// </summary>
        /// <param name="value">The value to use when initializing this instance.</param>
        public EventArgs(T value)
        {
            this.data = value;
        }
        
    }
}
