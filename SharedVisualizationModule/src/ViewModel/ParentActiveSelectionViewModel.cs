/*
 * An exported view model for the active selection panel. It holds the selected node's view model
 * and a report name, the latter for its role as a report delegate. It also keeps subscription
 * tokens for the tree-build-completed, clear-everything and precious-transfer events, which
 * Dispose releases.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using Infrastructure.Services;
using RalnoVan.Infrastructure.ViewModels;
using RalnoVan.Infrastructure.Events;
using RalnoVan.ReportBuilder.Models;
using RalnoVan.Shared.CoreWiFi;
using Filters.Services;
using PacketModel;
using PacketModel.Services;
using RalnoVan.WiFi.Enums;

namespace SharedVisualizationModule.ViewModel
{
    [Export]
    public partial class ParentActiveSelectionViewModel : NotificationObject, IReportDelegate, IDisposable
    {
        public string ItsReportName { get; }

        public SelectedNodeViewModel ItsSelectedNodeViewModel { get; set; }

        private readonly IEventAggregator _eventAggregator;
        private SubscriptionToken _initialTreeBuildCompletedEventToken;

        private SubscriptionToken _requestClearEverythingEventToken;
        private SelectedNodeViewModel _selectedNodeViewModel;
        private SubscriptionToken _transferPreciousCompletedEventToken;

        private readonly WiFiAccessPointContainer _wiFiAccessPointContainer;

        private readonly SelectedGroupTypeSynchronizer _groupTypeSynchronizer;

        public void Dispose()
        {
            // A token is null when its subscription was never made. The null-conditional calls
            // skip such tokens instead of throwing.
            _initialTreeBuildCompletedEventToken?.Dispose();
            _requestClearEverythingEventToken?.Dispose();
            _transferPreciousCompletedEventToken?.Dispose();
        }
    }
}
