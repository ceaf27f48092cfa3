using ConnectCoreBLEConfigurator.Models;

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
        public CategoryPage(CategoryGroupInstance settingsConfiguration, string deviceName, string deviceAddress) 
            : base((ContentPage)((MultiPage<ContentPage>)Application.Current.MainPage).CurrentPage, 
                   GetCategoryViewModel(settingsConfiguration, deviceName, deviceAddress))
        {
            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings resolve against the category view
            // model.
            BindingContext = ViewModel;
        }

        #endregion
    }

}
