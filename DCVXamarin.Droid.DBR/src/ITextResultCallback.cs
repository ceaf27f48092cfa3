/*
 * Binds an obsolete Java callback interface that passes an int, a nullable TextResult array and an
 * extra Java object to a C# implementation.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    [System.Obsolete("This class is obsoleted in this android platform")]
    [global::Android.Runtime.Register("com/dynamsoft/dbr/TextResultCallback", "", "Com.Dynamsoft.Dbr.ITextResultCallbackInvoker")]
    public interface ITextResultCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// p2 arrives as an untyped Java object, and the array and its entries may each be null.
        /// </summary>
        [global::Android.Runtime.Register("textResultCallback", "(I[Lcom/dynamsoft/dbr/TextResult;Ljava/lang/Object;)V", "GetTextResultCallback_IarrayLcom_dynamsoft_dbr_TextResult_Ljava_lang_Object_Handler:Com.Dynamsoft.Dbr.ITextResultCallbackInvoker, DCVXamarin.Droid.DBR")]
        
        void TextResultCallback(int p0, TextResult?[]? p1, global::Java.Lang.Object? p2);
    }
}
