using System.Windows.Media.Imaging;

namespace SharedVisualizationModule.ViewModel
{
	public class XAxisPresenter : AbstractPresenter
	{
		/// <summary>
		/// Left and right margins match TickPresenter's; change them together.
		/// </summary>
		readonly AxesGenerator _axesGenerator;
		BitmapSource _cachedBitmap;
		const int LEFT_MARGIN = 5;
		const int RIGHT_MARGIN = 50;
	}
}
