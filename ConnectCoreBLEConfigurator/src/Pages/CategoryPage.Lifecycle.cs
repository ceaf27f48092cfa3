/*
 * Ties the category page's lifecycle to its view model. Each appearance closes any popup, clears
 * the busy flag, then takes the first-load path or the return-visit path depending on IsLoaded.
 * Rebooting clears IsLoaded, so the next appearance repeats the first-load path.
 */
using ConnectCoreBLEConfigurator.Helpers;
using ConnectCoreBLEConfigurator.ViewModels;
using System.Dynamic;
using System.Text.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator.Pages
{
    public partial class CategoryPage : BluetoothContentPage
    {
        CategoryPageViewModel ViewModel;
        public bool IsLoaded = false;
        public CategoryPage(CategoryPageViewModel viewModel)
        {
            BindingContext = ViewModel = viewModel;
            // Gives the view model a back-reference to the page before the XAML is built.
            ViewModel.CategoryPage = this;
            InitializeComponent();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel.ClosePopup();
            ViewModel.IsBusy = false;
            // Re-linked on every appearance, not only in the constructor.
            ViewModel.CategoryPage = this;
            if (!IsLoaded)
            {
                ViewModel.CategoryPageLoaded();
                IsLoaded = true;
            }
            else
                ViewModel.CategoryContentPageLoaded();
            ConfigService.IsInternetAvailable();
        }
        /// <summary>
        /// Empty override, so the base OnDisappearing is not called.
        /// </summary>
        protected override void OnDisappearing() { }
        public override void RebootDevice()
        {
            IsLoaded = false;
            base.RebootDevice();
        }
    }
}
