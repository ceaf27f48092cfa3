/*
 * Maps a Java listener interface onto .NET so that an implementing C# object can be handed to Java
 * and called back with a bool and an exception.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    [global::Android.Runtime.Register("com/dynamsoft/dbr/DBRLicenseVerificationListener", "", "Com.Dynamsoft.Dbr.IDBRLicenseVerificationListenerInvoker")]
    public interface IDBRLicenseVerificationListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Java finds this callback by its Java name and JNI signature, so both must match the Java
        /// method exactly.
        /// </summary>
        [global::Android.Runtime.Register("DBRLicenseVerificationCallback", "(ZLjava/lang/Exception;)V", "GetDBRLicenseVerificationCallback_ZLjava_lang_Exception_Handler:Com.Dynamsoft.Dbr.IDBRLicenseVerificationListenerInvoker, DCVXamarin.Droid.DBR")]
        
        void DBRLicenseVerificationCallback(bool p0, global::Java.Lang.Exception p1);
    }
}
