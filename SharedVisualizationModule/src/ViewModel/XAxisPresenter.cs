/*
 * Draws each X axis element's label at its time position. It uses the same left and right margins
 * as TickPresenter, so the labels line up with its ticks. The bitmap is cached until ClearBitmap
 * is called.
 */
using System.Windows;
using System.Windows.Media.Imaging;

namespace SharedVisualizationModule.ViewModel
{
	public class XAxisPresenter : AbstractPresenter
	{
		readonly AxesGenerator _axesGenerator;
		BitmapSource _cachedBitmap;
		const int LEFT_MARGIN = 5;
		const int RIGHT_MARGIN = 50;

		public XAxisPresenter(AxesGenerator axesGenerator)
		{
			_axesGenerator = axesGenerator;
		}

		public override void ClearBitmap()
		{
			_cachedBitmap = null;
		}

		/// <summary>
		/// Draws each X element's label under its place on the time axis.
		/// </summary>
		public override BitmapSource GetBitmap(Size size)
		{
			return _cachedBitmap ?? (_cachedBitmap = Render(size, context =>
			{
				AxisDescriptor axis = _axesGenerator.ItsXAxisDescriptor;
				foreach (AxisDescriptorElement element in axis.ItsAxisDescriptorList)
				{
					double x = TimeX(axis, element, LEFT_MARGIN, size.Width - RIGHT_MARGIN);
					// The text's left edge sits at the tick's x, so each label starts at its tick
					// rather than centering on it.
					context.DrawText(Label(element.ItsLabelString, ForeBrush()), new Point(x, 0));
				}
			}));
		}
	}
}
