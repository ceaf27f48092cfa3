/*
 * Binds a Java interface with a single read-only Image property that returns ImageData or null.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    [global::Android.Runtime.Register("com/dynamsoft/dbr/ImageSource", "", "Com.Dynamsoft.Dbr.IImageSourceInvoker")]
    public interface IImageSource : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        ImageData? Image {
            // This getter maps to the Java getImage method, which takes no arguments and returns
            // ImageData.
            [global::Android.Runtime.Register("getImage", "()Lcom/dynamsoft/dbr/ImageData;", "GetGetImageHandler:Com.Dynamsoft.Dbr.IImageSourceInvoker, DCVXamarin.Droid.DBR")] get;
        }
    }
}
