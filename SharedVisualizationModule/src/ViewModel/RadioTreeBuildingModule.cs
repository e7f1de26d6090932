/*
 * Holds an event aggregator, three event subscription tokens and breadcrumb view state for a
 * MEF-exported partial class. Dispose releases whichever tokens exist.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.ViewModels;

namespace SharedVisualizationModule.ViewModel
{
    [Export]
    partial class RadioTreeBuildingModule : NotificationObject, IDisposable
	{
	    readonly IEventAggregator _eventAggregator;
		SubscriptionToken _requestClearEverythingEventToken;
        SubscriptionToken _transferPreciousCompletedEventToken;
        SubscriptionToken _treeBuildCompletedEventToken;
		ICollectionView _breadcrumbNodesView;
		int _maxValidBreadcrumbLevel;

		/// <summary>
		/// The null-conditional calls let Dispose run even when some subscriptions were never made.
		/// </summary>
		public void Dispose()
		{
			_requestClearEverythingEventToken?.Dispose();
			_transferPreciousCompletedEventToken?.Dispose();
			_treeBuildCompletedEventToken?.Dispose();
		}
	}
}
