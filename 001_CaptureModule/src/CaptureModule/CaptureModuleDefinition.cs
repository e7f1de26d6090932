using System;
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
        /// <summary>
        /// Fields other than eventAggregator are not readonly, so they can be assigned after
        /// construction.
        /// </summary>
        private CaptureControlView captureControlView;
        private CaptureDashboardView captureDashboardView;
        private CaptureDashboardViewModel captureDashboardViewModel;
        private CaptureDetailsView captureDetailsView;
        private CrashRecoveryDashboardNavigator crashRecoveryNavigator;
        /// <summary>
        /// Readonly, so it can only be assigned during construction and the same aggregator stays
        /// in use for the module's lifetime.
        /// </summary>
        private readonly IEventAggregator eventAggregator;
        private RecentFilesView recentFilesView;
        /// <summary>
        /// Not readonly, so it can be reassigned after construction.
        /// </summary>
        private IRegionManager regionManager;
        private IAppSettingsAccessor appSettingsAccessor;
    }
}
