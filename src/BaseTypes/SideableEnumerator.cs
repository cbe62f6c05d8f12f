/*
 * Enumerates the present sides of a read-only sideable, left then right, keeping only the current
 * side as state. A null side means the enumerator is before the first element. MoveNext steps to
 * Left and then Right, recursing past any absent side, and Reset returns it to the start.
 */
namespace Belmerex.BaseTypes
{
    using System.Collections;
    using System.Collections.Generic;

    public class SideableEnumerator<T> : IEnumerator<T>
    {
        StrictSide side;
        ISideableReadOnly<T> collection;

        public SideableEnumerator(ISideableReadOnly<T> collection)
        {
            this.collection = collection;
            this.side = null;
        }

        public bool MoveNext()
        {
            // if there are no sides return false
            if (!this.collection.HasLeft && !this.collection.HasRight)
            {
                return false;
            }

            // iterate from Left
            if (this.side == null)
            {
                this.side = StrictSide.Left;
                // If left is absent, the recursive call moves straight on to right. For example,
                // with only right present, the first MoveNext sets Left, finds it absent,
                // recurses, sets Right and returns true.
                return this.collection.HasSide(this.side) ? true : this.MoveNext();
            }
            
            // iterate to Right
            if (this.side == StrictSide.Left)
            {
                this.side = StrictSide.Right;
                // When right is absent, the recursion reaches the final return false; later calls
                // keep returning false because side stays Right.
                return this.collection.HasSide(this.side) ? true : this.MoveNext();
            }
            // end of iteration
            return false;
        }

        public T Current
        {
            // Reads the value live, so a change to the collection after MoveNext shows up here.
            get { return this.collection[this.side]; }
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion

        #region IEnumerator Members

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public void Reset()
        {
            this.side = null;
        }

        #endregion
    }
}
