/*
 * A Xamarin.Forms view that exposes placeholder, text, edit-enabled state, an edit color and a
 * validity flag as bindable properties, so its XAML and parent pages can bind to them. Clicking
 * the toggle button flips the edit-enabled state.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EntryWithEditToggle : ContentView
    {

        //Declare this to allow entry text binding in other components
        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create("Placeholder", typeof(string), typeof(EntryWithEditToggle), null, BindingMode.OneWay);

        /// <summary>
        /// Two-way, so changes to Text made inside this control flow back to the bound source.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create("Text", typeof(string), typeof(EntryWithEditToggle), null, BindingMode.TwoWay);

        /// <summary>
        /// Defaults to true, so the control starts editable until a binding or the toggle turns it
        /// off.
        /// </summary>
        public static readonly BindableProperty EnableEditProperty =
            BindableProperty.Create("EnableEdit", typeof(bool), typeof(EntryWithEditToggle), true, BindingMode.OneWay);

        public static readonly BindableProperty EnableEditColorProperty =
            BindableProperty.Create("EnableEditColor", typeof(Color), typeof(EntryWithEditToggle), Color.Black, BindingMode.OneWay);

        /// <summary>
        /// One-way and defaulting to true, so validity is set by the parent rather than computed
        /// here.
        /// </summary>
        public static readonly BindableProperty IsTextValidProperty =
            BindableProperty.Create("IsTextValid", typeof(bool), typeof(EntryWithEditToggle), true, BindingMode.OneWay);



        public string Placeholder
        {
            set { SetValue(PlaceholderProperty, value); }
            get { return (string)GetValue(PlaceholderProperty); }
        }

        public string Text
        {
            set { SetValue(TextProperty, value); }
            get { return (string)GetValue(TextProperty); }
        }

        public bool EnableEdit
        {
            set { SetValue(EnableEditProperty, value); }
            get { return (bool)GetValue(EnableEditProperty); }
        }

        public Color EnableEditColor
        {
            set { SetValue(EnableEditColorProperty, value); }
            get { return (Color)GetValue(EnableEditColorProperty); }
        }


        public bool IsTextValid
        {
            set { SetValue(IsTextValidProperty, value); }
            get { return (bool)GetValue(IsTextValidProperty); }
        }

        /// <summary>
        /// Loads the compiled XAML layout.
        /// </summary>
        public EntryWithEditToggle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each click inverts EnableEdit, for example true to false; setting it through the
        /// bindable property notifies its bindings.
        /// </summary>
        private void OnToggleButtonClicked(object sender, EventArgs e)
        {
            EnableEdit = !EnableEdit;
        }
    }
}
