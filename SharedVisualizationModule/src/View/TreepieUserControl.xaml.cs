/*
 * Draws a treepie by placing Arc elements on a canvas and keeps its decorations in step with bound
 * dependency properties. Change callbacks do the work: a new arc list, a new selected treepie type
 * or a toggled torch flag redraws through DrawArcs. The clear flag turning true empties the
 * canvas, and the home and splash flags show or collapse the back arrow and the splash text.
 * Redraws for type and torch changes read the current ArcList value rather than the changed one.
 */
using System.Collections.Generic;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Threading;
using PacketModel;
using SharedVisualizationModule.ViewModel;

namespace SharedVisualizationModule.View
{
    public partial class TreepieUserControl
    {
        public static readonly DependencyProperty AirTimeInvalidTextVisibilityProperty =
            DependencyProperty.Register("AirTimeInvalidTextVisibilityFlag", typeof (bool), typeof (TreepieUserControl),
                                        new PropertyMetadata(false));

        /// <summary>
        /// The default list instance is created once here. RedrawTreepie runs only when the new
        /// value differs from the old, so assigning the same list object again after changing its
        /// contents does not redraw.
        /// </summary>
        public static readonly DependencyProperty ArcListProperty =
            DependencyProperty.Register("ArcList", typeof (List<Arc>), typeof (TreepieUserControl),
                                        new PropertyMetadata(new List<Arc>(), new PropertyChangedCallback(RedrawTreepie)));

        /// <summary>
        /// Bindings refer to this property by its registered name ArcSelected, and to the next one
        /// by HighlightedArc, not by the field names.
        /// </summary>
        public static readonly DependencyProperty ArcSelectedByLeftClickProperty =
            DependencyProperty.Register("ArcSelected", typeof (Arc), typeof (TreepieUserControl),
                                        new PropertyMetadata(null));

        public static readonly DependencyProperty ArcSelectedByRightClickProperty =
            DependencyProperty.Register("HighlightedArc", typeof (Arc), typeof (TreepieUserControl),
                                        new PropertyMetadata(null));

        public static readonly DependencyProperty ArcVisibilityProperty =
            DependencyProperty.Register("ArcVisiblityFlag", typeof (bool), typeof (TreepieUserControl),
                                        new PropertyMetadata(true));

        /// <summary>
        /// Callbacks run only on change, so the default true does not itself collapse the back
        /// arrow; BounceBackArrow first acts when AtHome is set to a different value.
        /// </summary>
        public static readonly DependencyProperty AtHomeProperty =
            DependencyProperty.Register("AtHome", typeof (bool), typeof (TreepieUserControl),
                                        new PropertyMetadata(true, new PropertyChangedCallback(BounceBackArrow)));

        /// <summary>
        /// Because ClearCanvas acts only on a change to true and the default is already true, the
        /// canvas is cleared when the flag goes false and then back to true, not while it stays
        /// true.
        /// </summary>
        public static readonly DependencyProperty ClearOldTreepiesProperty =
            DependencyProperty.Register("ClearOldTreepiesFlag", typeof (bool), typeof (TreepieUserControl),
                                        new PropertyMetadata(true, new PropertyChangedCallback(ClearCanvas)));

        public static readonly DependencyProperty IsVisualizeTreepieFlagProperty =
            DependencyProperty.Register("IsVisualizeTreepieFlag", typeof (bool), typeof (TreepieUserControl),
                                        new PropertyMetadata(true));

        public static readonly DependencyProperty OriginProperty =
            DependencyProperty.Register("Origin", typeof (Point), typeof (TreepieUserControl),
                                        new PropertyMetadata(new Point()));

        public static readonly DependencyProperty SelectedTreepieProperty =
            DependencyProperty.Register("SelectedTreepie", typeof (TreepieTypeEnum), typeof (TreepieUserControl),
                                        new PropertyMetadata(TreepieTypeEnum.None, OnSelectedTreepieChanged));

        /// <summary>
        /// The default false does not run ChangeSplashTextVisibility, so the splash text keeps its
        /// initial visibility until the flag first changes.
        /// </summary>
        public static readonly DependencyProperty SplashTextVisibilityProperty =
            DependencyProperty.Register("SplashTextVisibilityFlag", typeof (bool), typeof (TreepieUserControl),
                                        new PropertyMetadata(false, ChangeSplashTextVisibility));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof (string), typeof (TreepieUserControl),
                                        new PropertyMetadata(""));

