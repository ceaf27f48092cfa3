using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCEPhotoListener']"
    [global::Android.Runtime.RegisterAttribute ("com/dynamsoft/dce/DCEPhotoListener", "", "Com.Dynamsoft.Dce.IDCEPhotoListenerInvoker")]
    public interface IDCEPhotoListener : IJavaObject, IDisposable, IJavaPeerable {
        /// <summary>
        /// The photo arrives as a Java byte array, which may be null.
        /// </summary>
        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCEPhotoListener']/method[@name='photoOutputCallback' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [global::Android.Runtime.RegisterAttribute("photoOutputCallback","([B)V", "GetPhotoOutputCallback_arrayBHandler:Com.Dynamsoft.Dce.IDCEPhotoListenerInvoker, DCVXamarin.Droid.DCE")]
        void PhotoOutputCallback (byte[]? p0);

    }

}
