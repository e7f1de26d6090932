/*
 * Holds the region name strings under which CaptureModuleDefinition registers its control, details
 * and recent files views.
 */
namespace CaptureModule.Views
{
    public class CaptureDashboardRegionNames
    {
        public const string CaptureControlContentRegion = "CaptureControlContentRegion";
        public const string CaptureDetailsContentRegion = "CaptureDetailsContentRegion";
        public const string RecentFilesViewContentRegion = "RecentFilesViewContentRegion";
    }
}
