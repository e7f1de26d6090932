/*
 * Holds the state behind the main treepie view: selected and highlighted arcs, radius, the
 * selected treepie type, visibility, home and torch flags, a switch command and a list of treepie
 * view models. It is exported to MEF as a sealed NotificationObject and keeps an event aggregator,
 * a logger, a packet collection container, a group type synchronizer and a set of event
 * subscription tokens. Dispose disposes each of those tokens, then cancels and disposes the
 * arc-list generation token source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Filters.Services;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.ViewModels;
using RalnoVan.Leanalytics.Interfaces;
using PacketModel;

namespace SharedVisualizationModule.ViewModel
{
    [Export]
    public sealed partial class TreepieViewModel : NotificationObject, IDisposable
    {
        private const int FIRST = 0;
        private const int SECOND = 1;
        private const int THIRD = 2;
        private const int FOURTH = 3;
        private bool _arcVisibilityFlag;
        private bool _atHomeFlag;
        private bool _clearOldTreepiesInViewFlag;
        private CancellationTokenSource _generateArcListCancelToken;
        private bool _displayAirtimeWarning;
        private SelectedGroupTypeSynchronizer _groupTypeSynchronizer;
        private readonly IEventAggregator _eventAggregator;
        private SubscriptionToken _filteredChannelCountEventToken;
        private Arc _highlightedArc;
        private readonly ILeanalyticsLogger _leanalyticsLogger;
        private SubscriptionToken _mainTreepieChangedEventToken;
        private SubscriptionToken _networkGroupTypeSelectedEventToken;
        private readonly string[] _nodeTypes;
        private readonly PacketCollectionContainer _packetCollectionContainer;
        private SubscriptionToken _requestClearEverythingEventToken;
        private SubscriptionToken _requestTransferPreciousEventToken;
        private SubscriptionToken _rootNodeSortedEventToken;
        private Arc _selectedArc;
        private TreepieTypeEnum _itsSelectedTreepie;
        private bool _splashTextVisibilityFlag;
        private SubscriptionToken _transferPreciousCompletedEventToken;
        private bool _itsTorchTransferedFlag;
        private SubscriptionToken _transferTorchCompletedEventToken;
        private SubscriptionToken _treeBuildCompletedEventToken;
        private Dictionary<TreepieTypeEnum, int> _treepiePositions;
        private ICommand _switchCommand;
        private double _treepieRadius;
        private List<TreepieBaseViewModel> _treepies;
        private bool _visualizeTreepieFlag;

        public bool ItsArcVisibilityFlag { get; set; }

        public bool ItsAtHomeFlag { get; set; }

        public bool ItsClearOldTreepiesInViewFlag { get; set; }

        public Arc ItsHighlightedArc { get; set; }

        public Arc ItsSelectedArc { get; set; }

        public TreepieTypeEnum ItsSelectedTreepie { get; set; }

        public bool ItsSplashTextVisibilityFlag { get; set; }

        public ICommand ItsSwitchCommand { get; private set; }

        public bool ItsTorchTransferedFlag { get; set; }

        public double ItsTreepieRadius { get; set; }

        /// <summary>
        /// The private setter means outside code can change the list's contents but cannot replace
        /// the list itself.
        /// </summary>
        public List<TreepieBaseViewModel> ItsTreepies { get; private set; }

        public bool ItsVisualizeTreepieFlag { get; set; }

        public void Dispose()
        {
            // Null-conditional disposal covers subscriptions that were never made.
            _filteredChannelCountEventToken?.Dispose();
            _mainTreepieChangedEventToken?.Dispose();
            _networkGroupTypeSelectedEventToken?.Dispose();
            _requestClearEverythingEventToken?.Dispose();
            _requestTransferPreciousEventToken?.Dispose();
            _rootNodeSortedEventToken?.Dispose();
            _transferPreciousCompletedEventToken?.Dispose();
            _transferTorchCompletedEventToken?.Dispose();
            _treeBuildCompletedEventToken?.Dispose();
            // Cancel comes before Dispose so work holding the token observes cancellation;
            // cancelling after disposing would throw ObjectDisposedException, which fixes this
            // order.
            _generateArcListCancelToken?.Cancel();
            _generateArcListCancelToken?.Dispose();
        }
    }
}
