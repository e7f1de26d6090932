/*
 * Declares a Prism module that depends on PacketModelModuleDefinition and carries a fixed GUID;
 * its Initialize body is empty.
 */
using RalnoVan.Infrastructure.Windows.Bootup;
using RalnoVan.Leanalytics.Interfaces;
using Microsoft.Practices.Prism.Modularity;
using System.ComponentModel.Composition;

namespace RalnoVan.Analyzer
{
  [ModuleDependency("PacketModelModuleDefinition")]
  [RalnoVanModule(typeof (AnalyzerModuleDefinition), Guid = "A05CE0D6-7218-4CDF-AB65-0BA7DC02C180")]
  public class AnalyzerModuleDefinition : IModule
  {
    /// <summary>
    /// Set by MEF composition rather than by code in this class.
    /// </summary>
    [Import]
    private AnalyzerBootstrap Analyzer;

    /// <summary>
    /// The import above does this module's work.
    /// </summary>
    public void Initialize()
    {
    }
  }
}
