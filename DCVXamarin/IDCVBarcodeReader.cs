namespace DCVXamarin
{
	/// <summary>
	/// The barcode reader as the shared app sees it; each platform supplies its implementation.
	/// </summary>
	public interface IDCVBarcodeReader
	{
		/// <summary>
		/// Registers the licence key; the listener hears whether it was verified.
		/// </summary>
		void InitLicense(string license, ILicenseVerificationListener listener);

		DBRRuntimeSettings GetRuntimeSettings();

		void UpdateRuntimeSettings(DBRRuntimeSettings settings);

		/// <summary>
		/// The frames of this camera enhancer are the ones decoded while scanning.
		/// </summary>
		void SetCameraEnhancer(IDCVCameraEnhancer enhancer);

		void AddResultListener(IBarcodeResultListener listener);

		void StartScanning();

		void StopScanning();
	}

	public interface ILicenseVerificationListener
	{
		void LicenseVerificationCallback(bool isSuccess, string msg);
	}

	public interface IBarcodeResultListener
	{
		void BarcodeResultCallback(int frameID, BarcodeResult[] textResults);
	}

	/// <summary>
	/// The runtime settings of the reader: which formats are decoded and how many codes are expected.
	/// </summary>
	public class DBRRuntimeSettings
	{
		public int BarcodeFormatIds { get; set; }

		public int ExpectedBarcodeCount { get; set; }
	}

	/// <summary>
	/// A decoded barcode.
	/// </summary>
	public class BarcodeResult
	{
		public string BarcodeText { get; set; }
	}

	/// <summary>
	/// The barcode format ids, as the reader SDK numbers them.
	/// </summary>
	public static class EnumBarcodeFormat
	{
		public const int BF_QR_CODE = 0x4000000;

		public const int BF_DATAMATRIX = 0x8000000;
	}
}
