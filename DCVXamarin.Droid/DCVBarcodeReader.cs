using System.Linq;
using Com.Dynamsoft.Dbr;

namespace DCVXamarin.Droid
{
	/// <summary>
	/// The barcode reader of the capture library on Android, over the barcode reader SDK.
	/// </summary>
	public class DCVBarcodeReader : IDCVBarcodeReader
	{
		/// <summary>
		/// The SDK's reader.
		/// </summary>
		internal BarcodeReader Reader { get; } = new BarcodeReader();

		public void InitLicense(string license, ILicenseVerificationListener listener)
		{
			BarcodeReader.InitLicense(license, new LicenseListener(listener));
		}

		public DBRRuntimeSettings GetRuntimeSettings()
		{
			var settings = Reader.RuntimeSettings;
			return new DBRRuntimeSettings { BarcodeFormatIds = settings.BarcodeFormatIds, ExpectedBarcodeCount = settings.ExpectedBarcodesCount };
		}

		public void UpdateRuntimeSettings(DBRRuntimeSettings settings)
		{
			var runtimeSettings = Reader.RuntimeSettings;
			runtimeSettings.BarcodeFormatIds = settings.BarcodeFormatIds;
			runtimeSettings.ExpectedBarcodesCount = settings.ExpectedBarcodeCount;
			Reader.UpdateRuntimeSettings(runtimeSettings);
		}

		public void SetCameraEnhancer(IDCVCameraEnhancer enhancer)
		{
			Reader.SetCameraEnhancer(((DCVCameraEnhancer)enhancer).Enhancer);
		}

		/// <summary>
		/// The SDK keeps one text result listener: the last one added hears the results.
		/// </summary>
		public void AddResultListener(IBarcodeResultListener listener)
		{
			Reader.SetTextResultListener(new ResultListener(listener));
		}

		public void StartScanning()
		{
			Reader.StartScanning();
		}

		public void StopScanning()
		{
			Reader.StopScanning();
		}

		/// <summary>
		/// Tells the app's listener what the licence server answered: success, or the error's message.
		/// </summary>
		private class LicenseListener : Java.Lang.Object, IDBRLicenseVerificationListener
		{
			private readonly ILicenseVerificationListener listener;

			public LicenseListener(ILicenseVerificationListener listener)
			{
				this.listener = listener;
			}

			public void DBRLicenseVerificationCallback(bool isSuccess, Java.Lang.Exception error)
			{
				listener.LicenseVerificationCallback(isSuccess, error?.Message);
			}
		}

		/// <summary>
		/// Hands the app's listener the text of each barcode the SDK decoded in a frame.
		/// </summary>
		private class ResultListener : Java.Lang.Object, ITextResultListener
		{
			private readonly IBarcodeResultListener listener;

			public ResultListener(IBarcodeResultListener listener)
			{
				this.listener = listener;
			}

			public void TextResultCallback(int frameId, ImageData imageData, TextResult[] results)
			{
				var barcodeResults = results?.Where(result => result != null)
					.Select(result => new BarcodeResult { BarcodeText = result.BarcodeText })
					.ToArray();
				listener.BarcodeResultCallback(frameId, barcodeResults);
			}
		}
	}
}
