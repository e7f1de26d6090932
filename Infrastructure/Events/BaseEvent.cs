/*
 * A publish/subscribe event: Subscribe adds a Subscription to a locked list and returns a token
 * whose Dispose calls back into Unsubscribe with itself. Publish first drops subscriptions whose
 * weakly held subscriber has been collected, then copies the list under the lock and calls each
 * action outside it, either inline or through Task.Run. A weak subscription keeps only a
 * WeakReference to the delegate's target plus its MethodInfo, and rebuilds the delegate on every
 * publish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace RalnoVan.Infrastructure.Events
{
    /// <summary>
    /// Where a subscriber is called: on the publishing thread, or on a pool thread.
    /// </summary>
    public enum ThreadOption
    {
        /// <summary>
        /// The subscriber runs synchronously inside Publish, before Publish moves to the next
        /// subscriber.
        /// </summary>
        PublisherThread,
        /// <summary>
        /// The subscriber is queued with Task.Run; Publish does not wait for it, and background
        /// subscribers may run in any order.
        /// </summary>
        BackgroundThread
    }

    /// <summary>
    /// Returned by Subscribe; disposing it unsubscribes.
    /// </summary>
    public class SubscriptionToken : IDisposable
    {
        /// <summary>
        /// Points at the owning event's Unsubscribe, so the token can remove itself without knowing
        /// the event's type.
        /// </summary>
        private readonly Action<SubscriptionToken> _unsubscribe;

        internal SubscriptionToken(Action<SubscriptionToken> unsubscribe)
        {
            _unsubscribe = unsubscribe;
        }

        /// <summary>
        /// A second Dispose calls Unsubscribe again; RemoveAll then finds no match and removes
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            _unsubscribe(this);
        }
    }

    /// <summary>
    /// An event carrying a payload of type T to its subscribers.
    /// </summary>
    public class BaseEvent<T>
    {
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        /// <summary>
        /// With keepSubscriberReferenceAlive false the subscriber is held weakly: once it is
        /// collected, it is no longer called.
        /// </summary>
        public SubscriptionToken Subscribe(Action<T> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            // A null Target means a static method, which has no instance to hold weakly, so it is
            // kept strongly; a WeakReference to null would never be alive and Publish would prune
            // it at once.
            var subscription = new Subscription(action, threadOption, keepSubscriberReferenceAlive || action.Target == null);
            lock (_subscriptions)
            {
                _subscriptions.Add(subscription);
            }
            // The token is stored on the subscription so that Unsubscribe can find it by
            // reference.
            return subscription.Token = new SubscriptionToken(Unsubscribe);
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscriptions)
            {
                // Tokens match by reference; a token from another event removes nothing.
                _subscriptions.RemoveAll(s => s.Token == token);
            }
        }

        public void Publish(T payload)
        {
            List<Subscription> live;
            lock (_subscriptions)
            {
                // Collected subscribers are only pruned here, so they stay in the list until the
                // next Publish.
                _subscriptions.RemoveAll(s => !s.IsAlive);
                // The copy lets handlers subscribe or unsubscribe while delivery runs, and keeps
                // the lock from being held while they run.
                live = _subscriptions.ToList();
            }
            foreach (var subscription in live)
            {
                var action = subscription.GetAction();
                // The target can still be collected between the prune above and this call.
                if (action == null)
                {
                    continue;
                }
                if (subscription.ThreadOption == ThreadOption.BackgroundThread)
                {
                    Task.Run(() => action(payload));
                }
                else
                {
                    // An exception here leaves Publish, and the subscribers after this one are not
                    // called.
                    action(payload);
                }
            }
        }

        /// <summary>
        /// Holds either the strong delegate or the target and method pair, never both.
        /// </summary>
        private sealed class Subscription
        {
            private readonly Action<T> _strongAction;
            private readonly WeakReference _target;
            private readonly MethodInfo _method;

            internal Subscription(Action<T> action, ThreadOption threadOption, bool keepAlive)
            {
                ThreadOption = threadOption;
                if (keepAlive)
                {
                    _strongAction = action;
                }
                else
                {
                    // Storing the delegate itself would keep its target reachable, because a
                    // delegate references its target.
                    _target = new WeakReference(action.Target);
                    _method = action.Method;
                }
            }

            internal ThreadOption ThreadOption { get; private set; }

            internal SubscriptionToken Token { get; set; }

            /// <summary>
            /// False once a weakly held subscriber has been collected.
            /// </summary>
            internal bool IsAlive
            {
                // For a strong subscription _target is null, so the check on _strongAction must
                // come first.
                get { return _strongAction != null || _target.IsAlive; }
            }

            internal Action<T> GetAction()
            {
                if (_strongAction != null)
                {
                    return _strongAction;
                }
                object target = _target.Target;
                // Binds the stored method to the live target again, e.g. a view model handler is
                // rebuilt on each publish while that view model is still reachable.
                return target == null ? null : (Action<T>)Delegate.CreateDelegate(typeof(Action<T>), target, _method);
            }
        }
    }
}
