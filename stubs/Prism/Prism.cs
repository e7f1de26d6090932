// Stand-in for Prism 4 (Microsoft.Practices.Prism), which no registry here serves: only the
// members this program calls, written from its callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Practices.Prism
{
    /// <summary>
    /// A view that knows whether it is the active one.
    /// </summary>
    public interface IActiveAware
    {
        bool IsActive { get; set; }

        event EventHandler IsActiveChanged;
    }
}

namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// A module the shell initializes once all modules are composed.
    /// </summary>
    public interface IModule
    {
        void Initialize();
    }

    /// <summary>
    /// Names a module that must be initialized before the one it decorates.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ModuleDependencyAttribute : Attribute
    {
        public ModuleDependencyAttribute(string moduleName)
        {
            ModuleName = moduleName;
        }

        public string ModuleName { get; private set; }
    }
}

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Places views into the named regions of the shell.
    /// </summary>
    public interface IRegionManager
    {
        IRegionManager RegisterViewWithRegion(string regionName, Func<object> getContentDelegate);
    }

    /// <summary>
    /// Keeps region name -> view, and puts the view into the ContentControl whose attached
    /// RegionName names that region, whichever of the two comes first.
    /// </summary>
    public class RegionManager : IRegionManager
    {
        public static readonly DependencyProperty RegionNameProperty =
            DependencyProperty.RegisterAttached("RegionName", typeof(string), typeof(RegionManager),
                                                new PropertyMetadata(null, OnRegionNameChanged));

        private static readonly Dictionary<string, ContentControl> Regions = new Dictionary<string, ContentControl>();
        private static readonly Dictionary<string, Func<object>> Views = new Dictionary<string, Func<object>>();

        public static string GetRegionName(DependencyObject element)
        {
            return (string)element.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject element, string regionName)
        {
            element.SetValue(RegionNameProperty, regionName);
        }

        public IRegionManager RegisterViewWithRegion(string regionName, Func<object> getContentDelegate)
        {
            Views[regionName] = getContentDelegate;
            Fill(regionName);
            return this;
        }

        private static void OnRegionNameChanged(DependencyObject element, DependencyPropertyChangedEventArgs e)
        {
            Regions[(string)e.NewValue] = (ContentControl)element;
            Fill((string)e.NewValue);
        }

        private static void Fill(string regionName)
        {
            ContentControl region;
            Func<object> view;
            if (Regions.TryGetValue(regionName, out region) && Views.TryGetValue(regionName, out view))
            {
                region.Content = view();
            }
        }
    }

    /// <summary>
    /// Orders views by this hint (ordinal string comparison).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ViewSortHintAttribute : Attribute
    {
        public ViewSortHintAttribute(string hint)
        {
            Hint = hint;
        }

        public string Hint { get; private set; }
    }
}

namespace Microsoft.Practices.Prism.ViewModel
{
    /// <summary>
    /// Base for view models: raises PropertyChanged.
    /// </summary>
    public abstract class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
