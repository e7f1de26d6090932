/*
 * Defines a WPF shape that draws one ring segment of a radial chart. The dependency properties for
 * centre, radii, start angle and wedge angle are read through their CLR wrappers by
 * DefiningGeometry, which builds a fresh closed path each time WPF asks for the shape's geometry,
 * placing every corner through PointAt. Subclasses supply CalculateStartAngle and
 * CalculateWedgeAngle and may override the virtual colour, name and flag members. AggregateArc
 * answers with the full circle and returns false from each of its flag overrides.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using RalnoVan.Infrastructure.Events;
using PacketModel;
using Filters.Services;
using RalnoVan.WiFi.Enums;

namespace SharedVisualizationModule
{
    public abstract class Arc : Shape
    {
        /// <summary>
        /// The wrappers below store and read through these keys. Registered without metadata, the
        /// centre, radii and wedge angle default to 0 until something sets them.
        /// </summary>
        public static readonly DependencyProperty CenterXProperty = DependencyProperty.Register("ItsCenterX", typeof(double), typeof(Arc));
        public static readonly DependencyProperty CenterYProperty = DependencyProperty.Register("ItsCenterY", typeof(double), typeof(Arc));
        public static readonly DependencyProperty InnerRadiusProperty = DependencyProperty.Register("ItsInnerRadius", typeof(double), typeof(Arc));
        public static readonly DependencyProperty OuterRadiusProperty = DependencyProperty.Register("ItsOuterRadius", typeof(double), typeof(Arc));
        /// <summary>
        /// When never set, ItsPercentage reads 100.0.
        /// </summary>
        public static readonly DependencyProperty PercentageProperty = DependencyProperty.Register("ItsPercentage", typeof(double), typeof(Arc),
            new PropertyMetadata(100.0));
        /// <summary>
        /// When never set, drawing starts at 0 degrees, the positive X axis.
        /// </summary>
        public static readonly DependencyProperty StartAngleProperty = DependencyProperty.Register("ItsStartAngle", typeof(double), typeof(Arc),
            new PropertyMetadata(0.0));
        public static readonly DependencyProperty WedgeAngleProperty = DependencyProperty.Register("ItsWedgeAngle", typeof(double), typeof(Arc));

        private static readonly SolidColorBrush SmallArcBrush;
        private static readonly SolidColorBrush StrokeBrush;

        public const float TINY_CHUNK_ANGLE = 1.0f;

        private IEventAggregator _eventAggregator;
        private SelectedGroupTypeSynchronizer _groupTypeSynchronizer;

        static Arc()
        {
            StrokeBrush = new SolidColorBrush(Colors.Black);
            SmallArcBrush = new SolidColorBrush(Colors.Aqua);
        }

        public ArcData ItsArcData { get; private set; }

        private ArcData _arcData;

        public double ItsCenterX { get { return (double)GetValue(CenterXProperty); } set { SetValue(CenterXProperty, value); } }

        public double ItsCenterY { get { return (double)GetValue(CenterYProperty); } set { SetValue(CenterYProperty, value); } }

        public int ItsClientCount { get; }

        public virtual Color ItsColor { get; }

        public int ItsDepthFromPrecious { get; }

        public virtual string ItsDisplayName { get { return null; } }

        public virtual int ItsDistanceToLeafNode { get { return 0; } }

        public virtual bool ItsDrawFlag { get { return false; } }

        public virtual bool ItsHasRootTokenInLineageFlag { get { return false; } }

        public virtual bool ItsHasTorchInLineageFlag { get { return false; } }

        public double ItsInnerRadius { get { return (double)GetValue(InnerRadiusProperty); } set { SetValue(InnerRadiusProperty, value); } }

        public GroupType ItsSelectedGroupType { get; set; }

        private GroupType _selectedGroupType;

        public virtual bool ItsIsSelectableFlag { get { return false; } }

        public double ItsOuterRadius { get { return (double)GetValue(OuterRadiusProperty); } set { SetValue(OuterRadiusProperty, value); } }

        /// <summary>
        /// The wrapper's setter is private, so outside code can only change this value through
        /// SetValue on PercentageProperty.
        /// </summary>
        public double ItsPercentage { get { return (double)GetValue(PercentageProperty); } private set { SetValue(PercentageProperty, value); } }

        /// <summary>
        /// This property and ItsWedgeAngle are virtual, and DefiningGeometry reads them through the
        /// wrappers rather than GetValue. A subclass override therefore changes what gets drawn.
        /// </summary>
        public virtual double ItsStartAngle { get { return (double)GetValue(StartAngleProperty); } set { SetValue(StartAngleProperty, value); } }

        public System.Windows.Visibility ItsSsidInfoVisibility { get; }

        public System.Windows.Visibility ItsTitleVisibility { get; }

        public virtual double ItsWedgeAngle { get { return (double)GetValue(WedgeAngleProperty); } set { SetValue(WedgeAngleProperty, value); } }

        public TreepieTypeEnum ItsTreepieType { get; set; }

        private TreepieTypeEnum _treepieType;

        /// <summary>
        /// The ring wedge between the two radii, from the start angle through the wedge angle
        /// (degrees, clockwise from the positive X axis). A whole ring stops just short of 360.
        /// </summary>
        protected override Geometry DefiningGeometry
        {
            get
            {
                // Capping just below 360 keeps the arc's end point apart from its start. An
                // ArcSegment whose two ends coincide draws nothing, so a full 360 would leave the
                // ring empty. Anything above 360 is capped as well.
                double wedge = Math.Min(ItsWedgeAngle, 359.99);
                // Two circular arcs join any pair of end points, and the large-arc flag chooses
                // between them. For a 270 degree wedge it must be true; otherwise the short 90
                // degree arc would be drawn instead.
                bool isLargeArc = wedge > 180;
                // Worked trace: centre (200,200), inner radius 50, outer radius 100, start 0 and
                // wedge 90 give the corners (250,200), (300,200), (200,300) and (200,250). The
                // figure runs out along the start edge, clockwise along the outer rim, in along
                // the end edge, then counterclockwise along the inner rim back to the start.
                var figure = new PathFigure { StartPoint = PointAt(ItsStartAngle, ItsInnerRadius), IsClosed = true };
                figure.Segments.Add(new LineSegment(PointAt(ItsStartAngle, ItsOuterRadius), true));
                figure.Segments.Add(new ArcSegment(PointAt(ItsStartAngle + wedge, ItsOuterRadius), new Size(ItsOuterRadius, ItsOuterRadius),
                                                   0, isLargeArc, SweepDirection.Clockwise, true));
                figure.Segments.Add(new LineSegment(PointAt(ItsStartAngle + wedge, ItsInnerRadius), true));
                // The inner rim is swept in the opposite direction so that the outline goes round
                // the segment in one loop without crossing itself.
                figure.Segments.Add(new ArcSegment(PointAt(ItsStartAngle, ItsInnerRadius), new Size(ItsInnerRadius, ItsInnerRadius),
                                                   0, isLargeArc, SweepDirection.Counterclockwise, true));
                return new PathGeometry(new[] { figure });
            }
        }

        /// <summary>
        /// Converts degrees to radians and offsets the point from the centre. Because WPF's Y axis
        /// points down, growing angles move clockwise on screen, which is why the outer rim sweeps
        /// Clockwise. Example: angle 90 and radius 100 about (200,200) give (200,300), straight
        /// below the centre.
        /// </summary>
        private Point PointAt(double angle, double radius)
        {
            double radians = angle * Math.PI / 180;
            return new Point(ItsCenterX + radius * Math.Cos(radians), ItsCenterY + radius * Math.Sin(radians));
        }

        public abstract double CalculateStartAngle();

        public abstract double CalculateWedgeAngle();
    }

    public partial class AggregateArc : Arc
    {
        public override Color ItsColor { get { return _color; } }

        public override string ItsDisplayName { get { return null; } }

        public override bool ItsDrawFlag { get { return false; } }

        public override bool ItsHasRootTokenInLineageFlag { get { return false; } }

        public override bool ItsHasTorchInLineageFlag { get { return false; } }

        public override bool ItsIsSelectableFlag { get { return false; } }

        private readonly TreepieTypeEnum _treepieType;
        private Color _color;

        private static readonly Color AggregateArcColor;

        /// <summary>
        /// The aggregate arc is the whole ring.
        /// </summary>
        public override double CalculateStartAngle()
        {
            return 0;
        }

        /// <summary>
        /// When this value is used as ItsWedgeAngle, DefiningGeometry caps it at 359.99 so the
        /// ring's end points stay apart.
        /// </summary>
        public override double CalculateWedgeAngle()
        {
            return 360;
        }
    }
}
