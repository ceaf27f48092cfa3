/*
 * Builds the Xamarin.Forms application: when given both a camera enhancer and a barcode reader it
 * stores them in static fields and starts license verification with this instance as the listener,
 * then shows a HomePage inside a NavigationPage with a white background and a blue bar. The
 * license result is only written to the console.
 */
using System;
using ConnectCoreBLEConfigurator.Pages;
using DCVXamarin;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ConnectCoreBLEConfigurator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConnectCoreBLEConfiguratorApp : Application, ILicenseVerificationListener
    {
        public const string DYNAMSOFT_LICENSE_KEY = "YOUR_DYNAMSOFT_LICENSE_KEY";

        /// <summary>
        /// Static so every page reads the same pair; set only by the two-argument constructor.
        /// </summary>
        public static IDCVCameraEnhancer dce;
        public static IDCVBarcodeReader dbr;

        /// <summary>
        /// Passes nulls, so the static fields keep their current values and no license check runs.
        /// </summary>
        public ConnectCoreBLEConfiguratorApp() : this(null, null)
        {

        }
        public ConnectCoreBLEConfiguratorApp(IDCVCameraEnhancer enhancer, IDCVBarcodeReader reader)
        {
            InitializeComponent();
            
            // Both must be present; if either is null, neither field is assigned.
            if (enhancer != null && reader != null)
            {
                dce = enhancer;
                dbr = reader;
                // The outcome arrives in LicenseVerificationCallback below.
                dbr.InitLicense(DYNAMSOFT_LICENSE_KEY, this);
            }

            HomePage homePage = new HomePage();
            MainPage = new NavigationPage(homePage);
            MainPage.BackgroundColor = Color.White;
            ((NavigationPage)MainPage).BarBackgroundColor = Color.FromHex("#3577B6");
            ((NavigationPage)MainPage).BarTextColor = Color.White;

        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
        #region Implementing ILicenseVerificationListener.
        /// <summary>
        /// Only logs success or failure; a failed license does not stop the app.
        /// </summary>
        public void LicenseVerificationCallback(bool isSuccess, string msg)
        {
            if (!isSuccess)
            {
                System.Console.WriteLine("Capture Vision License Error: " + msg);
            }
            else
            {
                System.Console.WriteLine("Capture Vision License OK");
            }
        }
        #endregion
    }
}
