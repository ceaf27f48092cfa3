/*
 * Binds a Java listener interface with one callback that takes a bool and a Java exception; the
 * Obsolete attribute makes any C# use of it raise a warning.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    [System.Obsolete("This class is obsoleted in this android platform")]
    [global::Android.Runtime.Register("com/dynamsoft/dbr/DBRServerLicenseVerificationListener", "", "Com.Dynamsoft.Dbr.IDBRServerLicenseVerificationListenerInvoker")]
    public interface IDBRServerLicenseVerificationListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The Java method is lowercase licenseVerificationCallback while the C# member is
        /// LicenseVerificationCallback, and this Register entry links the two.
        /// </summary>
        [global::Android.Runtime.Register("licenseVerificationCallback", "(ZLjava/lang/Exception;)V", "GetLicenseVerificationCallback_ZLjava_lang_Exception_Handler:Com.Dynamsoft.Dbr.IDBRServerLicenseVerificationListenerInvoker, DCVXamarin.Droid.DBR")]
        
        void LicenseVerificationCallback(bool p0, global::Java.Lang.Exception p1);
    }
}
