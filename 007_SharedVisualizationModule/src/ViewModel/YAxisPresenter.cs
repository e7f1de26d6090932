using System.Windows.Media.Imaging;

namespace SharedVisualizationModule.ViewModel
{
	public class YAxisPresenter : AbstractPresenter
    {
		readonly AxesGenerator _axesGenerator;
		BitmapSource _cachedBitmap;

		/// <summary>
		/// Top and bottom margins match TickPresenter's TOP_MARGIN and BOTTOM_MARGIN; keep them in
		/// step.
		/// </summary>
		const int TOP_MARGIN = 10;
		const int SIDE_MARGIN = 50;
        const int LABEL_AXIS_SEPARATION = 3;
        const int BOTTOM_MARGIN = 15;
	}
}
