using System.ComponentModel.Composition;

namespace RalnoVan.Infrastructure.Interfaces
{
    /// <summary>
    /// Checks a filter entry; handed in by the control's user.
    /// </summary>
    public interface IValidator
    {
        bool ValidatePosChange(string text);
    }

    /// <summary>
    /// Reads and writes the application's settings.
    /// </summary>
    public interface IAppSettingsAccessor
    {
    }

    [Export(typeof(IAppSettingsAccessor))]
    public class AppSettingsAccessor : IAppSettingsAccessor
    {
    }
}

namespace RalnoVan.Infrastructure.Presentation.Logging
{
    public interface IPresentationLogger
    {
    }
}

namespace RalnoVan.Infrastructure.ViewModels
{
    /// <summary>
    /// The program's view model base: Prism's, under the program's own namespace.
    /// </summary>
    public abstract class NotificationObject : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
    }
}

namespace RalnoVan.Leanalytics.Interfaces
{
    /// <summary>
    /// The analytics service this program reports to.
    /// </summary>
    public interface ILeanalyticsLogger
    {
    }
}

namespace ParserLibWrapper
{
    public class Wrapper
    {
    }
}

namespace FilterProps
{
    public class BinaryFilterExpression<T>
    {
    }
}
