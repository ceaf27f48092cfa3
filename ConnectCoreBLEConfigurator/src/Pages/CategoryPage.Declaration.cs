#pragma warning disable CS1591
#pragma warning disable CS0169

namespace ConnectCoreBLEConfigurator.Pages {
    /// <summary>
    /// CategoryPage
    /// </summary>
    public partial class CategoryPage : global::ConnectCoreBLEConfigurator.Pages.BluetoothContentPage {
    }
}
