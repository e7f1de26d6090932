/*
 * Builds the WPF application: it adds two tooltip strings as resources, then builds a MEF
 * container over the assemblies of the listed types. It puts one shared event aggregator and one
 * region manager into the container, and initializes every IModule after the modules it depends
 * on. Each IWorkflowTabView then becomes a tab, ordered by its sort hint, before the window runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Infrastructure.Services;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using RalnoVan.Infrastructure.Events;

namespace Shell
{
    /// <summary>
    /// The start: composes the parts with MEF, initializes their modules and shows their tabs.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var application = new Application();
            application.Resources["Tooltip_FilterTextBoxValidEntry"] = "Valid filter entry";
            application.Resources["Tooltip_FilterTextBoxUnsupportedColumn"] = "This column cannot be filtered on";

            // The types are only used to reach their assemblies; each assembly is catalogued
            // whole.
            var parts = new[]
            {
                typeof(CaptureModule.CaptureModuleDefinition), typeof(Filters.Models.FiltersView),
                typeof(RalnoVan.Analyzer.AnalyzerModuleDefinition), typeof(PacketModel.NodeTree),
                typeof(PacketsModule.PacketsModuleDefinition), typeof(SharedVisualizationModule.SharedViewsDistributor),
                typeof(EventAggregator), typeof(RalnoVan.Leanalytics.LeanalyticsLogger)
            };
            var container = new CompositionContainer(new AggregateCatalog(parts.Select(t => new AssemblyCatalog(t.Assembly))));
            // Registered as ready instances, so every importer of these interfaces gets the same
            // object.
            container.ComposeExportedValue<IEventAggregator>(new EventAggregator());
            container.ComposeExportedValue<IRegionManager>(new RegionManager());

            // Keyed by class name, which is what ModuleDependencyAttribute names; two modules with
            // the same class name make ToDictionary throw.
            Dictionary<string, IModule> modules = container.GetExportedValues<IModule>().ToDictionary(m => m.GetType().Name);
            var initialized = new HashSet<string>();
            // The order of this loop does not matter: a module already initialized as a dependency
            // is skipped when the loop reaches it.
            foreach (IModule module in modules.Values)
            {
                Initialize(module, modules, initialized);
            }

            var tabs = new TabControl();
            // Views without a hint sort as the empty string and come first; "03" sorts after "01"
            // and before "10".
            foreach (IWorkflowTabView view in container.GetExportedValues<IWorkflowTabView>().OrderBy(SortHint, StringComparer.Ordinal))
            {
                tabs.Items.Add(new TabItem { Header = view.ItsTitle, Content = view });
            }
            application.Run(new Window { Title = "WiFi packet analyzer", Content = tabs });
        }

        /// <summary>
        /// Initializes the modules a module depends on first; a named module that is not present
        /// is skipped.
        /// </summary>
        internal static void Initialize(IModule module, Dictionary<string, IModule> modules, HashSet<string> initialized)
        {
            // The name is marked before the dependencies are visited, which also ends cycles: if A
            // needs B and B needs A, the call on A from within B returns at once, so B initializes
            // before A.
            if (!initialized.Add(module.GetType().Name))
            {
                return;
            }
            foreach (ModuleDependencyAttribute dependency in module.GetType().GetCustomAttributes<ModuleDependencyAttribute>())
            {
                IModule required;
                // A dependency whose name is not among the composed modules is passed over
                // silently.
                if (modules.TryGetValue(dependency.ModuleName, out required))
                {
                    Initialize(required, modules, initialized);
                }
            }
            module.Initialize();
        }

        private static string SortHint(IWorkflowTabView view)
        {
            ViewSortHintAttribute hint = view.GetType().GetCustomAttribute<ViewSortHintAttribute>();
            return hint == null ? string.Empty : hint.Hint;
        }
    }
}
