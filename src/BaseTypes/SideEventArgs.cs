using System;

namespace Belmerex.BaseTypes
{
    /// <summary>
    /// Contains eventArgs for side
    /// </summary>
    public class SideEventArgs : EventArgs
    {
        // Store the param in the private field.
        private Side side;

        /// <summary>
        /// Get the Side
        /// </summary>
        public Side Side
        {
            get { return side; }
            // The setter lets a handler change the side after the event is raised, so later
            // handlers may see a different value.
            set { side = value; }
        }

        /// <summary>
        /// Initialize a new instance of the SideEventArgs class.
        /// </summary>
        /// <param name="side"></param>
        public SideEventArgs(Side side)
        {
            this.side = side;
        }
    }
}
