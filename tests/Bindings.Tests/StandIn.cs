// Set-up shared by the binding tests: the SDK's Java side registered with the JVM stand-in, an activity, and
// a managed listener that Java calls back through the bindings' listener interfaces.
using System.Collections.Generic;
using Android.App;
using Com.Dynamsoft.Dbr;
using Com.Dynamsoft.Dce;

namespace Bindings.Tests
{
	public abstract class StandIn
	{
		static StandIn () => Dynamsoft.JavaSide.Register ();

		protected readonly Activity activity = new Activity ();
	}

	class Listener : Java.Lang.Object, IDBRLicenseVerificationListener, IDCELicenseVerificationListener, ITextResultListener,
		IDCEFrameListener, IDCEPhotoListener, IDCECameraStateListener
	{
		public readonly List<string> Calls = new List<string> ();

		public void DBRLicenseVerificationCallback (bool isSuccess, Java.Lang.Exception error) => Calls.Add (isSuccess + " " + error?.Message);
		public void DCELicenseVerificationCallback (bool isSuccess, Java.Lang.Exception error) => Calls.Add (isSuccess + " " + error?.Message);
		public void TextResultCallback (int frameId, ImageData image, TextResult[] results) => Calls.Add ("results");
		public void FrameOutputCallback (DCEFrame frame, long timeStamp) => Calls.Add ("frame");
		public void PhotoOutputCallback (byte[] photo) => Calls.Add ("photo");
		public void StateChangeCallback (EnumCameraState state) => Calls.Add (state.ToString ());
	}
}
