/*
 * Backs a selector with three nullable checked flags, each paired with a command, for bytes,
 * packets and time, plus a flag that enables or disables the selectors. It is exported to MEF and
 * holds an event aggregator and subscription tokens for main-treepie-changed,
 * packet-processing-completed and tree-build-completed events. Dispose releases those
 * subscriptions.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.ViewModels;
using SharedVisualizationModule.Properties;
using SharedVisualizationModule.View;

namespace SharedVisualizationModule.ViewModel
{
    [Export]
    public partial class TreepieSelectorViewModel : NotificationObject, IDisposable
    {
        private bool? _bytesCheckedFlag;
        private readonly IEventAggregator _eventAggregator;
        private SubscriptionToken _mainTreepieChangedEventToken;
        private SubscriptionToken _packetProcessingCompletedEventToken;
        private bool? _packetsCheckedFlag;
        private bool _selectorsEnabledFlag;
        private bool? _timeCheckedFlag;
        private SubscriptionToken _treeBuildCompletedEventToken;
        private ICommand _bytesCheckedHandler;
        private ICommand _packetsCheckedHandler;
        private ICommand _timeCheckedHandler;

        public bool? ItsBytesCheckedFlag { get; set; }

        public ICommand ItsBytesCheckedHandler { get; set; }

        public bool? ItsPacketsCheckedFlag { get; set; }

        public ICommand ItsPacketsCheckedHandler { get; set; }

        public bool ItsSelectorsEnabledFlag { get; set; }

        public bool? ItsTimeCheckedFlag { get; set; }

        public ICommand ItsTimeCheckedHandler { get; set; }

        public void Dispose()
        {
            // The ?. calls let Dispose run even when a subscription was never made, because each
            // token field stays null until it is assigned.
            _mainTreepieChangedEventToken?.Dispose();
            _packetProcessingCompletedEventToken?.Dispose();
            _treeBuildCompletedEventToken?.Dispose();
        }
    }
}
