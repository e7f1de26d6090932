using System;
using System.Globalization;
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

        /// <summary>
        /// The fill brush, or one of the fore colour where none is set.
        /// </summary>
        protected Brush ForeBrush()
        {
            return FillBrush ?? new SolidColorBrush(ItsForeColor);
        }

        /// <summary>
        /// Draws into a frozen bitmap of the given size.
        /// </summary>
        protected static System.Windows.Media.Imaging.BitmapSource Render(Size size, Action<DrawingContext> draw)
        {
            var visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                draw(context);
            }
            var bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap((int)size.Width, (int)size.Height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            bitmap.Freeze();
            return bitmap;
        }

        protected static FormattedText Label(string text, Brush brush)
        {
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Segoe UI"), 10, brush, 1.0);
        }

        /// <summary>
        /// The X pixel of an element on the time axis, from left at its start to right at its end.
        /// </summary>
        protected static double TimeX(AxisDescriptor axis, AxisDescriptorElement element, double left, double right)
        {
            return left + (double)(element.ItsCenterTime - axis.ItsTimeDescriptor.ItsMinValue).Ticks / axis.ItsTimeDescriptor.ItsRange.Ticks * (right - left);
        }

        /// <summary>
        /// The Y pixel of an element on the value axis, from bottom at its minimum to top at its
        /// maximum.
        /// </summary>
        protected static double ValueY(AxisDescriptor axis, AxisDescriptorElement element, double top, double bottom)
        {
            return bottom - (element.ItsCenterValue - axis.ItsScalarDescriptor.ItsMinValue) / axis.ItsScalarDescriptor.ItsRange * (bottom - top);
        }
    }
}
