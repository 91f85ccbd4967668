/*
 * Attribute for methods that stores a topic string and a ThreadOption; it only holds these two
 * values and does nothing with them itself.
 */
namespace VelveTo.Common.EventBroker
{
	[System.AttributeUsage(System.AttributeTargets.Method)]
	public class EventSubscriptionAttribute : System.Attribute
	{
		private string topic;

		private ThreadOption fireOption;

		public string Topic
		{
			get
			{
				return topic;
			}
			set
			{
				topic = value;
			}
		}

		public ThreadOption FireOption
		{
			get
			{
				return fireOption;
			}
			set
			{
				fireOption = value;
			}
		}

		/// <summary>
		/// With this constructor FireOption keeps the default value of ThreadOption.
		/// </summary>
		public EventSubscriptionAttribute(string topic)
		{
			Topic = topic;
		}

		public EventSubscriptionAttribute(string topic, ThreadOption option)
		{
			Topic = topic;
			FireOption = option;
		}
	}
}
