/*
 * An exported view model behind the Slidie view. It holds two PacketTimeBucketPresenter instances,
 * an AxesGenerator, the list of presenters to draw and the render size. It also keeps flags for
 * the air-time warning, the air-time invalid text and a reset trigger, and a command for resetting
 * the range. Dispose releases its three event subscriptions: the filtered channel count, main
 * treepie change and clear-everything events.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using RalnoVan.Infrastructure.ViewModels;
using Filters.Services;
using RalnoVan.Infrastructure.Events;

using PacketModel.Services;

namespace SharedVisualizationModule.ViewModel
{
    [Export]
    public sealed partial class SlidieViewModel : NotificationObject, IDisposable
    {
        bool _airTimeInvalidTextVisibilityFlag;

        PacketTimeBucketPresenter _allBuckets;

        AxesGenerator _axesGenerator;

        bool _displayAirtimeWarning;

        readonly IEventAggregator _eventAggregator;

        PacketTimeBucketPresenter _filteredBuckets;

        SubscriptionToken _filteredChannelCountEventToken;

        SubscriptionToken _mainTreepieChangedEventToken;

        readonly PacketBucketsGenerator _packetBucketsGenerator;

        /// <summary>
        /// The list is typed as AbstractPresenter, so any presenter subclass can sit in it and be
        /// asked for GetBitmap or ClearBitmap in the same way.
        /// </summary>
        IList<AbstractPresenter> _presenters;

        SubscriptionToken _requestClearEverythingEventToken;

        bool _resetTrigger;

        Size _size;

        public bool ItsAirTimeInvalidTextVisibilityFlag { get; set; }

        public ICommand ItsResetSlidieRangeCommand { get; private set; }

        public bool ItsResetTrigger { get; set; }

        public Size ItsSize { get; set; }

        public IList<AbstractPresenter> ItsPresenters { get; set; }

        ICommand _resetSlidieRangeCommand;

        public void Dispose()
        {
            // Tokens stay null for subscriptions that were never made, and the null-conditional
            // calls skip them.
            _filteredChannelCountEventToken?.Dispose();
            _mainTreepieChangedEventToken?.Dispose();
            _requestClearEverythingEventToken?.Dispose();
        }
    }
}
