/*
 * The home screen offers a two-card swipe view of buttons, and each button either switches cards
 * or pushes another page. A shared navigating flag stops a second tap from starting a second
 * navigation before the first one finishes. The QR path first checks or requests camera
 * permission. It then pushes a scan page and, once a label is read, parses it into QRData and
 * opens DevicePage, or shows an alert if parsing fails.
 */
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using System;
using ConnectCoreBLEConfigurator.Exceptions;

namespace ConnectCoreBLEConfigurator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : CustomContentPage
    {
        const string ERROR_MESSAGE_CAMERA_PERMISSIONS = "Cammera access permissions are required to scan QR codes.";
        const string ERROR_MESSAGE_INVALID_QR = "The scanned label is not valid or is not a ConnectCore label";
        const string ERROR_TITLE_CAMERA_PERMISSIONS = "Camera permissions error";
        const string ERROR_TITLE_INVALID_QR = "Invalid QR label";

        /// <summary>
        /// IsNavigating sets this flag. It is cleared in OnAppearing, after a card switch and when
        /// camera permission is denied. After a page push it stays set until this page appears
        /// again.
        /// </summary>
        bool navigating = false;

        public HomePage()
        {
            InitializeComponent();

            // Generate home page view model
            BindingContext = new HomePageViewModel(this);

            // Hide default navigation bar
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Mark page as not navigating on appearing
            navigating = false;

            // OnAppearing runs every time the page comes back into view, so removing the handler
            // before adding it keeps exactly one subscription instead of stacking duplicates.
            ButtonsView.ItemAppeared -= ButtonsViewIndexChanged;
            ButtonsView.ItemAppeared += ButtonsViewIndexChanged;
        }

        void ButtonsViewIndexChanged(PanCardView.CardsView view, PanCardView.EventArgs.ItemAppearedEventArgs args)
        {
            // On card 1 the user can only pan back to card 0. On card 0, or any other index,
            // panning is disabled, so the buttons are the only way to move forward.
            switch (args.Index)
            {
                case 1:
                    ButtonsView.IsPanInteractionEnabled = true;
                    ButtonsView.IsPrevItemPanInteractionEnabled = true;
                    ButtonsView.IsNextItemPanInteractionEnabled = false;
                    break;
                case 0:
                default:
                    ButtonsView.IsPanInteractionEnabled = false;
                    break;
            }

        }

        public async void GettingStartedButtonPressed()
        {
            if (!IsNavigating())
            {
                // True marks the getting-started flow. It is passed on to both the scan page and
                // DevicePage.
                await StartQRScan(true);
            }
        }

        public void ConfigureButtonPressed()
        {
            if (!IsNavigating())
            {
                // A card switch finishes at once with no page push to wait for, so the flag is
                // released straight away.
                ButtonsView.SelectedIndex = 1;
                navigating = false;
            }
        }

        public async void ScanQRButtonPressed()
        {
            if (!IsNavigating())
            {
                await StartQRScan(false);
            }
        }

        public async void DiscoverDevicesButtonPressed()
        {
            if (!IsNavigating())
            {
                // The flag stays set until this page reappears, which blocks repeated pushes while
                // DeviceListPage is open.
                await Navigation.PushAsync(new DeviceListPage());
            }
        }

        public void BackButtonPressed()
        {
            if (!IsNavigating())
            {
                ButtonsView.SelectedIndex = 0;
                navigating = false;
            }
        }

        private async System.Threading.Tasks.Task StartQRScan(bool isGettingStarted)
        {
            if (!await RequestCameraPermissionAsync())
            {
                // No page will be pushed, so the flag is cleared here; otherwise every button
                // would stay blocked.
                navigating = false;
                DisplayAlert(ERROR_TITLE_CAMERA_PERMISSIONS, ERROR_MESSAGE_CAMERA_PERMISSIONS);
                return;
            }

            CreateScanPageDynamsoft(isGettingStarted);
        }

        private void CreateScanPageDynamsoft(bool isGettingStarted)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Create DynamsoftScanPage and register for event
                DynamsoftScanPage page = new DynamsoftScanPage(isGettingStarted);

                // If the scanned text cannot be parsed, QRParsingException is caught and an alert
                // is shown. No DevicePage is pushed, and the scan page stays on the stack.
                page.Value += (sender, text) =>
                {
                    try
                    {
                        QRData qrData = QRData.FromString(text);

                        // Display page after reading QR code (on main thread)
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Navigation.PushAsync(new DevicePage(qrData, isGettingStarted));
                        });
                    }
                    catch (QRParsingException)
                    {
                        DisplayAlert(ERROR_TITLE_INVALID_QR, ERROR_MESSAGE_INVALID_QR);
                    }
                };

                await Navigation.PushAsync(page);
            });
        }

        private async System.Threading.Tasks.Task<bool> RequestCameraPermissionAsync()
        {
            // Because of short-circuiting, the permission prompt appears only when the current
            // status is not Granted. The method returns true if either the check or the request
            // results in Granted.
            return (await Permissions.CheckStatusAsync<Permissions.Camera>() == PermissionStatus.Granted)
                    || (await Permissions.RequestAsync<Permissions.Camera>()) == PermissionStatus.Granted;
        }

        /// <summary>
        /// This works as a test-and-set. The first call sets the flag and returns false so the
        /// caller goes ahead, and later calls return true until something clears the flag.
        /// </summary>
        bool IsNavigating()
        {
            // If the page is already loading, don't navigate again.
            if (navigating)
            {
                return true;
            }

            // If the page is not loading, mark the flag and navigate to new page.
            navigating = true;
            return false;
        }
    }
}
