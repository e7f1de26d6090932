/*
 * Declares a MEF-exported tree holder. The container injects the alias lookup, access-point
 * container and progress services into private fields. The class also holds event subscription
 * tokens, three root-node references and a cancellation source. Dispose releases the three tokens,
 * then cancels and disposes the source. Each step is null-checked, so Dispose works even if none
 * of these was assigned.
 */
using System;
using System.ComponentModel.Composition;
using System.Threading;
using RalnoVan.Infrastructure.Events;
using RalnoVan.WiFi.Services;
using PacketModel.Services;
using ParserLibInterface;

namespace PacketModel
{
    [Export]
    public partial class NodeTree : IDisposable, IPartImportsSatisfiedNotification
    {
        #region Imported values

        /// <summary>
        /// Static, so the count is shared by every NodeTree instance rather than kept per tree.
        /// </summary>
        private static int _buildCount;

        #endregion

        #region Implementation

        #region Build Tree

        private SubscriptionToken _packetsSubscriptionToken;
        [Import]
        private ApAliasLookup _apAliasLookup;
        private SubscriptionToken _clearSubscriptionToken;
        [Import]
        private WiFiAccessPointContainer _accessPointContainer;
        [Import]
        private Infrastructure.ViewModels.ProcessingProgressNotifier _processingProgressNotifier;
        [Import]
        private Infrastructure.ViewModels.ProgressNotificationViewModel _progressNotificationViewModel;
        private Node _rootNode;
        private Node _lastRootNode;
        private Node _pendingRootNode;
        private SubscriptionToken _aliasSubscriptionToken;
        private readonly IEventAggregator _eventAggregator;
        private PacketFriendlyNameLookup _friendlyNameLookup;
        private readonly string _name;
        private readonly object _lock;
        private CancellationTokenSource _cancellationTokenSource;

        #endregion
        #endregion

        public void OnImportsSatisfied()
        {
        }

        public void Dispose()
        {
            _packetsSubscriptionToken?.Dispose();
            _clearSubscriptionToken?.Dispose();
            _aliasSubscriptionToken?.Dispose();
            // Cancel comes before Dispose so work holding the token observes cancellation before
            // the source is released.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
        }
    }
}
