/*
 * Checks the event aggregator's delivery rules using one event type that carries an int. Every
 * subscriber of an event gets each publish in subscription order, and background subscribers run
 * off the publishing thread. Unsubscribing or disposing a token stops delivery. Only subscriptions
 * made with keepAlive true keep their target alive.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using RalnoVan.Infrastructure.Events;
using Xunit;

namespace Tests
{
    public class EventAggregatorTests
    {
        private class NumberEvent : BaseEvent<int>
        {
        }

        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own aggregator
        /// and no subscription leaks between tests.
        /// </summary>
        private readonly EventAggregator _aggregator = new EventAggregator();

        [Fact]
        public void PublishReachesEverySubscriberOfTheSameEvent()
        {
            var received = new List<string>();
            _aggregator.GetEvent<NumberEvent>().Subscribe(n => received.Add("first " + n), ThreadOption.PublisherThread, true);
            _aggregator.GetEvent<NumberEvent>().Subscribe(n => received.Add("second " + n), ThreadOption.PublisherThread, true);

            _aggregator.GetEvent<NumberEvent>().Publish(7);

            // The expected array is in subscription order, so this checks that delivery is ordered
            // as well as complete.
            Assert.Equal(new[] { "first 7", "second 7" }, received);
        }

        [Fact]
        public void BackgroundSubscriberRunsOnAnotherThread()
        {
            int publisherThread = Thread.CurrentThread.ManagedThreadId;
            // Seeded with the publisher's id so that the NotEqual assertion fails if the handler
            // never writes it.
            int subscriberThread = publisherThread;
            using (var delivered = new ManualResetEventSlim())
            {
                _aggregator.GetEvent<NumberEvent>().Subscribe(n =>
                {
                    subscriberThread = Thread.CurrentThread.ManagedThreadId;
                    delivered.Set();
                }, ThreadOption.BackgroundThread, true);

                _aggregator.GetEvent<NumberEvent>().Publish(1);

                // Publish may return before a background handler runs, so the test waits up to ten
                // seconds for the signal before comparing thread ids.
                Assert.True(delivered.Wait(TimeSpan.FromSeconds(10)));
                Assert.NotEqual(publisherThread, subscriberThread);
            }
        }

        [Fact]
        public void UnsubscribingOrDisposingTheTokenStopsDelivery()
        {
            var numberEvent = _aggregator.GetEvent<NumberEvent>();
            var received = new List<int>();
            SubscriptionToken unsubscribed = numberEvent.Subscribe(n => received.Add(n), ThreadOption.PublisherThread, true);
            SubscriptionToken disposed = numberEvent.Subscribe(n => received.Add(-n), ThreadOption.PublisherThread, true);
            // This third subscription is the only one still active at publish time, so publishing
            // 2 yields just 20.
            numberEvent.Subscribe(n => received.Add(n * 10), ThreadOption.PublisherThread, true);

            numberEvent.Unsubscribe(unsubscribed);
            disposed.Dispose();
            numberEvent.Publish(2);

            Assert.Equal(new[] { 20 }, received);
        }

        private class Subscriber
        {
            public readonly List<int> Received = new List<int>();

            public void OnNumber(int n)
            {
                Received.Add(n);
            }
        }

        /// <summary>
        /// NoInlining keeps the subscriber local inside this frame, so no slot in the calling test
        /// roots the object after this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WeakReference SubscribeUnreferenced(bool keepAlive)
        {
            var subscriber = new Subscriber();
            _aggregator.GetEvent<NumberEvent>().Subscribe(subscriber.OnNumber, ThreadOption.PublisherThread, keepAlive);
            return new WeakReference(subscriber);
        }

        [Fact]
        public void OnlyAKeptAliveSubscriberOutlivesItsLastReference()
        {
            WeakReference kept = SubscribeUnreferenced(true);
            WeakReference dropped = SubscribeUnreferenced(false);

            // Collecting, running finalizers and collecting again clears objects that are only
            // freed after finalization before the checks run.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            // Publishing 3 after collection shows the kept subscriber still receives events.
            _aggregator.GetEvent<NumberEvent>().Publish(3);

            Assert.True(kept.IsAlive);
            Assert.Equal(new[] { 3 }, ((Subscriber)kept.Target).Received);
            // With keepAlive false, the subscription alone does not stop its target from being
            // collected.
            Assert.False(dropped.IsAlive);
        }
    }
}
