/*
 * Declares the .NET binding of the Java DCELicenseVerificationListener interface; the register
 * attribute maps the Java callback to a handler on the named invoker type.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
    [global::Android.Runtime.RegisterAttribute ("com/dynamsoft/dce/DCELicenseVerificationListener", "", "Com.Dynamsoft.Dce.IDCELicenseVerificationListenerInvoker")]
    public interface IDCELicenseVerificationListener : IJavaObject, IDisposable, IJavaPeerable {
        /// <summary>
        /// Java passes a boolean and an Exception that may be null, and expects no return value.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("DCELicenseVerificationCallback","(ZLjava/lang/Exception;)V", "GetDCELicenseVerificationCallback_ZLjava_lang_Exception_Handler:Com.Dynamsoft.Dce.IDCELicenseVerificationListenerInvoker, DCVXamarin.Droid.DCE")]
        void DCELicenseVerificationCallback (bool p0, global::Java.Lang.Exception? p1);

    }

}
