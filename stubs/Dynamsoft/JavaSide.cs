// Stand-in for the Java side of the capture SDKs (the maker's barcode reader and camera enhancer, not served,
// and the phone's camera): the Java classes the two bindings call, registered with the JVM stand-in of
// Mono.Android. A program calls JavaSide.Register () once before it uses the bindings.
using System;
using Java.Interop.Jvm;

namespace Dynamsoft
{
	public static class JavaSide
	{
		internal const string Dbr = "com/dynamsoft/dbr/";
		internal const string Dce = "com/dynamsoft/dce/";

		/// <summary>
		/// Registers the SDK enums with the JVM stand-in (it finds the classes itself); calling it again does nothing more.
		/// </summary>
		public static void Register ()
		{
			Vm.RegisterEnum (Dce + "EnumCameraState", "DEFAULT", "OPENING", "OPENED", "CLOSING", "CLOSED");
			Vm.RegisterEnum (Dce + "EnumCameraPosition", "CP_BACK", "CP_FRONT");
			Vm.RegisterEnum (Dce + "EnumFocusMode", "DEFALUT", "FM_CONTINUOUS_AUTO", "FM_LOCKED");
			Vm.RegisterEnum (Dce + "EnumResolution", "DEFALUT", "RESOLUTION_AUTO", "RESOLUTION_480P", "RESOLUTION_720P", "RESOLUTION_1080P", "RESOLUTION_2K", "RESOLUTION_4K");
			Vm.RegisterEnum (Dbr + "EnumPresetTemplate", "DEFAULT", "VIDEO_SINGLE_BARCODE");
		}
	}

	/// <summary>
	/// The licence server stand-in: it refuses every key, so no licence is ever verified; decoding, frames,
	/// photos and results stay behind that gate.
	/// </summary>
	public static class LicenseServer
	{
		public const int NoLicense = -20000;
		public const int Refused = -20003;

		/// <summary>
		/// Sends the key to the server, which refuses it; the listener hears the failure and its error.
		/// </summary>
		internal static void Verify (object listener, string callback, Func<int, string, JThrowable> error)
		{
			var refusal = error (Refused, "The license server refused the license key.");
			if (listener != null)
				Vm.Call (listener, callback, false, refusal);
		}

		internal static JavaException NotLicensed (string what)
			=> new JavaException (new Dbr.BarcodeReaderException (NoLicense, "No license is verified: " + what + " needs a valid license."));
	}
}

namespace Dynamsoft.Dbr
{
	[JavaClass ("com/dynamsoft/dbr/BarcodeReaderException")]
	public class BarcodeReaderException : JException
	{
		public BarcodeReaderException (int errorCode, string message) : base (message.TrimEnd ('.') + " (error " + errorCode + ").") { }
	}
}

namespace Dynamsoft.Dce
{
	[JavaClass ("com/dynamsoft/dce/CameraEnhancerException")]
	public class CameraEnhancerException : JException
	{
		public const int FileNotFound = -10004;
		public const int JsonParseFailed = -10005;
		public const int CameraIdNotExist = -10006;
		public const int ParameterValueInvalid = -10038;

		public CameraEnhancerException (int errorCode, string message) : base (message + " (error " + errorCode + ")") { }

		internal static JavaException Invalid (string message) => new JavaException (new CameraEnhancerException (ParameterValueInvalid, message));
	}
}
