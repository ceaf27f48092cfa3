#pragma warning disable CS1591
#pragma warning disable CS0169

namespace ConnectCoreBLEConfigurator.Pages {
    /// <summary>
    /// CategoryPage
    /// </summary>
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Pages\\CategoryPage.xaml")]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class CategoryPage : global::ConnectCoreBLEConfigurator.BluetoothContentPage {
    }
}
