/*
 * Binds an obsolete Java callback interface that passes an int, a nullable IntermediateResult
 * array and an arbitrary Java object; C# classes implement it so Java can call them.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    [System.Obsolete("This class is obsoleted in this android platform")]
    [global::Android.Runtime.Register("com/dynamsoft/dbr/IntermediateResultCallback", "", "Com.Dynamsoft.Dbr.IIntermediateResultCallbackInvoker")]
    public interface IIntermediateResultCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Both the array and its elements may be null, so implementations must check each one
        /// before using it.
        /// </summary>
        [global::Android.Runtime.Register("intermediateResultCallback", "(I[Lcom/dynamsoft/dbr/IntermediateResult;Ljava/lang/Object;)V", "GetIntermediateResultCallback_IarrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_Object_Handler:Com.Dynamsoft.Dbr.IIntermediateResultCallbackInvoker, DCVXamarin.Droid.DBR")]
        
        void IntermediateResultCallback(int p0, IntermediateResult?[]? p1, global::Java.Lang.Object? p2);
    }
}
