/*
 * Binds a Java listener interface whose callback gives a C# implementation an int, an ImageData
 * and a nullable TextResult array.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    [global::Android.Runtime.Register("com/dynamsoft/dbr/TextResultListener", "", "Com.Dynamsoft.Dbr.ITextResultListenerInvoker")]
    public interface ITextResultListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Uses the same Java method name, textResultCallback, as ITextResultCallback but a
        /// different signature: it takes ImageData in place of the trailing Object.
        /// </summary>
        [global::Android.Runtime.Register("textResultCallback", "(ILcom/dynamsoft/dbr/ImageData;[Lcom/dynamsoft/dbr/TextResult;)V", "GetTextResultCallback_ILcom_dynamsoft_dbr_ImageData_arrayLcom_dynamsoft_dbr_TextResult_Handler:Com.Dynamsoft.Dbr.ITextResultListenerInvoker, DCVXamarin.Droid.DBR")]
        
        void TextResultCallback(int p0, ImageData p1, TextResult?[]? p2);
    }
}
