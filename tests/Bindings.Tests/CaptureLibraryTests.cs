// Tests of the capture library's Android side (DCVXamarin.Droid): the app's reader and enhancer over the two
// bindings, on the Android/JVM stand-in and the SDK stand-in.
using System.Collections.Generic;
using DCVXamarin;
using DCVXamarin.Droid;
using Java.Interop.Jvm;
using Xunit;
using JavaEnhancer = Dynamsoft.Dce.CameraEnhancer;
using JavaReader = Dynamsoft.Dbr.BarcodeReader;

namespace Bindings.Tests
{
	public class CaptureLibraryTests : StandIn
	{
		/// <summary>
		/// Records each callback as one string in call order. A licence call becomes its success
		/// flag and message; a result call becomes the frame ID and the barcode texts joined by
		/// commas.
		/// </summary>
		class AppListener : ILicenseVerificationListener, IBarcodeResultListener
		{
			public readonly List<string> Calls = new List<string> ();

			public void LicenseVerificationCallback (bool isSuccess, string msg) => Calls.Add (isSuccess + " " + msg);
			public void BarcodeResultCallback (int frameID, BarcodeResult[] textResults)
				=> Calls.Add (frameID + ":" + string.Join (",", System.Array.ConvertAll (textResults, r => r.BarcodeText)));
		}

		[Fact]
		public void TheLicenceListenerHearsTheRefusal ()
		{
			var listener = new AppListener ();
			new DCVBarcodeReader ().InitLicense ("YOUR_DYNAMSOFT_LICENSE_KEY", listener);
			// The refusal reaches the listener before InitLicense returns, as a single call with
			// False and the SDK's message.
			Assert.Equal (new [] { "False The license server refused the license key (error -20003)." }, listener.Calls);
		}

		[Fact]
		public void RuntimeSettingsRoundTrip ()
		{
			var reader = new DCVBarcodeReader ();
			var settings = reader.GetRuntimeSettings ();
			Assert.Equal ((-1, 0), (settings.BarcodeFormatIds, settings.ExpectedBarcodeCount));
			reader.UpdateRuntimeSettings (new DBRRuntimeSettings { BarcodeFormatIds = EnumBarcodeFormat.BF_QR_CODE | EnumBarcodeFormat.BF_DATAMATRIX, ExpectedBarcodeCount = 1 });
			// The QR code and DataMatrix flags combine to 0x0C000000 in the Java settings, and the
			// expected count is stored under the Java key expectedBarcodesCount.
			Assert.Equal ((0x0C000000, 1), (Vm.Of<JavaReader> (reader.Reader).Settings ["barcodeFormatIds"], Vm.Of<JavaReader> (reader.Reader).Settings ["expectedBarcodesCount"]));
			settings = reader.GetRuntimeSettings ();
			Assert.Equal ((0x0C000000, 1), (settings.BarcodeFormatIds, settings.ExpectedBarcodeCount));

			// An update with a count of -1 throws the Java exception and leaves the earlier
			// formats in place, as the next read shows.
			Assert.Throws<Java.Lang.Exception> (() => reader.UpdateRuntimeSettings (new DBRRuntimeSettings { BarcodeFormatIds = 1, ExpectedBarcodeCount = -1 }));
			Assert.Equal (0x0C000000, reader.GetRuntimeSettings ().BarcodeFormatIds);
		}

