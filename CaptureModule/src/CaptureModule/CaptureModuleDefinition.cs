/*
 * Builds the capture module, which MEF composes through its importing constructor and which places
 * three capture views into named regions of the capture dashboard. The constructor only stores the
 * injected views, view model, navigator, event aggregator, region manager and settings accessor.
 * Initialize then registers the control, details and recent files views with the region manager.
 * Each registration uses a constant from CaptureDashboardRegionNames, so placement depends on
 * Initialize running after construction.
 */
using System;
using System.ComponentModel.Composition;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.Interfaces;
using RalnoVan.Infrastructure.Windows.Bootup;
using RalnoVan.Infrastructure.Windows.Services;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Infrastructure.Views;
using CaptureModule.ViewModels;
using CaptureModule.Views;

namespace CaptureModule
{
    [RalnoVanModule(typeof (CaptureModuleDefinition),
        Guid="6D91D51A-B04C-4527-9AF7-8CC31EFF7AF6")]
    public partial class CaptureModuleDefinition : IModule, IDisposable
    {
        private CaptureControlView captureControlView;
        private CaptureDashboardView captureDashboardView;
        private CaptureDashboardViewModel captureDashboardViewModel;
        private CaptureDetailsView captureDetailsView;
        private CrashRecoveryDashboardNavigator crashRecoveryNavigator;
        private readonly IEventAggregator eventAggregator;
        private RecentFilesView recentFilesView;
        private IRegionManager regionManager;
        private IAppSettingsAccessor appSettingsAccessor;

        /// <summary>
        /// MEF calls this constructor and supplies every parameter from its exports; if any import
        /// cannot be satisfied, composition of the module fails.
        /// </summary>
        [ImportingConstructor]
        public CaptureModuleDefinition(CaptureControlView captureControlView, CaptureDashboardView captureDashboardView,
                                       CaptureDashboardViewModel captureDashboardViewModel, CaptureDetailsView captureDetailsView,
                                       CrashRecoveryDashboardNavigator crashRecoveryNavigator, IEventAggregator eventAggregator,
                                       RecentFilesView recentFilesView, IRegionManager regionManager, IAppSettingsAccessor appSettingsAccessor)
        {
            // The injected instances are kept so that Initialize can hand these same objects to
            // the region manager later.
            this.captureControlView = captureControlView;
            this.captureDashboardView = captureDashboardView;
            this.captureDashboardViewModel = captureDashboardViewModel;
            this.captureDetailsView = captureDetailsView;
            this.crashRecoveryNavigator = crashRecoveryNavigator;
            this.eventAggregator = eventAggregator;
            this.recentFilesView = recentFilesView;
            this.regionManager = regionManager;
            this.appSettingsAccessor = appSettingsAccessor;
        }

        /// <summary>
        /// Puts the capture views into the regions of the capture dashboard.
        /// </summary>
        public void Initialize()
        {
            // Each lambda returns the stored field rather than creating a view, so whenever the
            // region manager invokes it, the region gets the injected instance; the string
            // constant must equal the region's name for the view to appear.
            regionManager.RegisterViewWithRegion(CaptureDashboardRegionNames.CaptureControlContentRegion, () => captureControlView);
            regionManager.RegisterViewWithRegion(CaptureDashboardRegionNames.CaptureDetailsContentRegion, () => captureDetailsView);
            regionManager.RegisterViewWithRegion(CaptureDashboardRegionNames.RecentFilesViewContentRegion, () => recentFilesView);
        }

        /// <summary>
        /// The module holds no subscription or cancellation source to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
