/*
 * Draws each Y axis element's label at its value position. Its top and bottom margins match
 * TickPresenter's, so the labels sit level with its hash lines. The bitmap is cached until
 * ClearBitmap is called, which also means a new size alone does not redraw it.
 */
using System.Windows;
using System.Windows.Media.Imaging;

namespace SharedVisualizationModule.ViewModel
{
	public class YAxisPresenter : AbstractPresenter
    {
		readonly AxesGenerator _axesGenerator;
		BitmapSource _cachedBitmap;

		const int TOP_MARGIN = 10;
		const int SIDE_MARGIN = 50;
        const int LABEL_AXIS_SEPARATION = 3;
        const int BOTTOM_MARGIN = 15;

		public YAxisPresenter(AxesGenerator axesGenerator)
		{
			_axesGenerator = axesGenerator;
		}

		public override void ClearBitmap()
		{
			_cachedBitmap = null;
		}

		/// <summary>
		/// Draws each Y element's label beside its place on the value axis.
		/// </summary>
		public override BitmapSource GetBitmap(Size size)
		{
			return _cachedBitmap ?? (_cachedBitmap = Render(size, context =>
			{
				AxisDescriptor axis = _axesGenerator.ItsYAxisDescriptor;
				foreach (AxisDescriptorElement element in axis.ItsAxisDescriptorList)
				{
					double y = ValueY(axis, element, TOP_MARGIN, size.Height - BOTTOM_MARGIN);
					// Every label starts 3 pixels from this bitmap's left edge, and the text's top
					// edge, not its middle, sits at the tick's y.
					context.DrawText(Label(element.ItsLabelString, ForeBrush()), new Point(LABEL_AXIS_SEPARATION, y));
				}
			}));
		}
	}
}
