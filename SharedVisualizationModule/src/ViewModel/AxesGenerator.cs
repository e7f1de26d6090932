/*
 * Holds the state used to lay out a chart's two axes within a width and height. The X axis runs
 * over time, while the Y axis runs over plain values. Each axis has its own descriptor, a step
 * between ticks and a value-per-pixel scale.
 */
using System;
using PacketModel;
using System.Windows;

namespace SharedVisualizationModule.ViewModel {
    public class AxesGenerator {
        /// <summary>
        /// At 6 pixels per character and at most 8 digits, the widest label comes to 48 pixels.
        /// </summary>
        private const int            LABEL_CHARACTER_WIDTH  = 6;
        private const int            MAX_LABEL_DIGITS       = 8;
        /// <summary>
        /// The widest label, in pixels.
        /// </summary>
        private const int            MAX_LABEL_WIDTH        = LABEL_CHARACTER_WIDTH * MAX_LABEL_DIGITS;
        private       double         _height;
        private       double         _width;
        private       AxisDescriptor _xAxisDescriptor;
        /// <summary>
        /// The X step is a TimeSpan because that axis runs over time. The Y step below is a plain
        /// double.
        /// </summary>
        private       TimeSpan       _xAxisStepValue;
        private       double         _xAxisValuePerPixel;
        private       AxisDescriptor _yAxisDescriptor;
        private       double         _yAxisStepValue;
        private       double         _yAxisValuePerPixel;

        private double ItsHeight { get; set; }

        private double ItsWidth { get; set; }

        public AxisDescriptor ItsXAxisDescriptor { get; private set; }

        protected TimeSpan ItsXAxisStepValue { get; set; }

        private double ItsXAxisValuePerPixel { get; set; }

        public AxisDescriptor ItsYAxisDescriptor { get; private set; }

        protected double ItsYAxisStepValue { get; set; }

        private double ItsYAxisValuePerPixel { get; set; }
    }
}
