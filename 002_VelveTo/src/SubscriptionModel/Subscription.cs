/*
 * Wraps one subscriber method as a callback that can be stored and fired later without keeping the
 * subscriber alive. The constructor looks the method up on the subscriber's runtime type and keeps
 * its method and type handles plus a weak reference to the subscriber. For a method shaped like
 * (sender, EventArgs-derived), it also records the matching EventHandler<T> type. EventMethod
 * points at RaiseEvent, which on each call rebuilds a delegate from those handles and the
 * still-live target and invokes it; once the subscriber has been collected, a call does nothing.
 */
namespace SubscriptionModel
{
    using System;
    using System.Reflection;
    using VelveTo;

    internal class Subscription : IDisposable
    {
        System.Reflection.MethodInfo eventNameMethodInfo;
        object eventObject;
        /// <summary>
        /// Weak, so the subscription alone does not keep the subscriber from being collected;
        /// GetDelegateFromMethodInfo reads its Target on every raise.
        /// </summary>
        System.WeakReference objReference;
        RuntimeMethodHandle actualMethodInfoHandle;
        Type delegateType;
        RuntimeTypeHandle eventObjectHandle;
        string topicName;
        string key;
        VelveTo.ThreadOption threadOption;
        EventCallback methodDelegate;

        public Subscription(System.Reflection.MethodInfo e, object o)
        {
            this.eventNameMethodInfo = e;
            this.eventObject = new WeakReference(o);
            this.EventMethod = new EventCallback(RaiseEvent);
            this.objReference = new WeakReference(o);

            // Looks the method up again on the subscriber's runtime type by name and exact
            // parameter types; GetTypeArray never returns null, so the overload-matching lookup is
            // the one taken.
            MethodInfo met = ReadMethodInfo(o, e.Name, GetTypeArray(e));
            this.eventObjectHandle = o.GetType().TypeHandle;
            this.actualMethodInfoHandle = met.MethodHandle;
            ParameterInfo[] prameters = met.GetParameters();

            // Only here is delegateType set; e.g. Handle(object sender, MyArgs a) with MyArgs
            // deriving from EventArgs gives EventHandler<MyArgs>.
            if (IsSpecialPublisherCase(prameters)) //specific for special publisher..
            {
                ParameterInfo methodParameter = met.GetParameters()[1];
                Type parameterType = methodParameter.ParameterType;
                this.delegateType = typeof(EventHandler<>).MakeGenericType(new Type[] { parameterType });
            }
        }

        public void Dispose()
        {
            this.objReference = null;
            this.delegateType = null;
        }

        #region Properties

        public string TopicName
        {
            get { return topicName; }
            set { topicName = value; }
        }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public VelveTo.ThreadOption FireOption
        {
            get { return threadOption; }
            set { threadOption = value; }
        }

        public EventCallback EventMethod
        {
            get { return methodDelegate; }
            set { methodDelegate = value; }
        }

        #endregion Properties

        public void RaiseEvent(object sender, EventArgs e)
        {
            // Built fresh on each raise so no strong reference to the subscriber is held between
            // events.
            Delegate d = GetDelegateFromMethodInfo();
            if (d != null)
            {
                d.DynamicInvoke(new object[] { sender, e });
            }
        }

        private Delegate GetDelegateFromMethodInfo()
        {
            Object targetObject = this.objReference.Target;
            if (targetObject != null)
            {
                MethodInfo mi = (MethodInfo)MethodBase.GetMethodFromHandle(this.actualMethodInfoHandle, this.eventObjectHandle);
                return Delegate.CreateDelegate(this.delegateType, targetObject, mi);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Parameter must be only two, and will be an EventArgs for indicating special publishin...
        /// </summary>
        private bool IsSpecialPublisherCase(ParameterInfo[] parameters)
        {
            return (parameters.Length == 2 && typeof(System.EventArgs).IsAssignableFrom(parameters[1].ParameterType));
        }

        /// <summary>
        /// Resolves eventName method.
        /// </summary>
        private MethodInfo ReadMethodInfo(object target, string name, Type[] types)
        {
            if (types != null)
            {
                return target.GetType().GetMethod(name, types);
            }
            else
            {
                return target.GetType().GetMethod(name);
            }
        }

        /// <summary>
        /// Gets method parameter type.
        /// </summary>
        private static Type[] GetTypeArray(MethodInfo method)
        {
            ParameterInfo[] parameters = method.GetParameters();
            Type[] typeArray = new Type[parameters.Length];
            for (int index = 0; index < typeArray.Length; index++)
            {
                typeArray[index] = parameters[index].ParameterType;
            }

            return typeArray;
        }
    }
}
