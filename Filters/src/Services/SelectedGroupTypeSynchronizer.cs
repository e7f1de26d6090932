namespace Filters.Services
{
    /// <summary>
    /// Keeps the selected group type in step between the views that show it.
    /// </summary>
    public class SelectedGroupTypeSynchronizer
    {
    }
}
