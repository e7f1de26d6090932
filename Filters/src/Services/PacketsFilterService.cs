/*
 * Holds filter expressions over packet descriptors for export as a composable part, cached by
 * filter mode and then by a string key. The constructor subscribes to group-type changes on a
 * background thread and takes the shared packet collection from a single shared instance. Each
 * group-type change replaces the cache with an empty one, so later lookups rebuild their filters.
 * Dispose removes the subscription and drops the cache.
 */
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.Presentation.Logging;
using RalnoVan.WiFi;
using RalnoVan.WiFi.Enums;
using PacketModel;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace Filters.Services
{
    [Export]
    public partial class PacketsFilterService : IDisposable
    {
        #region Fields

        private const ulong FilterHashSeed = 1234605616436508552UL;

        /// <summary>
        /// Outer key of _filterCache: each mode gets its own inner map of built expressions.
        /// </summary>
        private enum FilterMode
        {
            All,
            AllNonTrivial,
            AllNonTrivialButStationless,
            AllNonTrivialNonBeacons,
            AllNonTrivialNonBeaconsButStationless,
            ApSelected,
            ClientSelected,
            ChannelSelected,
            ExactChannelSelected,
            GraphCategorySelected,
            Custom
        }

        private readonly IEventAggregator _eventAggregator;
        private readonly PacketCollectionContainer _packetCollectionContainer;
        /// <summary>
        /// Two-level cache from mode, then a string key, to a built expression; it is swapped for a
        /// new map on group-type changes and set to null by Dispose.
        /// </summary>
        private Dictionary<FilterMode, Dictionary<string, FilterProps.BinaryFilterExpression<ParserLibInterface.IPacketDescriptor>>> _filterCache;
        private int _overallSessionId;
        /// <summary>
        /// Kept so Dispose can remove exactly this subscription.
        /// </summary>
        private SubscriptionToken _typeChangedSubscriptionToken;
        private readonly SelectedGroupTypeSynchronizer _selectedGroupTypeSynchronizer;
        private string savedFilterString;
        private FilterProps.BinaryFilterExpression<ParserLibInterface.IPacketDescriptor> customFilterExpression;

        #endregion Fields

        public PacketsFilterService(IPresentationLogger logEngine, IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            _overallSessionId = 0;
            savedFilterString = "";
            customFilterExpression = null;
            _selectedGroupTypeSynchronizer = new SelectedGroupTypeSynchronizer();

            // The true argument keeps a strong reference to the handler, so the subscription stays
            // alive until Dispose removes it.
            _typeChangedSubscriptionToken = _eventAggregator.GetEvent<ApplicationEvents.SelectedGroupTypeChanged>().Subscribe(ForceFilterRebuild,
                                                                                                                             ThreadOption.BackgroundThread,
                                                                                                                             true);

            _packetCollectionContainer = PacketCollectionContainer.GetInstance();
        }
        public void Dispose()
        {
            if(_typeChangedSubscriptionToken != null)
                _eventAggregator.GetEvent<ApplicationEvents.SelectedGroupTypeChanged>().Unsubscribe(_typeChangedSubscriptionToken);

            _filterCache.Clear();
            _filterCache = null;
        }

        /// <summary>
        /// Drops the cached filters, so they are built again for the new group type.
        /// </summary>
        private void ForceFilterRebuild(GroupType groupType)
        {
            // A new dictionary is assigned instead of clearing the old one, so code still holding
            // the old reference is not emptied mid-use.
            _filterCache = new Dictionary<FilterMode, Dictionary<string, FilterProps.BinaryFilterExpression<ParserLibInterface.IPacketDescriptor>>>();
        }
    }
}
