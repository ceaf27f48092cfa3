/*
 * Exposes a Java listener interface to .NET so that a C# class can implement it and receive one
 * callback carrying a bool and a Java exception.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    [System.Obsolete("This class is obsoleted in this android platform")]
    [global::Android.Runtime.Register("com/dynamsoft/dbr/DBRDLSLicenseVerificationListener", "", "Com.Dynamsoft.Dbr.IDBRDLSLicenseVerificationListenerInvoker")]
    public interface IDBRDLSLicenseVerificationListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The JNI signature (ZLjava/lang/Exception;)V means a Java boolean and an Exception are
        /// passed, and nothing is returned.
        /// </summary>
        [global::Android.Runtime.Register("DLSLicenseVerificationCallback", "(ZLjava/lang/Exception;)V", "GetDLSLicenseVerificationCallback_ZLjava_lang_Exception_Handler:Com.Dynamsoft.Dbr.IDBRDLSLicenseVerificationListenerInvoker, DCVXamarin.Droid.DBR")]
        
        void DLSLicenseVerificationCallback(bool p0, global::Java.Lang.Exception p1);
    }
}
