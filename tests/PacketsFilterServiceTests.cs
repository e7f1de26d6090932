/*
 * Checks that publishing a group type change on the aggregator given to PacketsFilterService puts
 * the service in a state where Dispose no longer throws NullReferenceException.
 */
using System;
using System.Threading;
using Filters.Services;
using RalnoVan.Infrastructure.Events;
using RalnoVan.WiFi.Enums;
using Xunit;

namespace Tests
{
    public class PacketsFilterServiceTests
    {
        /// <summary>
        /// A NullReferenceException means the cache is not ready yet and the check is retried. Any
        /// other exception escapes and fails the test.
        /// </summary>
        private static bool DisposesCleanly(PacketsFilterService service)
        {
            try
            {
                service.Dispose();
                return true;
            }
            catch (NullReferenceException)
            {
                return false;
            }
        }

        [Fact]
        public void GroupTypeChangeOnTheAggregatorRebuildsTheFilterCache()
        {
            var aggregator = new EventAggregator();
            var service = new PacketsFilterService(null, aggregator);

            aggregator.GetEvent<ApplicationEvents.SelectedGroupTypeChanged>().Publish(GroupType.Radio);

            // The change may be handled on another thread, so SpinUntil retries disposal for up to
            // ten seconds.
            Assert.True(SpinWait.SpinUntil(() => DisposesCleanly(service), TimeSpan.FromSeconds(10)));
        }
    }
}
