using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
    [global::Android.Runtime.RegisterAttribute ("com/dynamsoft/dce/DCEPhotoListener", "", "Com.Dynamsoft.Dce.IDCEPhotoListenerInvoker")]
    public interface IDCEPhotoListener : IJavaObject, IDisposable, IJavaPeerable {
        /// <summary>
        /// The photo arrives as a Java byte array, which may be null.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("photoOutputCallback","([B)V", "GetPhotoOutputCallback_arrayBHandler:Com.Dynamsoft.Dce.IDCEPhotoListenerInvoker, DCVXamarin.Droid.DCE")]
        void PhotoOutputCallback (byte[]? p0);

    }

}
