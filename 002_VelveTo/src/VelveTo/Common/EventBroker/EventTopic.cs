namespace VelveTo.Common.EventBroker
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using SubscriptionModel;

    using CategoryDictionary = SubscriptionRegistry.SubscriptionDictionary;

    /// <summary>
    /// Single process-wide hub. All subscriptions live in one registry, and firing looks them up by
    /// topic and, optionally, by category.
    /// </summary>
    public sealed class EventTopic : IDisposable
    {
        #region Private Variables

        static EventTopic etInstance = new EventTopic();
        SynchronizationContext syncContext = null;
        CategoryDictionary eventDispatcher = new CategoryDictionary();

        #endregion Private Variables

        #region Constructor

        /// <summary>
        /// Runs on whichever thread first touches the type. That thread's SynchronizationContext is
        /// kept for UserInterface subscribers. If that thread has none, those subscribers run on
        /// the publisher's thread instead.
        /// </summary>
        EventTopic()
        {
            if (SynchronizationContext.Current != null)
            {
                this.syncContext = SynchronizationContext.Current;
            }
        }

        #endregion Constructor

        #region IDispose

        public void Dispose()
        {
            this.eventDispatcher.Dispose();
            // Clearing the instance makes the next EventTopicInstance read build a new hub. That
            // hub starts with no subscriptions and captures the context of the thread that reads
            // it.
            EventTopic.etInstance = null;
        }
        #endregion IDispose

        #region Properties

        public static EventTopic EventTopicInstance
        {
            get
            {
                if (EventTopic.etInstance == null)
                {
                    EventTopic.etInstance = new EventTopic();
                }
                return EventTopic.etInstance;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Used to register for an Event Topic without specifying the
        /// event category.
        /// </summary>
        public void EventSubscription<TItem>(string e, TItem objSubscriber) where TItem : class
        {
            this.eventDispatcher.RegisterSubscriber<TItem>(e, objSubscriber);
        }

        /// <summary>
        /// Removes a subscriber from the Event Topics, so no longer will be able to receive
        /// the events posted in the Event Topic.
        /// This method is suggested to be called in the Dispose() method of the subscriber
        /// class instance which is being removed.
        /// </summary>
        public void Remove(string e)
        {
            this.eventDispatcher.RemoveSubscriptions(e);
        }

        /// <summary>
        /// Used to fire a given topic with empty parameters.
        /// </summary>
        public void Fire(string e)
        {
            // An empty category matches every subscriber of topic e, whatever category it
            // registered under.
            this.Fire("", e);
        }

        /// <summary>
        /// Used to fire a given topic with empty parameters and specifying the category.
        /// </summary>
        public void Fire(string e, string o)
        {
            // Here e is the category and o is the topic. Sender and args go to handlers as null.
            Fire(e, o, null, null);
        }

        /// <summary>
        /// Used to fire a given event topic.
        /// </summary>
        public void Fire(string e, Object o, EventArgs r)
        {
            // Here e is the topic, and the empty category reaches all categories.
            Fire("", e, o, r);
        }
        /// <summary>
        /// Used to fire a given topic specifying the category.
        /// </summary>
        public void Fire(string e, string o, Object r, EventArgs s)
        {
            // FindSubscriptions builds a new list, so removals made by a handler during this loop
            // do not change which handlers run now.
            List<Subscription> delegateList = this.eventDispatcher.FindSubscriptions(e, o);
            foreach (Subscription b in delegateList)
            {
                this.PrepareCallback(b, r, s);
            }
        }

        #endregion

        #region Private Methods

        private void PrepareCallback(Subscription e, object o, EventArgs r)
        {
            switch (e.FireOption)
            {
                case ThreadOption.Publisher:
                    PublisherThreadHandler(o, r, e.EventMethod);
                    break;
                case ThreadOption.Background:
                    BackgroundThreadHandler(o, r, e.EventMethod);
                    break;
                case ThreadOption.UserInterface:
                    UserInterfaceThreadHandler(o, r, e.EventMethod);
                    break;
                default:
                    // A subscription with any other option throws here, after the earlier ones in
                    // the list have already been called.
                    throw new Exception(Strings.ErrMissingThreadOption);
            }
        }

        private void UserInterfaceThreadHandler(object e, EventArgs o, EventCallback r)
        {
            if (this.syncContext != null)
            {
                // Send blocks the publisher until the UI thread has run the handler. The callback
                // travels as the state argument.
                this.syncContext.Send(delegate(object data) { ((EventCallback)data).Invoke(e, o); }, r);
            }
            else
            {
                PublisherThreadHandler(e, o, r);
            }
        }

        private void BackgroundThreadHandler(object e, EventArgs o, EventCallback r)
        {
            // Fire returns without waiting. The handler runs later on a pool thread, and nothing
            // here catches what it throws.
            ThreadPool.QueueUserWorkItem(state =>
            {
                PendingInvocation pending = (PendingInvocation)state;
                pending.handler.Invoke(pending.sender, pending.args);

            }, new PendingInvocation(e, o, r));
        }

        private static void PublisherThreadHandler(object e, EventArgs o, EventCallback r)
        {
            if (r != null)
            {
                r(e, o);
            }
        }

        #endregion Private Methods

        /// <summary>
        /// Packs sender, args and handler into the single state object that QueueUserWorkItem
        /// passes on.
        /// </summary>
        private struct PendingInvocation
        {
            public EventCallback handler;
            public object sender;
            public EventArgs args;

            public PendingInvocation(object e, EventArgs o, EventCallback r)
            {
                this.sender = e;
                this.args = o;
                this.handler = r;
            }
        }
    }
}
