/*
 * Renders packet time buckets as a bar chart bitmap for one metric at a time. GetBitmap picks the
 * metric from ItsType and draws through the base class Render and DrawBuckets. It keeps each
 * result per metric so that later calls for the same type reuse it, and ClearBitmap drops this
 * cache so the next call redraws. ValueOf maps each bucket to its bytes, packets or time, and
 * DrawBuckets scales every bar against the largest of those values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows;
using PacketModel;
using System.Windows.Media.Imaging;
using System.Windows.Media.TextFormatting;

namespace SharedVisualizationModule.ViewModel
{
    public partial class PacketTimeBucketPresenter : AbstractPresenter
    {
        protected IDictionary<TreepieTypeEnum, BitmapSource> ItsBitmaps { get; set; }

        public int ItsCount { get { return _packetTimeBucket.Count; } }

        public IDictionary<TreepieTypeEnum, double> ItsPacketBucketsMaxDict { get; set; }

        public IDictionary<TreepieTypeEnum, double> ItsPacketBucketsMinDict { get; set; }

        public IList<PacketTimeBucket> ItsPacketTimeBucket { get; set; }

        public TreepieTypeEnum ItsType { get; set; }

        public Typeface ItsTypeface { get; protected set; }

        private IDictionary<TreepieTypeEnum, BitmapSource> _bitmaps;

        /// <summary>
        /// The plot area is the bitmap less these margins. A 300 by 100 size leaves 245 by 75
        /// pixels for the bars.
        /// </summary>
        private const int BOTTOM_MARGIN = 15;
        private const int LEFT_MARGIN = 5;
        private const int RIGHT_MARGIN = 50;
        private const double TOP_MARGIN = 10;

        private IDictionary<TreepieTypeEnum, double> _packetBucketsMaxDict;

        private IDictionary<TreepieTypeEnum, double> _packetBucketsMinDict;

        private static IDictionary<TreepieTypeEnum, double> _pixelsPerPointVertical;

        private IList<PacketTimeBucket> _packetTimeBucket;

        private TreepieTypeEnum _type;

        private System.Windows.Media.Typeface _typeface;

        private System.Windows.Media.Pen _strokePen;

        public override void ClearBitmap()
        {
            ItsBitmaps = null;
        }

        /// <summary>
        /// Draws the buckets' values of ItsType as bars scaled to their maximum; cached per type.
        /// </summary>
        public override BitmapSource GetBitmap(Size size)
        {
            // The cache is created lazily here, and again after ClearBitmap has set it to null.
            ItsBitmaps = ItsBitmaps ?? new Dictionary<TreepieTypeEnum, BitmapSource>();
            BitmapSource bitmap;
            // The cache key is the type alone. A bitmap drawn at one size is therefore returned
            // for later requests of any size until ClearBitmap runs.
            if (!ItsBitmaps.TryGetValue(ItsType, out bitmap))
            {
                bitmap = Render(size, context => DrawBuckets(context, size));
                ItsBitmaps[ItsType] = bitmap;
            }
            return bitmap;
        }

        private void DrawBuckets(DrawingContext context, Size size)
        {
            double[] values = ItsPacketTimeBucket.Select(ValueOf).ToArray();
            // DefaultIfEmpty stops Max from throwing on an empty list. With no buckets, or with
            // every value zero or below, nothing is drawn and the rendered bitmap stays blank.
            double max = values.DefaultIfEmpty(0).Max();
            if (max <= 0)
            {
                return;
            }
            double width = size.Width - LEFT_MARGIN - RIGHT_MARGIN;
            double height = size.Height - TOP_MARGIN - BOTTOM_MARGIN;
            // The bars share the plot width evenly with no gaps: four buckets across 245 pixels
            // give bars 61.25 pixels wide.
            double barWidth = width / values.Length;
            Brush fill = ForeBrush();
            for (int i = 0; i < values.Length; i++)
            {
                // Each bar is scaled to the largest value and rises from the bottom of the plot.
                // With a plot height of 75 and a maximum of 200, a value of 100 gives a 37.5 pixel
                // bar whose top sits at 10 + 75 - 37.5 = 47.5.
                double barHeight = values[i] / max * height;
                context.DrawRectangle(fill, null, new Rect(LEFT_MARGIN + i * barWidth, TOP_MARGIN + height - barHeight, barWidth, barHeight));
            }
        }

        private double ValueOf(PacketTimeBucket bucket)
        {
            // Any type other than Bytes, Packets and Time counts as zero, so a chart of such a
            // type draws no bars.
            switch (ItsType)
            {
                case TreepieTypeEnum.Bytes:
                    return bucket.ItsBytes;
                case TreepieTypeEnum.Packets:
                    return bucket.ItsPackets;
                case TreepieTypeEnum.Time:
                    return bucket.ItsTime;
                default:
                    return 0;
            }
        }
    }
}
