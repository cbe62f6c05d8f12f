/*
 * Carries the strict side whose value changed and the item now stored on that side, both fixed at
 * construction.
 */
using System;
using System.Diagnostics;

namespace Belmerex.BaseTypes
{
    [DebuggerStepThrough]
	public class SidableChangedEventArgs<T> : EventArgs
	{
		private StrictSide side;

		private T item;

		public SidableChangedEventArgs(StrictSide side, T item)
		{
			this.item = item;
			this.side = side;
		}

		public StrictSide Side
		{
			get { return this.side; }
		}

		public T Item
		{
			get { return this.item; }
		}
	}
}
