/*
 * Turns the Java photo callback into a .NET event: the constructor creates the Java peer and
 * stores the sender, and each callback wraps the byte array in DCEPhotoEventArgs and invokes
 * Handler with that sender.
 */
using Android.Runtime;

namespace Com.Dynamsoft.Dce {
    [global::Android.Runtime.RegisterAttribute ("mono/com/dynamsoft/dce/DCEPhotoListenerImplementor")]
    internal sealed class IDCEPhotoListenerImplementor : global::Java.Lang.Object, global::Com.Dynamsoft.Dce.IDCEPhotoListener {
        object sender;
        public global::System.EventHandler<DCEPhotoEventArgs> Handler;

        public IDCEPhotoListenerImplementor (object sender)
            : base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dynamsoft/dce/DCEPhotoListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }

        public void PhotoOutputCallback (byte[]? p0)
        {
            // The local copy makes the null check and the call use the same delegate.
            global::System.EventHandler<DCEPhotoEventArgs>? handler = this.Handler;
            if (handler != null)
                handler (this.sender, new DCEPhotoEventArgs (p0));
        }

        internal static bool __IsEmpty (IDCEPhotoListenerImplementor value)
        {
            // True when no subscriber remains.
            return value.Handler == null;
        }
    }
}
