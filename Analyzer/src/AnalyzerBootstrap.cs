/*
 * Exported through MEF so it can be imported; holds a channel analyzer and a logger.
 */
using RalnoVan.Leanalytics.Interfaces;
using RalnoVan.WiFi;
using System.ComponentModel.Composition;

[Export]
internal class AnalyzerBootstrap
{
  private readonly ChannelAnalyzer _channelAnalyzer;
  private readonly ILeanalyticsLogger _logger;
}
