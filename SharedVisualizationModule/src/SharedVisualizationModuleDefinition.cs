/*
 * Registers a Prism module that loads only after the packet model, filters and report builder
 * module definitions. Its behavior comes from two MEF field imports, a report builder service and
 * a SlidieComboView, which the container fills when it composes the module; Initialize and Dispose
 * themselves do nothing.
 */
using RalnoVan.Shared.CoreWiFi;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using SharedVisualizationModule;
using System;
using System.ComponentModel.Composition;
using RalnoVan.Infrastructure.Windows.Bootup;
using SharedVisualizationModule.View;
using RalnoVan.ReportBuilder.Models;

namespace SharedVisualizationModule
{
    [RalnoVanModule(typeof(SharedVisualizationModuleDefinition), Guid = "B9680801-B2F4-4F83-B6BF-E7A68DA8DE0A")]
    [ModuleDependency("PacketModelModuleDefinition")]
    [ModuleDependency("FiltersModuleDefinition")]
    [ModuleDependency("ReportBuilderModuleDefinition")]
    public partial class SharedVisualizationModuleDefinition : IModule, IDisposable
    {
        /// <summary>
        /// MEF sets this private field by reflection during composition, so it needs no constructor
        /// or setter.
        /// </summary>
        [Import]
        private IReportBuilderService _reportBuilderService;


        /// <summary>
        /// Importing the view makes the container create or share a SlidieComboView instance.
        /// </summary>
        [Import]
        private SlidieComboView _slidieComboView;

        /// <summary>
        /// The imports above do this module's work.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// The module holds no subscription or cancellation source to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
