namespace Belmerex.BaseTypes
{
    /// <summary>
    /// Defines an Interval of a certain comparable type.
    /// </summary>
    /// <typeparam name="T">Type for Interval.</typeparam>
    public class Interval<T> where T : System.IComparable
    {
        /// <summary>
        /// Get or sets the start of the interval.
        /// </summary>
        public T From
        {
            get { return from; }
            set { from = value; }
        }
        
        /// <summary>
        /// Get or sets the end of the interval.
        /// </summary>
        public T To
        {
            get { return to; }
            set { to = value; }
        }
        
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public Interval()
            : this(default(T), default(T))
        {
        }
        
        T from = default(T);
        T to   = default(T);
    	
        /// <summary>
        /// Constructor that takes arguments.
        /// </summary>
        /// <param name="from">The lower end of the interval.</param>
        /// <param name="to">The upper end of the interval.</param>
        public Interval(T from, T to)
        {
            this.from = from;
            this.to = to;
        }
    }
}
