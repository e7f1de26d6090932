using System.Windows.Media;
using System.Windows;

namespace SharedVisualizationModule.ViewModel
{
    /// <summary>
    /// Base class for anything the slidie graph draws as a bitmap.
    /// </summary>
    public abstract class AbstractPresenter
    {
        public Color ItsForeColor { get; set; }

        /// <summary>
        /// Drops any cached image, so the next GetBitmap call renders anew.
        /// </summary>
        public abstract void ClearBitmap();

        protected SolidColorBrush FillBrush;

        public abstract System.Windows.Media.Imaging.BitmapSource GetBitmap(Size size);
    }
}
