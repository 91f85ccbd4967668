/*
 * Carries one value of type T as event data; only its constructor sets it.
 */
namespace VelveTo.Common.EventBroker
{
	public class EventArgs<T> : System.EventArgs
	{
		private T data;

		public T Data
		{
			get
			{
				return data;
			}
			private set
			{
				data = value;
			}
		}

		public EventArgs(T data)
		{
			Data = data;
		}
	}
}
