/*
 * Registers every public instance method of a subscriber's static type that carries an
 * EventSubscriptionAttribute, and reports which of those subscriptions match a category and topic.
 * Entries live in the inner subscriptions dictionary under generated keys, each holding its
 * category in Subscription.Key. Lookup and removal both scan all entries by that category.
 */
namespace SubscriptionRegistry
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using VelveTo.Common.EventBroker;
    using SubscriptionModel;

    internal class SubscriptionDictionary : Dictionary<string, Subscription>, IDisposable
    {
        Dictionary<string, Subscription> subscriptions = new Dictionary<string, Subscription>();
        /// <summary>
        /// Only grows, so generated keys Key_0, Key_1, ... are never reused even after removals;
        /// registering the same subscriber twice yields two separate entries.
        /// </summary>
        int counter = 0; //to avoid Key conflicts.


        public void SubscribeUnkeyed<TItem>(TItem objSubscriber) where TItem : class
        {
            this.RegisterSubscriber("", objSubscriber);
        }

        /// <summary>
        /// Load all the Events from the specific Category.
        /// </summary>
        public void RegisterSubscriber<TItem>(string e, TItem o) where TItem : class
        {
            Type t = typeof(TItem);
            // Uses typeof(TItem), the compile-time type rather than the object's runtime type, and
            // includes inherited public methods.
            MethodInfo[] mInfos = t.GetMethods(BindingFlags.Public | BindingFlags.Instance);
            foreach (MethodInfo m in mInfos)
            {
                object[] item = m.GetCustomAttributes(typeof(VelveTo.Common.EventBroker.EventSubscriptionAttribute), true);
                if (item.Length != 0)
                {
                    // Only the first matching attribute on a method is used.
                    VelveTo.Common.EventBroker.EventSubscriptionAttribute attribute = item[0] as EventSubscriptionAttribute;
                    Subscription mi = new Subscription(m, o);
                    mi.FireOption = attribute.FireOption;
                    mi.TopicName = attribute.Topic;
                    mi.Key = e;
                    this.subscriptions.Add(string.Format("Key_{0}", this.counter), mi); // added the key to avoid conflicts..
                    this.counter += 1;
                }
            }
        }

        /// <summary>
        /// Gets a given event topic.
        /// </summary>
        public List<Subscription> FindSubscriptions(string e, string o)
        {
            List<Subscription> response = new List<Subscription>();
            foreach (System.Collections.Generic.KeyValuePair<string, Subscription> c in this.subscriptions)
            {
                // With a category, both key and topic must match; with a null or empty category,
                // every subscription on the topic matches whatever its key. E.g. entries (A, T)
                // and ("", T): FindSubscriptions("A", "T") returns one, FindSubscriptions("", "T")
                // returns both.
                if (!string.IsNullOrEmpty(e)) // just categories...
                {
                    if (c.Value.Key.Equals(e) && c.Value.TopicName.Equals(o))
                    {
                        response.Add(c.Value);
                    }
                }
                else if (c.Value.TopicName.Equals(o))
                {
                    response.Add(c.Value);
                }
            }
            return response;
        }


        /// <summary>
        /// Removes a given subscription...
        /// </summary>
        public void RemoveSubscriptions(string e)
        {
            // Keys are copied first because removing from the dictionary while enumerating it
            // would throw; every entry whose category equals e is disposed and removed.
            string[] keys = new string[this.subscriptions.Keys.Count];
            this.subscriptions.Keys.CopyTo(keys, 0);
            foreach (string entryKey in keys)
            {
                Subscription mi = this.subscriptions[entryKey];
                if (mi.Key.Equals(e))
                {
                    mi.Dispose();
                    this.subscriptions.Remove(entryKey);
                }
            }
        }

        public void Dispose()
        {
            this.subscriptions = null;
        }
    }
}
