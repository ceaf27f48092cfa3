/*
 * Header showing "Step N of 5" and a bold message on a dark band. Both bindable properties call
 * UpdateLabels from their change callbacks, so the labels follow every new Step or Message; the
 * constructor builds the layout and fills the labels once for the default values.
 */
using Xamarin.Forms;

namespace ConnectCoreBLEConfigurator.Controls
{
    /// <summary>
    /// Header of the 'Getting Started' pages: which of the five steps the page is and what it is
    /// for.
    /// </summary>
    public class GettingStartedNavigator : ContentView
    {
        /// <summary>
        /// Used only as the total in the step text.
        /// </summary>
        public const int STEPS = 5;

        /// <summary>
        /// Defaults to 1. The callback runs only when the value actually changes, so the default
        /// never triggers it.
        /// </summary>
        public static readonly BindableProperty StepProperty =
            BindableProperty.Create("Step", typeof(int), typeof(GettingStartedNavigator), 1, BindingMode.OneWay,
                propertyChanged: (bindable, oldValue, newValue) => ((GettingStartedNavigator)bindable).UpdateLabels());

        public static readonly BindableProperty MessageProperty =
            BindableProperty.Create("Message", typeof(string), typeof(GettingStartedNavigator), null, BindingMode.OneWay,
                propertyChanged: (bindable, oldValue, newValue) => ((GettingStartedNavigator)bindable).UpdateLabels());

        public int Step
        {
            get { return (int)GetValue(StepProperty); }
            set { SetValue(StepProperty, value); }
        }

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        private readonly Label stepLabel = new Label { TextColor = Color.White, FontSize = 14 };
        private readonly Label messageLabel = new Label { TextColor = Color.White, FontSize = 18, FontAttributes = FontAttributes.Bold };

        public GettingStartedNavigator()
        {
            Content = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = Color.FromHex("#4B4F53"),
                Padding = 8,
                Spacing = 2,
                Children = { stepLabel, messageLabel }
            };
            // Without this call the step label would stay empty until Step or Message is first set
            // to a different value.
            UpdateLabels();
        }

        private void UpdateLabels()
        {
            // For example, Step 3 gives "Step 3 of 5".
            stepLabel.Text = string.Format("Step {0} of {1}", Step, STEPS);
            messageLabel.Text = Message;
        }
    }
}
