/*
 * A MEF-exported user control that also acts as an IReportControlsHost, exposing five IWiFiNode
 * dependency properties for the root, BSSID group, BSSID, client and subframe nodes, each
 * defaulting to null with no change callback. It keeps child active-selection views as fields,
 * using the same ClientActiveSelectionView type for both the client and the subframe view. It also
 * holds a SelectedGroupTypeSynchronizer, a container name and a visibility flag, and gets its
 * ParentActiveSelectionViewModel through a private MEF import.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using Filters.Models;
using Filters.Services;
using RalnoVan.ReportBuilder.Models;
using SharedVisualizationModule.ViewModel;

namespace SharedVisualizationModule.View
{
    /// <summary>
    ///     Interaction logic for ParentActiveSelectionView.xaml
    /// </summary>
    [Export]
    public partial class ParentActiveSelectionView : UserControl, IReportControlsHost
    {
        public static readonly DependencyProperty BssidNodeProperty =
            DependencyProperty.Register("BssidNode", typeof (IWiFiNode), typeof (ParentActiveSelectionView),
                                        new PropertyMetadata(null));

        public static readonly DependencyProperty ClientNodeProperty =
            DependencyProperty.Register("ClientNode", typeof (IWiFiNode), typeof (ParentActiveSelectionView),
                                        new PropertyMetadata(null));

        public static readonly DependencyProperty BssidGroupNodeProperty =
            DependencyProperty.Register("BssidGroupNode", typeof (IWiFiNode), typeof (ParentActiveSelectionView),
                                        new PropertyMetadata(null));

        public static readonly DependencyProperty SubframeNodeProperty =
            DependencyProperty.Register("SubframeNode", typeof (IWiFiNode), typeof (ParentActiveSelectionView),
                                        new PropertyMetadata(null));

        public static readonly DependencyProperty RootNodeProperty =
            DependencyProperty.Register("RootNode", typeof (IWiFiNode), typeof (ParentActiveSelectionView),
                                        new PropertyMetadata(null));

        /// <summary>
        /// These child views are readonly, so they can only be assigned at declaration or in a
        /// constructor and stay fixed for the control's lifetime, unlike the radio view further
        /// down, which can be replaced.
        /// </summary>
        private readonly BssidActiveSelectionView _bssidActiveSelectionView;
        private readonly ClientActiveSelectionView _clientActiveSelectionView;
        private readonly EssidActiveSelectionView _essidActiveSelectionView;
        private readonly ClientActiveSelectionView _subframeActiveSelectionView;
        private readonly RootActiveSelectionView _rootActiveSelectionView;
        private RadioActiveSelectionView _radioActiveSelectionView;
        SelectedGroupTypeSynchronizer _groupTypeSynchronizer;
        private string _containerName;
        public string ItsContainerName { get; set; }
        public bool ItsContainerVisiblityFlag { get; set; }

        [Import]
        private ParentActiveSelectionViewModel ViewModel { get; set; }
    }
}