        /// <summary>
        /// A change in either direction, false to true or true to false, runs LightCandle and so
        /// redraws the arcs.
        /// </summary>
        public static readonly DependencyProperty TorchTransferedProperty =
            DependencyProperty.Register("TorchTransfered", typeof (bool), typeof (TreepieUserControl),
                                        new PropertyMetadata(false, LightCandle));

        /// <summary>
        /// The default must be the double literal 200.0; an int default would not match the
        /// registered type and registration would throw.
        /// </summary>
        public static readonly DependencyProperty TreepieRadiusProperty =
            DependencyProperty.Register("TreepieRadius", typeof (double), typeof (TreepieUserControl),
                                        new PropertyMetadata(200.0));

        public static readonly DependencyProperty TreepieTopAlignedFlagProperty =
            DependencyProperty.Register("IsBigTreepieFlag", typeof (bool), typeof (TreepieUserControl),
                                        new PropertyMetadata(false));

        public static readonly DependencyProperty TreepieTypeProperty =
            DependencyProperty.Register("TreepieType", typeof (TreepieTypeEnum), typeof (TreepieUserControl),
                                        new PropertyMetadata(TreepieTypeEnum.None));

        private const string BackArrowName = "backArrow";

        private Path _backArrow;

        private Dictionary<int, double> _depthToInnerRadiusDict;

        private Dictionary<int, double> _depthToOuterRadiusDict;

        private bool _firstTimeFlag;

        private bool _loadedFlag;

        public bool AirTimeInvalidTextVisibilityFlag { get; set; }

        public List<Arc> ArcList { get; set; }

        public Arc ArcSelected { get; set; }

        public bool ArcVisibilityFlag { get; set; }

        public bool AtHome { get; set; }

        public bool ClearOldTreepiesFlag { get; set; }

        public Arc HighlightedArc { get; set; }

        public bool IsBigTreepieFlag { get; set; }

        public bool IsVisualizeTreepieFlag { get; set; }

        public Point Origin { get; set; }

        public TreepieTypeEnum SelectedTreepie { get; set; }

        public bool SplashTextVisibilityFlag { get; set; }

        public double TextHeaderFontSize { get; set; }

        public string Title { get; set; }

        public bool TorchTransfered { get; set; }

        public double TreepieRadius { get; set; }

        public bool TreepieTopAlignedFlag { get; set; }

        public TreepieTypeEnum TreepieType { get; set; }

        /// <summary>
        /// InitializeComponent must run before any change callback touches canvas, backArrow or
        /// splashText, since those element fields are only set during it.
        /// </summary>
        public TreepieUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ArcList must not be set to null: the null reaches DrawArcs, whose foreach would throw.
        /// </summary>
        private static void RedrawTreepie(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TreepieUserControl)d).DrawArcs((List<Arc>)e.NewValue);
        }

        private static void ClearCanvas(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Only a change to true clears; a change to false leaves the drawn arcs in place.
            if ((bool)e.NewValue)
            {
                ((TreepieUserControl)d).canvas.Children.Clear();
            }
        }

        /// <summary>
        /// The back arrow shows whenever the treepie is not at home.
        /// </summary>
        private static void BounceBackArrow(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TreepieUserControl)d).backArrow.Visibility = (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Collapsed rather than Hidden, so the hidden splash text also gives up its layout space.
        /// </summary>
        private static void ChangeSplashTextVisibility(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TreepieUserControl)d).splashText.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// A new treepie type redraws the arcs of the current list.
        /// </summary>
        private static void OnSelectedTreepieChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Reads the list from the dependency property store with GetValue, so the redraw uses
            // the value set or bound through ArcListProperty.
            var control = (TreepieUserControl)d;
            control.DrawArcs((List<Arc>)control.GetValue(ArcListProperty));
        }

        /// <summary>
        /// A torch transfer redraws the arcs of the current list too.
        /// </summary>
        private static void LightCandle(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Forwards the torch change's event args, which OnSelectedTreepieChanged ignores, so
            // only the current arc list decides what is drawn.
            OnSelectedTreepieChanged(d, e);
        }

        /// <summary>
        /// Puts the arcs on the canvas in place of the ones drawn before.
        /// </summary>
        private void DrawArcs(List<Arc> arcs)
        {
            // Clearing first matters because a WPF element can have only one visual parent; adding
            // an Arc that is still in Children, or in another panel, would throw.
            canvas.Children.Clear();
            // Arcs are added in list order, so with equal z-index a later arc draws over an
            // earlier one where they overlap.
            foreach (Arc arc in arcs)
            {
                canvas.Children.Add(arc);
            }
        }
    }
}
