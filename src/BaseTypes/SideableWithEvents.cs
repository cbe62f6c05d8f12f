/*
 * Extends Sideable so that assigning a different reference to either side raises ReferenceChanged
 * with that side and the newly stored value. The Left, Right and indexer setters each compare by
 * reference, store through the base and then notify. The event's subscriber list is updated
 * without locks by compare-and-swap. Clear(side) goes through the overridden indexer and so
 * notifies, while Clear(), Flip and the constructors write the fields directly and raise nothing.
 */
using System;
using System.Diagnostics;

namespace Belmerex.BaseTypes
{
    [DebuggerStepThrough]
    public class SideableWithEvents<T> : Sideable<T>
    {
        private EventHandler<SidableChangedEventArgs<T>> referenceChanged;
        public event EventHandler<SidableChangedEventArgs<T>> ReferenceChanged
        {
            add
            {
                EventHandler<SidableChangedEventArgs<T>> oldHandler;
                EventHandler<SidableChangedEventArgs<T>> assumedHandler = this.referenceChanged;
                // Builds the combined delegate from the last value seen and installs it only if
                // the field still holds that value. If another thread changed the field meanwhile,
                // CompareExchange returns the newer value and the loop retries with it, so no
                // concurrent subscription is lost.
                do
                {
                    oldHandler = assumedHandler;
                    EventHandler<SidableChangedEventArgs<T>> newHandler = (EventHandler<SidableChangedEventArgs<T>>)Delegate.Combine(oldHandler, value);
                    assumedHandler = System.Threading.Interlocked.CompareExchange<EventHandler<SidableChangedEventArgs<T>>>(ref this.referenceChanged, newHandler, oldHandler);
                } while (assumedHandler != oldHandler);
            }

            remove
            {
                EventHandler<SidableChangedEventArgs<T>> oldHandler;
                EventHandler<SidableChangedEventArgs<T>> assumedHandler = this.referenceChanged;
                do
                {
                    oldHandler = assumedHandler;
                    // Uses the same retry scheme as add, with Delegate.Remove; removing a handler
                    // that is not subscribed leaves the list unchanged and the loop still ends.
                    EventHandler<SidableChangedEventArgs<T>> newHandler = (EventHandler<SidableChangedEventArgs<T>>)Delegate.Remove(oldHandler, value);
                    assumedHandler = System.Threading.Interlocked.CompareExchange<EventHandler<SidableChangedEventArgs<T>>>(ref this.referenceChanged, newHandler, oldHandler);
                } while (assumedHandler != oldHandler);
            }
        }

		protected void OnReferenceChanged(StrictSide side)
		{
			// The args carry the value already stored. The delegate is copied to a local first, so
			// a concurrent unsubscribe between the null check and the call cannot leave it null.
			EventHandler<SidableChangedEventArgs<T>> handler = this.referenceChanged;
			if (handler != null)
			{
				// Any side other than Right reports the left value.
				handler(this, new SidableChangedEventArgs<T>(side, side == StrictSide.Right ? this.Right : this.Left));
			}
		}

		public SideableWithEvents()
			: base()
		{
		}

		public SideableWithEvents(T theLeft, T theRight)
			: base(theLeft, theRight)
		{
		}

        public override T Left
        {
            get { return base.Left; }
            set
            {
                // The comparison is by reference. For a value type T the two arguments are boxed
                // separately, so every assignment raises the event. For reference types, assigning
                // an equal but distinct object also raises it.
                if (!Object.ReferenceEquals(base.Left, value))
                {
                    base.Left = value;
                    this.OnReferenceChanged(StrictSide.Left);
                }
            }
        }

        public override T Right
        {
            get { return base.Right; }
            set
            {
                if (!Object.ReferenceEquals(base.Right, value))
                {
                    base.Right = value;
                    this.OnReferenceChanged(StrictSide.Right);
                }
            }
        }

        public override T this[StrictSide side]
        {
            get { return base[side]; }
            set
            {
                // base[side] writes the fields directly rather than through the overridden Left or
                // Right, so a write through the indexer raises the event only once.
                if (!Object.ReferenceEquals(base[side], value))
                {
                    base[side] = value;
                    this.OnReferenceChanged(side);
                }
            }
        }
    }
}
