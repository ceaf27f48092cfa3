/*
 * Binds a Java listener that hands an int, an ImageData and a nullable IntermediateResult array to
 * a C# implementation through the invoker named in Register.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    [global::Android.Runtime.Register("com/dynamsoft/dbr/IntermediateResultListener", "", "Com.Dynamsoft.Dbr.IIntermediateResultListenerInvoker")]
    public interface IIntermediateResultListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// p1 is declared non-nullable, unlike the array, whose elements may also be null.
        /// </summary>
        [global::Android.Runtime.Register("intermediateResultCallback", "(ILcom/dynamsoft/dbr/ImageData;[Lcom/dynamsoft/dbr/IntermediateResult;)V", "GetIntermediateResultCallback_ILcom_dynamsoft_dbr_ImageData_arrayLcom_dynamsoft_dbr_IntermediateResult_Handler:Com.Dynamsoft.Dbr.IIntermediateResultListenerInvoker, DCVXamarin.Droid.DBR")]
        
        void IntermediateResultCallback(int p0, ImageData p1, IntermediateResult?[]? p2);
    }
}
