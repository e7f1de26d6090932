/*
 * Wires the packets dashboard into a Prism application: MEF fills the imported views and services,
 * then Initialize registers six view factories with the dashboard's regions. Three regions get
 * views owned by this module and three get shared views from the distributor. Dispose only sets a
 * flag. An enum lists the packet descriptor values as implicitly numbered members.
 */
using System;

#pragma warning disable 1591

namespace PacketsModule
{
	[Microsoft.Practices.Prism.Modularity.ModuleDependency("ReportBuilderModuleDefinition")]
	[RalnoVan.Infrastructure.Windows.Bootup.RalnoVanModule(typeof(PacketsModuleDefinition), Guid = "AD24F69E-79CD-4DFE-B8CF-8836D42480C8")]
	public partial class PacketsModuleDefinition : Microsoft.Practices.Prism.Modularity.IModule, IDisposable
	{
		/// <summary>
		/// MEF assigns these imported fields during composition, which must finish before
		/// Initialize runs, since Initialize dereferences regionManager at once.
		/// </summary>
		[System.ComponentModel.Composition.Import]
		private PacketsModule.Views.PacketsDashboardView packetDashboardView;

		[System.ComponentModel.Composition.Import]
		private Microsoft.Practices.Prism.Regions.IRegionManager regionManager;

		[System.ComponentModel.Composition.Import]
		private PacketsModule.Views.MiniTreepieView miniTreepieView;

		[System.ComponentModel.Composition.Import]
		private SharedVisualizationModule.SharedViewsDistributor viewsDistributor;

		[System.ComponentModel.Composition.Import]
		private RalnoVan.ReportBuilder.Models.IReportBuilderService reportBuilderService;

		[System.ComponentModel.Composition.Import]
		private PacketsModule.Views.PacketDataTableView packetDataTableView;

		[System.ComponentModel.Composition.Import]
		private PacketsModule.ViewModels.PacketDataTableViewModel packetDataTableViewModel;

		[System.ComponentModel.Composition.Import]
		private SharedVisualizationModule.ViewModel.ParentActiveSelectionViewModel parentActiveSelectionViewModel;

		[System.ComponentModel.Composition.Import]
		private RalnoVan.Infrastructure.Windows.Services.CrashRecoveryDashboardNavigator crashRecoveryDashboardNavigator;

		[System.ComponentModel.Composition.Import]
		private PacketsModule.ViewModels.PacketsDashboardTabsNavigator packetDashboardTabsNavigator;

		[System.ComponentModel.Composition.Import]
		private RalnoVan.Infrastructure.Interfaces.IAppSettingsAccessor appSettingsAccessor;

		private bool disposed;

		/// <summary>
		/// Puts the packets views, and the shared views, into the regions of the packets dashboard.
		/// </summary>
		public void Initialize()
		{
			// Each registration passes a delegate, not a view, so Prism calls it when the region
			// is created and reads the field at that time.
			regionManager.RegisterViewWithRegion(PacketsModule.Views.PacketsDashboardRegionNames.PacketsFiltersViewRegion, () => viewsDistributor.ItsFiltersView);
			regionManager.RegisterViewWithRegion(PacketsModule.Views.PacketsDashboardRegionNames.PacketsMiniTreepieRegion, () => miniTreepieView);
			regionManager.RegisterViewWithRegion(PacketsModule.Views.PacketsDashboardRegionNames.PacketsProgressViewRegion, () => viewsDistributor.ItsProgressView);
			// The ring info region receives the shared active selection view rather than a view of
			// its own.
			regionManager.RegisterViewWithRegion(PacketsModule.Views.PacketsDashboardRegionNames.PacketsRingInfoRegion, () => viewsDistributor.ItsActiveSelectionView);
			regionManager.RegisterViewWithRegion(PacketsModule.Views.PacketsDashboardRegionNames.PacketsSlidieComboRegion, () => viewsDistributor.ItsSlidieComboView);
			// The table region gets the module's own data table view, like the mini treepie region
			// above.
			regionManager.RegisterViewWithRegion(PacketsModule.Views.PacketsDashboardRegionNames.PacketsTableRegion, () => packetDataTableView);
		}

		public void Dispose()
		{
			// Only records disposal; the views stay registered with their regions.
			disposed = true;
		}
	}
}

namespace PacketsModule.ViewModels
{
	/// <summary>
	/// Members have implicit values from 0, so RowNumber is 0, Channel 15 and SubframeTypeColor 22,
	/// and inserting a member shifts every later value.
	/// </summary>
	public enum PacketDescriptorValueEnum
	{
		RowNumber,
		TimeDelta,
		TimeStamp,
		Ssid,
		Client,
		Bssid,
		SourceAddress,
		DestinationAddress,
		BssidToClient,
		BssidToClientInverted,
		Rssi,
		Retry,
		RetryInverted,
		SubframeType,
		DataRate,
		Channel,
		PacketBytes,
		BssidVendor,
		ClientVendor,
		Invalid,
		InvalidInverted,
		DataRateColor,
		SubframeTypeColor
	}
}
