using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Modularity;

namespace RalnoVan.Infrastructure.Windows.Bootup
{
    /// <summary>
    /// Exports the decorated class as a module for the shell to initialize.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RalnoVanModuleAttribute : ExportAttribute
    {
        public RalnoVanModuleAttribute(Type moduleType)
            : base(typeof(IModule))
        {
        }

        public string Guid { get; set; }
    }
}

namespace RalnoVan.Infrastructure.Windows.Interfaces
{
    /// <summary>
    /// A view model behind a dashboard tab.
    /// </summary>
    public interface IDashboardView
    {
        bool ItsCanBecomeActiveFlag { get; set; }

        string ItsTabTag { get; set; }

        string ItsTitle { get; }
    }
}

namespace RalnoVan.Infrastructure.Windows.Services
{
    [Export]
    public class CrashRecoveryDashboardNavigator
    {
    }
}

namespace RalnoVan.Infrastructure.Windows.UI
{
    /// <summary>
    /// A text box for search and filter entries.
    /// </summary>
    public class SearchTextBox : UserControl
    {
        public SearchTextBox()
        {
            Content = TextBox = new TextBox();
        }

        public TextBox TextBox { get; private set; }
    }
}

namespace Infrastructure.Services
{
    /// <summary>
    /// A view the shell shows as one tab of its main window.
    /// </summary>
    public interface IWorkflowTabView
    {
        string ItsTitle { get; }
    }

    public enum IEEE80211FrameSupertypeEnumeration
    {
    }

    public class DeviceMonitor
    {
    }
}

namespace Infrastructure.Views
{
    [Export]
    public class RecentFilesView : UserControl
    {
    }

    [Export]
    public class ProgressView : UserControl
    {
    }
}
