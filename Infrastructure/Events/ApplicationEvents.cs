using RalnoVan.WiFi.Enums;

namespace RalnoVan.Infrastructure.Events
{
    /// <summary>
    /// Events shared by every part of the program.
    /// </summary>
    public static class ApplicationEvents
    {
        /// <summary>
        /// Published when the user switches the tree between its ESSID and radio groupings.
        /// </summary>
        public class SelectedGroupTypeChanged : BaseEvent<GroupType>
        {
        }
    }
}
