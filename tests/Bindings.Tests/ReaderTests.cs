// Tests of the barcode reader binding (Com.Dynamsoft.Dbr) through its public API on the Android/JVM stand-in:
// licence, decoding behind the licence, runtime settings and templates, scanning with the camera enhancer.
using System;
using System.IO;
using Com.Dynamsoft.Dbr;
using Com.Dynamsoft.Dce;
using Java.Interop.Jvm;
using Xunit;

namespace Bindings.Tests
{
	public class ReaderTests : StandIn
	{
		[Fact]
		public void BothSdksHearTheLicenceRefused ()
		{
			var listener = new Listener ();
			BarcodeReader.InitLicense ("any-key", listener);
			CameraEnhancer.InitLicense ("any-key", listener);
			// Each call reports to the same listener, which writes a line of the form "False
			// <message>", so two calls give two lines.
			Assert.Equal (2, listener.Calls.Count);
			Assert.All (listener.Calls, call => Assert.StartsWith ("False The license server refused the license key", call));
		}

		[Fact]
		public void DecodingThrowsTheLicenceError ()
		{
			// Each of the four forms of input (a file path, a raw 4×4 buffer with a stride of 4, a
			// stream and a Base64 string) throws before any decoding, and Assert.Throws returns
			// the exception so that its message can be checked.
			var reader = new BarcodeReader ();
			foreach (var decode in new Action [] {
				() => reader.DecodeFile ("label.png"),
				() => reader.DecodeBuffer (new byte [16], 4, 4, 4, 0),
				() => reader.DecodeFileInMemory (new MemoryStream (new byte [4])),
				() => reader.DecodeBase64String ("AAAA"),
			})
				Assert.StartsWith ("No license is verified", Assert.Throws<Java.Lang.Exception> (decode).Message);
		}

		[Fact]
		public void RuntimeSettingsRoundTrip ()
		{
			var reader = new BarcodeReader ();
			// RuntimeSettings gives a copy, so the changes below reach the reader only when
			// UpdateRuntimeSettings is called, which is why the count still reads 0 before that
			// call.
			var settings = reader.RuntimeSettings;
			settings.BarcodeFormatIds = 0x0C000000;
			settings.ExpectedBarcodesCount = 1;
			Assert.Equal (0, reader.RuntimeSettings.ExpectedBarcodesCount);
			reader.UpdateRuntimeSettings (settings);
			Assert.Equal ((0x0C000000, 1), (reader.RuntimeSettings.BarcodeFormatIds, reader.RuntimeSettings.ExpectedBarcodesCount));

			// A preset template replaces the whole settings: Default brings back -1 formats and a
			// count of 0, and the video single-barcode preset sets the count to 1.
			reader.UpdateRuntimeSettings (EnumPresetTemplate.Default);
			Assert.Equal ((-1, 0), (reader.RuntimeSettings.BarcodeFormatIds, reader.RuntimeSettings.ExpectedBarcodesCount));
			reader.UpdateRuntimeSettings (EnumPresetTemplate.VideoSingleBarcode);
			Assert.Equal (1, reader.RuntimeSettings.ExpectedBarcodesCount);
		}

		[Fact]
		public void TemplatesToAndFromStringAndFile ()
		{
			var reader = WithExpectedCount (3);
			// The settings are exported twice, under the template names "labels" and "from-file",
			// and both exports carry an expected count of 3.
			var json = reader.OutputSettingsToString ("labels");
			var file = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".json");
			reader.OutputSettingsToFile (file, "from-file");
			// After the reset, "default" is the only template left and the count is 0.
			reader.ResetRuntimeSettings ();
			Assert.Equal (("default", 0), (Names (reader), reader.RuntimeSettings.ExpectedBarcodesCount));

			// Initialising with conflict mode 2 replaces every template, so only "labels" is left,
			// carrying the exported count of 3.
			reader.InitRuntimeSettingsWithString (json, 2);
			Assert.Equal (("labels", 3), (Names (reader), reader.RuntimeSettings.ExpectedBarcodesCount));
			// Appending adds the file's template after the ones already held, so the names read
			// "labels,from-file".
			reader.AppendTplFileToRuntimeSettings (file, 2);
			Assert.Equal ("labels,from-file", Names (reader));
			// Initialising from the file replaces both templates with the single one stored in the
			// file.
			reader.InitRuntimeSettingsWithFile (file, 2);
			Assert.Equal (("from-file", 3), (Names (reader), reader.RuntimeSettings.ExpectedBarcodesCount));

			File.Delete (file);
			// The deleted file, a timeout of the wrong type, and a template without a Name are
			// each refused.
			Assert.Throws<Java.Lang.Exception> (() => reader.InitRuntimeSettingsWithFile (file, 2));
			Assert.Throws<Java.Lang.Exception> (() => reader.InitRuntimeSettingsWithString ("{\"Name\":\"x\",\"timeout\":\"soon\"}", 2));
			Assert.Throws<Java.Lang.Exception> (() => reader.InitRuntimeSettingsWithString ("{\"timeout\":1}", 2));
			// The three failed loads leave the templates loaded before them in place.
			Assert.Equal ("from-file", Names (reader));
		}

		[Theory]
		[InlineData (1, 3)]
		[InlineData (2, 5)]
		public void AppendingATemplateOfAHeldNameKeepsOrReplacesIt (int conflictMode, int expectedCount)
		{
			var reader = WithExpectedCount (3);
			reader.InitRuntimeSettingsWithString (reader.OutputSettingsToString ("labels"), 2);
			reader.AppendTplStringToRuntimeSettings ("{\"Name\":\"labels\",\"expectedBarcodesCount\":5}", conflictMode);
			Assert.Equal (expectedCount, reader.RuntimeSettings.ExpectedBarcodesCount);
		}

		[Fact]
		public void ScanningWithTheCameraDeliversNoResultWhileUnlicensed ()
		{
			var reader = new BarcodeReader ();
			var enhancer = new CameraEnhancer (activity);
			var listener = new Listener ();
			// Scanning cannot start until a camera enhancer has been set.
			Assert.Throws<Java.Lang.Exception> (() => reader.StartScanning ());
			reader.SetCameraEnhancer (enhancer);
			reader.SetTextResultListener (listener);
			reader.StartScanning ();
			enhancer.Open ();
			// Scanning counts as on once it has been started and the camera is open, and
			// StopScanning turns it off again.
			Assert.True (Vm.Of<Dynamsoft.Dbr.BarcodeReader> (reader).Scanning);
			reader.StopScanning ();
			enhancer.Close ();
			Assert.False (Vm.Of<Dynamsoft.Dbr.BarcodeReader> (reader).Scanning);
			// With no licence, no result reaches the text-result listener.
			Assert.Empty (listener.Calls);
		}

		/// <summary>
		/// The names are joined in the order the reader returns them, and the tests compare this
		/// ordered string.
		/// </summary>
		static string Names (BarcodeReader reader) => string.Join (",", reader.GetAllParameterTemplateNames ());

		/// <summary>
		/// Because RuntimeSettings gives a copy, the count is changed on that copy and written back
		/// with UpdateRuntimeSettings.
		/// </summary>
		static BarcodeReader WithExpectedCount (int count)
		{
			var reader = new BarcodeReader ();
			var settings = reader.RuntimeSettings;
			settings.ExpectedBarcodesCount = count;
			reader.UpdateRuntimeSettings (settings);
			return reader;
		}
	}
}
