/*
 * Scans QR and DataMatrix codes with the camera and opens a DevicePage for the first code that
 * parses. The constructor registers this page as the result listener on the reader and camera
 * objects shared at app level, and it sets the scan region and layout by mode. OnAppearing starts
 * the camera, and BarcodeResultCallback then receives the results. The scanning and evaluating
 * flags make the callback ignore results once a code has been accepted or scanning has stopped.
 */
using ConnectCoreBLEConfigurator.Models;
using ConnectCoreBLEConfigurator.Utils;
using DCVXamarin;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static DCVXamarin.DCVCameraView;
using Region = DCVXamarin.Region;

namespace ConnectCoreBLEConfigurator.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DynamsoftScanPage : ContentPage, DCVXamarin.IBarcodeResultListener
	{
		public EventHandler<string> Value;

		private bool scanning = false;
		private bool evaluating = false;

		private readonly bool isGettingStarted;

		public DynamsoftScanPage(bool isGettingStarted)
		{
			InitializeComponent();
			this.isGettingStarted = isGettingStarted;
			ConnectCoreBLEConfiguratorApp.dbr.AddResultListener(this);
			var runtimeSettings = ConnectCoreBLEConfiguratorApp.dbr.GetRuntimeSettings();
			// The reader is limited to these two formats and expects one code per frame.
			runtimeSettings.BarcodeFormatIds = EnumBarcodeFormat.BF_QR_CODE | EnumBarcodeFormat.BF_DATAMATRIX;
			runtimeSettings.ExpectedBarcodeCount = 1;
			ConnectCoreBLEConfiguratorApp.dbr.UpdateRuntimeSettings(runtimeSettings);
			var descBounds = AbsoluteLayout.GetLayoutBounds(DescriptionLabel);
			Region scanRegion;
			if (isGettingStarted)
			{
                // Region values are percentages of the view, so this band covers 40–80% of the
                // height and 15–85% of the width.
                scanRegion = new Region { RegionTop = 40, RegionBottom = 80, RegionLeft = 15, RegionRight = 85, RegionMeasuredByPercentage = 1 };
                descBounds.Y = 1;
			}
			else
			{
                scanRegion = new Region { RegionTop = 25, RegionBottom = 65, RegionLeft = 15, RegionRight = 85, RegionMeasuredByPercentage = 1 };
                // Outside the getting-started flow, the navigator is collapsed to zero size.
                GettingStartedNavigator.HeightRequest = 0;
                AbsoluteLayout.SetLayoutBounds(GettingStartedNavigator, new Rectangle(0, 0, 0, 0));
            }
            AbsoluteLayout.SetLayoutBounds(DescriptionLabel, descBounds);
            ConnectCoreBLEConfiguratorApp.dce.ScanRegion = scanRegion;
            ConnectCoreBLEConfiguratorApp.dbr.SetCameraEnhancer(ConnectCoreBLEConfiguratorApp.dce);
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			ConnectCoreBLEConfiguratorApp.dbr.StartScanning();
			ConnectCoreBLEConfiguratorApp.dce.Open();
			scanning = true;
			evaluating = false;
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			StopScanning();
		}

		private void StopScanning()
		{
			// Because of this check, a second call does nothing. OnDisappearing can therefore
			// follow the callback's own StopScanning without closing the camera twice.
			if (scanning)
			{
				ConnectCoreBLEConfiguratorApp.dbr.StopScanning();
				ConnectCoreBLEConfiguratorApp.dce.Close();
				scanning = false;
			}
		}

		public void BarcodeResultCallback(int frameID, BarcodeResult[] textResults)
		{
			if (!scanning || textResults == null || textResults.Length == 0)
			{
				return;
			}
			if (evaluating)
			{
				return;
			}
			evaluating = true;
			try
			{
				// Only the first result is read. Text that fails to parse raises
				// QRParsingException, which is handled below.
				var qrData = QRData.FromString(textResults[0].BarcodeText);
				SoundUtils.PlayAudioFile(SoundUtils.SCAN_BEEP_SOUND);
				Device.BeginInvokeOnMainThread(async () =>
				{
					StopScanning();
					await Navigation.PushAsync(new DevicePage(qrData, isGettingStarted));
				});
			}
			catch (Exceptions.QRParsingException)
			{
				// An unreadable code clears the flag at once; after a good read it stays set and
				// scanning stops until the page appears again.
				evaluating = false;
			}
		}
	}
}
