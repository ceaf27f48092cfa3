using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CategoryPage : BluetoothContentPage
    {
        #region Constructors

        /// <summary>
        /// The page under the main page's current tab becomes the base page's parent; this cast
        /// throws unless MainPage is a MultiPage&lt;ContentPage&gt;.
        /// </summary>
        public CategoryPage(ConfigurationCategory settingsConfiguration, string deviceName, string deviceAddress) 
            : base((ContentPage)((MultiPage<ContentPage>)Application.Current.MainPage).CurrentPage, 
                   GetCategoryViewModel(settingsConfiguration, deviceName, deviceAddress))
        {
            InitializeComponent();
            ViewModel = (CategoryPageViewModel)BindingContext;
            // Set after InitializeComponent so the XAML bindings resolve against the category view
            // model.
            BindingContext = ViewModel;
        }

        /// <summary>
        /// The page of a category of the device's settings. Outside the 'Getting Started' flow
        /// the navigator is hidden and the default buttons are shown; in it, the section title is
        /// hidden and the continue button is shown.
        /// </summary>
        public CategoryPage(ConnectCoreDevice device, CategoryPageViewModel categoryPageViewModel, bool isGettingStarted)
            : this(categoryPageViewModel)
        {
            this.device = device;

            // Each kind of setting is shown by its cell builder.
            var selector = (SettingContainerTemplateSelector)Resources["settingContainerTemplateSelector"];
            selector.TextTemplate = new DataTemplate(LoadTextSettingTemplate);
            selector.PasswordTemplate = CreatePasswordSettingTemplate();
            selector.IntegerTemplate = new DataTemplate(new NumericSettingTemplate { parentValues = new object[] { this } }.LoadDataTemplate);
            selector.ComboTemplate = CreateComboSettingTemplate();
            selector.BooleanTemplate = new DataTemplate(new BooleanSettingTemplate { parentValues = new object[] { this } }.LoadDataTemplate);
            selector.NoControlTemplate = CreateNoControlSettingTemplate();
            selector.SeparatorTemplate = CreateSeparatorTemplate();

            if (!isGettingStarted)
            {
                GettingStartedNavigator.HeightRequest = 0;
                GSButtonsBar.IsVisible = false;
            }
            else
            {
                SectionTitle.HeightRequest = 0;
                DefaultButtonsBar.IsVisible = false;
            }
        }

        #endregion

        /// <summary>
        /// Reads the settings from the device the first time the page is opened; later openings
        /// keep the values being edited.
        /// </summary>
        public void InitSettings()
        {
            if (!ViewModel.SettingsInitialized)
                ViewModel.RefreshSettings();
        }

        /// <summary>
        /// The view model of a category of settings not tied to a connected device.
        /// </summary>
        private static CategoryPageViewModel GetCategoryViewModel(ConfigurationCategory settingsConfiguration, string deviceName, string deviceAddress)
        {
            return new CategoryPageViewModel(null, settingsConfiguration, false);
        }
    }

}
