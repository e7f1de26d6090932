using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SharedVisualizationModule.ViewModel
{
	public class TickPresenter : AbstractPresenter
	{
		/// <summary>
		/// These margins repeat the values in XAxisPresenter and YAxisPresenter, so editing one set
		/// alone puts the presenters out of step.
		/// </summary>
		const double BOTTOM_MARGIN = 15;
		const double LEFT_MARGIN = 5;
		const double RIGHT_MARGIN = 50;
		const double TICK_WIDTH = 5;
		const double TOP_MARGIN = 10;

		readonly AxesGenerator _axesGenerator;
		BitmapSource _cachedBitmap;
		readonly Pen _hashPen, _tickPen;
	}
}
