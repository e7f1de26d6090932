using System.Collections.Generic;
using System.Windows.Media;
using System.Windows;
using PacketModel;
using System.Windows.Media.Imaging;
using System.Windows.Media.TextFormatting;

namespace SharedVisualizationModule.ViewModel
{
    public partial class PacketTimeBucketPresenter : AbstractPresenter
    {
        /// <summary>
        /// Each graph type has its own cached bitmap, so switching type does not redraw the others.
        /// </summary>
        protected IDictionary<TreepieTypeEnum, BitmapSource> ItsBitmaps { get; set; }

        /// <summary>
        /// Reads the private bucket list, so that list must be assigned first.
        /// </summary>
        public int ItsCount { get { return _packetTimeBucket.Count; } }

        public IDictionary<TreepieTypeEnum, double> ItsPacketBucketsMaxDict { get; set; }

        public IDictionary<TreepieTypeEnum, double> ItsPacketBucketsMinDict { get; set; }

        public IList<PacketTimeBucket> ItsPacketTimeBucket { get; set; }

        public TreepieTypeEnum ItsType { get; set; }

        public Typeface ItsTypeface { get; protected set; }

        private IDictionary<TreepieTypeEnum, BitmapSource> _bitmaps;

        /// <summary>
        /// Pixel margins around the plot area. The right margin is the widest at 50, which leaves
        /// room for labels.
        /// </summary>
        private const int BOTTOM_MARGIN = 15;
        private const int LEFT_MARGIN = 5;
        private const int RIGHT_MARGIN = 50;
        private const double TOP_MARGIN = 10;

        private IDictionary<TreepieTypeEnum, double> _packetBucketsMaxDict;

        private IDictionary<TreepieTypeEnum, double> _packetBucketsMinDict;

        /// <summary>
        /// This is static, so the vertical scale for each type is shared by all presenter
        /// instances.
        /// </summary>
        private static IDictionary<TreepieTypeEnum, double> _pixelsPerPointVertical;

        private IList<PacketTimeBucket> _packetTimeBucket;

        private TreepieTypeEnum _type;

        private System.Windows.Media.Typeface _typeface;

        private System.Windows.Media.Pen _strokePen;
    }
}
