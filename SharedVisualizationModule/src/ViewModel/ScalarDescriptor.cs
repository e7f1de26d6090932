/*
 * A numeric min-max pair whose ItsRange is recomputed on every read; for example, a maximum of 10
 * and a minimum of 2 give 8.
 */
namespace SharedVisualizationModule.ViewModel 
{
    public class ScalarDescriptor
    {
        public double ItsMaxValue { get; set; }
        public double ItsMinValue { get; set; }
        public double ItsRange
        {
            get { return ItsMaxValue - ItsMinValue; }
        }

        private double _maxValue;
        private double _minValue;
    }
}
