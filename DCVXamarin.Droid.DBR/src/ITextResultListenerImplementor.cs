using Android.Runtime;
using System;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// The Java listener behind the TextResult event: one is made for the first handler and set on the
    /// reader, and it raises the event for each callback.
    /// </summary>
    [Register ("mono/com/dynamsoft/dbr/TextResultListenerImplementor")]
    internal sealed class ITextResultListenerImplementor : Java.Lang.Object, ITextResultListener
    {
        object sender;

        public ITextResultListenerImplementor (object sender)
            : base (JNIEnv.StartCreateInstance ("mono/com/dynamsoft/dbr/TextResultListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance (Handle, "()V");
            this.sender = sender;
        }

#pragma warning disable 0649
        public EventHandler<TextResultEventArgs> Handler;
#pragma warning restore 0649

        public void TextResultCallback (int p0, ImageData p1, TextResult?[]? p2)
        {
            var __h = Handler;
            if (__h != null)
                __h (sender, new TextResultEventArgs (p0, p1, p2));
        }

        internal static bool __IsEmpty (ITextResultListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
