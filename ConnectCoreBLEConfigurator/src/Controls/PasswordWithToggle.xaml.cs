/*
 * A content view that pairs a password field with a show/hide toggle and exposes its settings as
 * bindable properties for pages to bind to. Each property is a static BindableProperty with a
 * wrapper that only calls GetValue and SetValue, so the bindable store holds all state.
 * OnToggleButtonClicked inverts HidePassword, which starts true, so a first call sets it false and
 * a second sets it back.
 */
using System;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.TizenSpecific;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordWithToggle : ContentView
    {
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create("Placeholder", typeof(string), typeof(PasswordWithToggle), null);
        public string Placeholder
        {
            get { return (string)GetValue(PlaceholderProperty); }
            set { SetValue(PlaceholderProperty, value); }
        }

        /// <summary>
        /// TwoWay, so a value set on the control flows back to the bound source as well as from it.
        /// </summary>
        public static readonly BindableProperty PasswordProperty = BindableProperty.Create("Password", typeof(string), typeof(PasswordWithToggle), null, BindingMode.TwoWay);
        public string Password
        {
            get { return (string)GetValue(PasswordProperty); }
            set { SetValue(PasswordProperty, value); }
        }

        public static readonly BindableProperty HidePasswordProperty = BindableProperty.Create("HidePassword", typeof(bool), typeof(PasswordWithToggle), true, BindingMode.OneWay);
        /// <summary>
        /// To toggle password showing. By default its true. And observe the changes made on the value from XAML bound items. 
        /// </summary>
        public bool HidePassword
        {
            get { return (bool)GetValue(HidePasswordProperty); }
            set { SetValue(HidePasswordProperty, value); }
        }

        public static readonly BindableProperty HidePasswordColorProperty = BindableProperty.Create("HidePasswordColor", typeof(Color), typeof(PasswordWithToggle), Color.Black, BindingMode.OneWay);
        public Color HidePasswordColor
        {
            get { return (Color)GetValue(HidePasswordColorProperty); }
            set { SetValue(HidePasswordColorProperty, value); }
        }

        /// <summary>
        /// Defaults to true, so the field counts as valid until a binding or caller supplies false.
        /// </summary>
        public static readonly BindableProperty IsPasswordValidProperty = BindableProperty.Create("IsPasswordValid", typeof(bool), typeof(PasswordWithToggle), true, BindingMode.OneWay);
        public bool IsPasswordValid
        {
            get { return (bool)GetValue(IsPasswordValidProperty); }
            set { SetValue(IsPasswordValidProperty, value); }
        }

        public PasswordWithToggle()
        {
            // Loads the compiled XAML; it must run before any named child element is used.
            InitializeComponent();
        }

        void OnToggleButtonClicked(object sender, EventArgs e)
        {
            HidePassword = !HidePassword;
        }
    }
}
