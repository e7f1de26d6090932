/*
 * Declares the bindable inputs of the Slidie control: an air-time warning flag, a list of
 * AbstractPresenter objects, a RangeSlider, a reset trigger, a size and a title. Each is a
 * dependency property owned by Slidie with an explicit default: false for the booleans, null for
 * the references and a 0×0 Size. None registers a change callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using SharedVisualizationModule.Properties;
using SharedVisualizationModule.ViewModel;

namespace SharedVisualizationModule.View
{
    /// <summary>
    ///     Interaction logic for Slidie.xaml
    /// </summary>
    public partial class Slidie
    {
        public static readonly DependencyProperty AirTimeInvalidTextVisibilityFlagProperty =
            DependencyProperty.Register("AirTimeInvalidTextVisibilityFlag", typeof (bool), typeof (Slidie),
                                        new PropertyMetadata(false));

        public static DependencyProperty PresentersProperty =
            DependencyProperty.Register("Presenters", typeof(IList<AbstractPresenter>), typeof(Slidie),
                                        new PropertyMetadata(null));

        public static readonly DependencyProperty RangeProperty =
            DependencyProperty.Register("Range", typeof (RangeSlider), typeof (Slidie), new PropertyMetadata(null));

        public static readonly DependencyProperty ResetTriggerProperty =
            DependencyProperty.Register("ResetTrigger", typeof (bool), typeof (Slidie), new PropertyMetadata(false));

        /// <summary>
        /// The default Size is shared by every Slidie instance, which is harmless because Size is a
        /// struct and each read gets its own copy.
        /// </summary>
        public static readonly DependencyProperty SizeProperty =
            DependencyProperty.Register("Size", typeof (Size), typeof (Slidie), new PropertyMetadata(new Size(0, 0)));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof (string), typeof (Slidie), new PropertyMetadata(null));

        public bool AirTimeInvalidTextVisibilityFlag { get; set; }

        public IList<AbstractPresenter> Presenters { get; set; }

        public bool ResetTrigger { get; set; }

        public Size Size { get; set; }

        public string Title { get; set; }
    }
}
