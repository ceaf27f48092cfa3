using Android.Runtime;
using System;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// The Java listener behind the IntermediateResult event: one is made for the first handler and set on the
    /// reader, and it raises the event for each callback.
    /// </summary>
    [Register ("mono/com/dynamsoft/dbr/IntermediateResultListenerImplementor")]
    internal sealed class IIntermediateResultListenerImplementor : Java.Lang.Object, IIntermediateResultListener
    {
        object sender;

        public IIntermediateResultListenerImplementor (object sender)
            : base (JNIEnv.StartCreateInstance ("mono/com/dynamsoft/dbr/IntermediateResultListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance (Handle, "()V");
            this.sender = sender;
        }

#pragma warning disable 0649
        public EventHandler<IntermediateResultEventArgs> Handler;
#pragma warning restore 0649

        public void IntermediateResultCallback (int p0, ImageData p1, IntermediateResult?[]? p2)
        {
            var __h = Handler;
            if (__h != null)
                __h (sender, new IntermediateResultEventArgs (p0, p1, p2));
        }

        internal static bool __IsEmpty (IIntermediateResultListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
