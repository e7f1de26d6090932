/*
 * Draws the plot grid from the shared AxesGenerator. For each X and Y axis element it draws a
 * light gray hash line across the plot area and a short black tick just outside it. The bitmap is
 * cached and ignores later sizes, so after the axes or the size change, ClearBitmap must be called
 * before GetBitmap.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SharedVisualizationModule.ViewModel
{
	public class TickPresenter : AbstractPresenter
	{
		/// <summary>
		/// The plot area runs from LEFT_MARGIN to width minus RIGHT_MARGIN and from TOP_MARGIN to
		/// height minus BOTTOM_MARGIN.
		/// </summary>
		const double BOTTOM_MARGIN = 15;
		const double LEFT_MARGIN = 5;
		const double RIGHT_MARGIN = 50;
		const double TICK_WIDTH = 5;
		const double TOP_MARGIN = 10;

		readonly AxesGenerator _axesGenerator;
		BitmapSource _cachedBitmap;
		readonly Pen _hashPen, _tickPen;

		public TickPresenter(AxesGenerator axesGenerator)
		{
			_axesGenerator = axesGenerator;
			_tickPen = new Pen(Brushes.Black, 1);
			_hashPen = new Pen(Brushes.LightGray, 1);
		}

		public override void ClearBitmap()
		{
			_cachedBitmap = null;
		}

		/// <summary>
		/// Draws a tick below the plot for each X element and beside it for each Y element, each
		/// with a hash line across the plot.
		/// </summary>
		public override BitmapSource GetBitmap(Size size)
		{
			return _cachedBitmap ?? (_cachedBitmap = Render(size, context =>
			{
				// For a 400 by 300 size, the plot spans x 5 to 350 and y 10 to 285, and the ticks
				// reach 355 and 290.
				double right = size.Width - RIGHT_MARGIN, bottom = size.Height - BOTTOM_MARGIN;
				AxisDescriptor xAxis = _axesGenerator.ItsXAxisDescriptor, yAxis = _axesGenerator.ItsYAxisDescriptor;
				foreach (AxisDescriptorElement element in xAxis.ItsAxisDescriptorList)
				{
					double x = TimeX(xAxis, element, LEFT_MARGIN, right);
					context.DrawLine(_hashPen, new Point(x, TOP_MARGIN), new Point(x, bottom));
					context.DrawLine(_tickPen, new Point(x, bottom), new Point(x, bottom + TICK_WIDTH));
				}
				foreach (AxisDescriptorElement element in yAxis.ItsAxisDescriptorList)
				{
					double y = ValueY(yAxis, element, TOP_MARGIN, bottom);
					context.DrawLine(_hashPen, new Point(LEFT_MARGIN, y), new Point(right, y));
					context.DrawLine(_tickPen, new Point(right, y), new Point(right + TICK_WIDTH, y));
				}
			}));
		}
	}
}