		[Fact]
		public void TheScanRegionSetOnTheEnhancerIsTheOneTheSdkHolds ()
		{
			var enhancer = new DCVCameraEnhancer (activity);
			Assert.Null (enhancer.ScanRegion);
			enhancer.ScanRegion = new Region { RegionTop = 40, RegionBottom = 80, RegionLeft = 15, RegionRight = 85, RegionMeasuredByPercentage = 1 };
			var held = (JObject) Vm.Of<JavaEnhancer> (enhancer.Enhancer).Props ["ScanRegion"];
			// The Java object holds the region under lower-case names, compared here in left, top,
			// right, bottom order; reading it back through the binding must give the same five
			// values.
			Assert.Equal ((15, 40, 85, 80, 1), (held.GetInt ("regionLeft"), held.GetInt ("regionTop"), held.GetInt ("regionRight"), held.GetInt ("regionBottom"), held.GetInt ("regionMeasuredByPercentage")));
			var region = enhancer.ScanRegion;
			Assert.Equal ((15, 40, 85, 80, 1), (region.RegionLeft, region.RegionTop, region.RegionRight, region.RegionBottom, region.RegionMeasuredByPercentage));
			// Setting null clears the region on the Java side too, so the getter returns null
			// again.
			enhancer.ScanRegion = null;
			Assert.Null (enhancer.ScanRegion);
		}

		/// <summary>
		/// The scan page's calls, in its order, with its camera view shown by the platform before it appears.
		/// </summary>
		[Fact]
		public void TheScanPageOpensAndClosesTheCameraAndHearsNoResultBehindTheLicence ()
		{
			var reader = new DCVBarcodeReader ();
			var enhancer = new DCVCameraEnhancer (activity);
			var listener = new AppListener ();
			var javaReader = Vm.Of<JavaReader> (reader.Reader);
			var javaEnhancer = Vm.Of<JavaEnhancer> (enhancer.Enhancer);

			reader.AddResultListener (listener);
			var settings = reader.GetRuntimeSettings ();
			settings.ExpectedBarcodeCount = 1;
			reader.UpdateRuntimeSettings (settings);
			enhancer.ScanRegion = new Region { RegionTop = 25, RegionBottom = 65, RegionLeft = 15, RegionRight = 85, RegionMeasuredByPercentage = 1 };
			reader.SetCameraEnhancer (enhancer);
			enhancer.SetCameraView (new DCVCameraView { OverlayVisible = DCVCameraView.OverlayVisibility.OVO_VISIBLE });
			reader.StartScanning ();
			enhancer.Open ();
			// SetCameraEnhancer must hand the Java enhancer object itself to the Java reader.
			Assert.Same (javaEnhancer, javaReader.Props ["CameraEnhancer"]);
			Assert.True (javaReader.Scanning && javaEnhancer.IsOpened);
			var view = (JObject) javaEnhancer.Props ["CameraView"];
			Assert.Equal (true, view.Props ["OverlayVisible"]);
			// This is read through the binding's CameraView property, not through the Java
			// object's stored props.
			Assert.NotNull (enhancer.Enhancer.CameraView.VisibleRegionOfVideo);

			reader.StopScanning ();
			enhancer.Close ();
			Assert.False (javaReader.Scanning || javaEnhancer.IsOpened);
			// Closing leaves the Java enhancer in the CLOSED camera state, and both the scanning
			// and opened flags are false.
			Assert.Equal ("CLOSED", javaEnhancer.CameraState.Name);
			// The listener was added but heard nothing: no frame results and no licence callback
			// reached it.
			Assert.Empty (listener.Calls);
		}

		/// <summary>
		/// The SDK handing a frame's results to the reader's listener, as it would under a verified licence:
		/// the app hears each barcode's text.
		/// </summary>
		[Fact]
		public void ResultsReachTheAppMappedToBarcodeResults ()
		{
			var reader = new DCVBarcodeReader ();
			var listener = new AppListener ();
			reader.AddResultListener (listener);
			var result = new JObject ("com/dynamsoft/dbr/TextResult");
			result.Props ["barcodeText"] = "label";
			// Calls the listener the reader registered with the Java reader, as the SDK would,
			// with frame 7 and a null second entry. Only "7:label" arrives, so the mapped array
			// holds just the one result.
			Vm.Call (Vm.Of<JavaReader> (reader.Reader).Props ["TextResultListener"], "textResultCallback", 7, null, new [] { result, null });
			Assert.Equal (new [] { "7:label" }, listener.Calls);
		}
	}
}
