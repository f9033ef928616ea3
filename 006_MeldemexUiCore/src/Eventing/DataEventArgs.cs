/*
 * Event arguments that carry one read-only value of any type, set once by the constructor.
 */
using System;

namespace Meldemex.Ui.Core.Eventing
{
	public class DataEventArgs<TData> : EventArgs
	{
		private readonly TData _value;

		public DataEventArgs(TData value)
		{
			_value = value;
		}

		public TData Value
		{
			get { return _value; }
		}
	}
}
