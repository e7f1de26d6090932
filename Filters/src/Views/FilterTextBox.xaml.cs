/*
 * Builds a WPF search box with two radio buttons whose captions come from the FirstOptionText and
 * SecondOptionText dependency properties. The captions reach the buttons in two ways. The change
 * callbacks copy each new value, and the Loaded handler copies the current values once, which
 * covers defaults because defaults raise no change. On every layout pass the buttons are collapsed
 * or shown according to ShowBoxOnly. Validate is called from outside and sets the inner box's
 * border and tooltip from the validator's verdict on its text.
 */
namespace Filters.Views
{
    using RalnoVan.Infrastructure.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;

    public partial class FilterTextBox : UserControl, ICommandSource, IComponentConnector
    {
        private static EventHandler cachedHandler;
        public static readonly DependencyProperty CommandParameterProperty;
        public static readonly DependencyProperty CommandProperty;
        public static readonly DependencyProperty CommandTargetProperty;
        public static readonly DependencyProperty DropDownListProperty;
        public static readonly DependencyProperty ShowBoxOnlyProperty;
        public static readonly DependencyProperty ValidatorProperty;
        public static DependencyProperty LabelTextProperty = DependencyProperty.Register("LabelText", typeof(string), typeof(FilterTextBox), new UIPropertyMetadata(default(string)));
        /// <summary>
        /// The default "Additive" appears on the button only through OnLoaded, because a default
        /// value never fires the change callback.
        /// </summary>
        public static readonly DependencyProperty FirstOptionTextProperty = DependencyProperty.Register("FirstOptionText", typeof(string), typeof(FilterTextBox), new UIPropertyMetadata("Additive", new PropertyChangedCallback(FilterTextBox.OnFirstOptionTextChanged)));
        public static readonly DependencyProperty SecondOptionTextProperty = DependencyProperty.Register("SecondOptionText", typeof(string), typeof(FilterTextBox), new UIPropertyMetadata("Subtractive", new PropertyChangedCallback(FilterTextBox.OnSecondOptionTextChanged)));
        /// <summary>
        /// Set on the first Loaded, since Loaded can fire again whenever the control re-enters a
        /// visual tree, and the caption copy is then skipped.
        /// </summary>
        private bool isInitialized;

        public FilterTextBox()
        {
            // Must run before anything else, because it creates additiveRadioBtn,
            // subtractiveRadioBtn and searchTextBox, which both handlers read.
            InitializeComponent();
            base.Loaded += new RoutedEventHandler(this.OnLoaded);
            base.LayoutUpdated += new EventHandler(this.OnLayoutUpdated);
        }

        public void Validate()
        {
            // With no validator, the box keeps whatever border and tooltip it already has.
            if (this.Validator != null)
            {
                string text = this.searchTextBox.TextBox.Text;
                // True gives an AliceBlue border and the valid-entry tooltip, and false gives a
                // red border and the unsupported-column tooltip, both looked up in application
                // resources.
                if (this.Validator.ValidatePosChange(text))
                {
                    this.searchTextBox.BorderBrush = System.Windows.Media.Brushes.AliceBlue;
                    this.searchTextBox.ToolTip = (string)Application.Current.Resources["Tooltip_FilterTextBoxValidEntry"];
                }
                else
                {
                    this.searchTextBox.BorderBrush = System.Windows.Media.Brushes.Red;
                    this.searchTextBox.ToolTip = (string)Application.Current.Resources["Tooltip_FilterTextBoxUnsupportedColumn"];
                }
            }
        }

        /// <summary>
        /// Fires only on a real change, possibly before Loaded, and the named buttons already exist
        /// because the constructor ran InitializeComponent.
        /// </summary>
        private static void OnFirstOptionTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FilterTextBox)d).additiveRadioBtn.Content = e.NewValue;
        }

        private static void OnSecondOptionTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FilterTextBox)d).subtractiveRadioBtn.Content = e.NewValue;
        }

        /// <summary>
        /// Puts the option texts on the radio buttons once the named controls exist.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (!this.isInitialized)
            {
                this.isInitialized = true;
                this.additiveRadioBtn.Content = GetValue(FirstOptionTextProperty);
                this.subtractiveRadioBtn.Content = GetValue(SecondOptionTextProperty);
            }
        }

        /// <summary>
        /// ShowBoxOnly raises no change, so the radio buttons follow it on each layout pass.
        /// </summary>
        private void OnLayoutUpdated(object sender, EventArgs e)
        {
            // Collapsed, unlike Hidden, also frees the buttons' layout space, so only the box
            // remains.
            Visibility visibility = this.ShowBoxOnly ? Visibility.Collapsed : Visibility.Visible;
            this.additiveRadioBtn.Visibility = visibility;
            this.subtractiveRadioBtn.Visibility = visibility;
        }

        public ICommand Command { get; set; }

        public object CommandParameter { get; set; }

        public System.Windows.IInputElement CommandTarget { get; set; }

        public IEnumerable<string> DropDownList { get; set; }

        public string FirstOptionText { get; set; }

        public string LabelText { get; set; }

        public string SecondOptionText { get; set; }

        public bool ShowBoxOnly { get; set; }

        public IValidator Validator { get; set; }
    }
}
