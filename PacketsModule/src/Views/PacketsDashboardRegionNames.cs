/*
 * Names the dashboard's display regions as string constants, each equal to its own field name, so
 * code that registers a view and code that places it share one spelling.
 */
namespace PacketsModule.Views
{
  public class PacketsDashboardRegionNames
  {
    public const string PacketsFiltersViewRegion = "PacketsFiltersViewRegion";
    public const string PacketsMiniTreepieRegion = "PacketsMiniTreepieRegion";
    public const string PacketsProgressViewRegion = "PacketsProgressViewRegion";
    public const string PacketsRingInfoRegion = "PacketsRingInfoRegion";
    public const string PacketsSlidieComboRegion = "PacketsSlidieComboRegion";
    public const string PacketsSplitterRegion = "PacketsSplitterRegion";
    public const string PacketsTableRegion = "PacketsTableRegion";
    public const string PacketsTreepieSelectorRegion = "PacketsTreepieSelectorRegion";
  }
}
