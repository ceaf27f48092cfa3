/*
 * Exposes a Java barcode reader class to managed Android code by wrapping a Java object in a
 * managed peer and forwarding each property and method across JNI. Calls go through the shared
 * _members table, which caches method IDs under name.signature strings. Each wrapper converts its
 * arguments to JNI values, calls Java, turns the returned local reference into managed objects,
 * and releases its temporary references in a finally block. For overridable members, a lazily
 * built delegate and a static n_ callback let Java call a managed subclass override, converting in
 * the other direction. Two events sit on top of the listener setters.
 */
using Android.Runtime;
using Com.Dynamsoft.Dbr;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime;
using Android.Graphics;
using System.IO;
using Com.Dynamsoft.Dce;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// Binds this managed type to the Java class named in JNI slash form, so the runtime maps Java
    /// objects of that class to this peer type. DoNotGenerateAcw = true tells the Android build not
    /// to emit a Java callable wrapper for this type itself, because the Java class already exists;
    /// a managed subclass is a separate type and is not covered by this flag.
    /// </summary>
    [Register ("com/dynamsoft/dbr/BarcodeReader", DoNotGenerateAcw = true)]
    public class BarcodeReader : Java.Lang.Object
    {
        /// <summary>
        /// Peer-member table shared by every instance and by the static members. It resolves the
        /// Java class on first use and caches each method ID under its __id string, so a method is
        /// looked up through JNI once rather than on every call. Each property and method below
        /// dispatches through it, and the string passed here must name the same Java class as the
        /// Register attribute.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/BarcodeReader", typeof (BarcodeReader));

        /// <summary>
        /// Raw JNI handle of the Java class reference held by the peer table. It is internal, so
        /// only code in this assembly can read it, and the reference belongs to _members, so
        /// callers must not delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the shared table to the Java.Lang.Object base, so base-class machinery resolves
        /// methods through the same cache as the members below. The two attributes only hide the
        /// member from the debugger and from editor completion; they do not change behaviour.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the declared binding, the Java class and the
        /// managed BarcodeReader type, rather than the runtime class of a subclass instance; the
        /// base class uses them when it needs the type this binding was declared for.
        /// </summary>
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Activation constructor: wraps a Java object that already exists instead of creating one.
        /// The runtime uses it when a Java reference reaches managed code with no live peer, as can
        /// happen in the n_ callbacks below; transfer says whether the new peer takes over the
        /// reference (TransferLocalRef) or leaves the caller's reference alone (DoNotTransfer).
        /// </summary>
        protected BarcodeReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its no-argument constructor, signature "()V". The base
        /// call with IntPtr.Zero and DoNotTransfer leaves the peer unbound until the steps below
        /// attach a real handle.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe BarcodeReader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";
            // Handle is already set when this constructor runs as part of activating a peer for a
            // Java object that exists already, so the method returns early and no second Java
            // object is made.
            if (Handle != IntPtr.Zero)
                return;
            // Passing GetType() rather than typeof(BarcodeReader) matters for subclasses: when the
            // runtime type is a managed subclass, the Java object is created from that subclass's
            // Java wrapper class, which is how Java-side virtual calls later reach managed
            // overrides through the n_ callbacks.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            // The returned local reference is handed to the peer with TransferLocalRef, so the
            // peer keeps its own reference and the local one is released.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Construction is split into a start and a finish step; for a subclass the Java
            // constructor runs in the finish step, after the handle is attached, so callbacks made
            // during construction find this peer.
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// Creates the Java object through its one-string constructor, signature
        /// "(Ljava/lang/String;)V", passing the license text. Like the no-argument constructor, it
        /// returns early when a handle is already attached.
        /// </summary>
        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        [Obsolete ("deprecated")]
        public unsafe BarcodeReader (string license) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Ljava/lang/String;)V";
            if (Handle != IntPtr.Zero)
                return;
            // The managed string becomes a Java string local reference before the try block; the
            // finally below deletes it whether construction succeeds or throws, so each call
            // leaves no local reference behind.
            IntPtr native_license = JNIEnv.NewString (license);
            try {
                // A one-slot argument array on the stack carries the string handle; it lives only
                // in this call frame, which is long enough because both create steps finish before
                // the method returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_license);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_license);
            }
        }

        /// <summary>
        /// Cached marshalling delegate for the getter override callback. It stays null until the
        /// runtime first asks for it, which happens when a managed subclass that overrides
        /// DuplicateForgetTime has its Java methods registered.
        /// </summary>
        static Delegate cb_getDuplicateForgetTime;
        /// <summary>
        /// Connector named in the getter's Register attribute. It creates the delegate on the first
        /// request and returns that same instance afterwards, so the wrapper is not rebuilt each
        /// time it is asked for.
        /// </summary>
        static Delegate GetGetDuplicateForgetTimeHandler ()
        {
            if (cb_getDuplicateForgetTime == null)
                cb_getDuplicateForgetTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDuplicateForgetTime));
            return cb_getDuplicateForgetTime;
        }

        /// <summary>
        /// Entry point Java calls for getDuplicateForgetTime on a managed subclass. The Java this
        /// reference is resolved to its managed peer with DoNotTransfer, because the reference
        /// belongs to the calling JNI frame and must not be released here.
        /// </summary>
        static int n_GetDuplicateForgetTime (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reading the virtual property runs the subclass override, and the int goes back to
            // Java unconverted.
            return __this.DuplicateForgetTime;
        }

        static Delegate cb_setDuplicateForgetTime_I;
        static Delegate GetSetDuplicateForgetTime_IHandler ()
        {
            if (cb_setDuplicateForgetTime_I == null)
                cb_setDuplicateForgetTime_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDuplicateForgetTime_I));
            return cb_setDuplicateForgetTime_I;
        }

        /// <summary>
        /// Setter callback counterpart: the int arrives unconverted and is assigned through the
        /// virtual property, so the subclass setter sees exactly the value Java passed.
        /// </summary>
        static void n_SetDuplicateForgetTime_I (IntPtr jnienv, IntPtr native__this, int time)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DuplicateForgetTime = time;
        }

        /// <summary>
        /// Forwards to the Java getter and setter pair. Both accessors are virtual so a subclass
        /// can override them, and Java reaches those overrides through the two connectors named in
        /// the Register attributes. No range check is made here; any int, including zero or a
        /// negative value, goes to Java unchanged.
        /// </summary>
        public virtual unsafe int DuplicateForgetTime {
            [Register ("getDuplicateForgetTime", "()I", "GetGetDuplicateForgetTimeHandler")]
            get {
                // The id joins the Java method name and its JNI signature with a dot: "()I" means
                // no arguments and an int result. The peer table resolves the method from this
                // string the first time and reuses the cached ID after that.
                const string __id = "getDuplicateForgetTime.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            [Register ("setDuplicateForgetTime", "(I)V", "GetSetDuplicateForgetTime_IHandler")]
            set {
                const string __id = "setDuplicateForgetTime.(I)V";
                // One stackalloc slot holds the new value; JniArgumentValue stores the int
                // directly, so no local reference is created and nothing needs releasing.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Cached delegate for the boolean getter override callback; PP_Z means the two pointers
        /// and a boolean result.
        /// </summary>
        static Delegate cb_getEnabledDuplicateFilterStatus;
        static Delegate GetGetEnabledDuplicateFilterStatusHandler ()
        {
            if (cb_getEnabledDuplicateFilterStatus == null)
                cb_getEnabledDuplicateFilterStatus = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetEnabledDuplicateFilterStatus));
            return cb_getEnabledDuplicateFilterStatus;
        }

        /// <summary>
        /// Java calls this when a managed subclass overrides EnabledDuplicateFilterStatus; the peer
        /// is resolved without taking over the reference and the override's value is returned.
        /// </summary>
        static bool n_GetEnabledDuplicateFilterStatus (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EnabledDuplicateFilterStatus;
        }

        /// <summary>
        /// Read-only: the Java getter "()Z" returns a boolean. Values go the other way through
        /// EnableDuplicateFilter, which calls a separate Java method, so this property has no
        /// setter.
        /// </summary>
        public virtual unsafe bool EnabledDuplicateFilterStatus {
            [Register ("getEnabledDuplicateFilterStatus", "()Z", "GetGetEnabledDuplicateFilterStatusHandler")]
            get {
                const string __id = "getEnabledDuplicateFilterStatus.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
        }

        /// <summary>
        /// Cached delegate for the result-verification getter callback, with the same PP_Z shape as
        /// the duplicate-filter getter above.
        /// </summary>
        static Delegate cb_getEnabledResultVerificationStatus;
        static Delegate GetGetEnabledResultVerificationStatusHandler ()
        {
            if (cb_getEnabledResultVerificationStatus == null)
                cb_getEnabledResultVerificationStatus = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetEnabledResultVerificationStatus));
            return cb_getEnabledResultVerificationStatus;
        }

        /// <summary>
        /// Resolves the peer for the Java this reference without releasing it and returns the
        /// override's boolean.
        /// </summary>
        static bool n_GetEnabledResultVerificationStatus (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EnabledResultVerificationStatus;
        }

        /// <summary>
        /// Read-only boolean getter over "()Z"; EnableResultVerification is the separate method
        /// that passes a value in.
        /// </summary>
        public virtual unsafe bool EnabledResultVerificationStatus {
            [Register ("getEnabledResultVerificationStatus", "()Z", "GetGetEnabledResultVerificationStatusHandler")]
            get {
                const string __id = "getEnabledResultVerificationStatus.()Z";
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
        }

        /// <summary>
        /// Cached delegate for the MinImageReadingInterval getter callback; PP_I, so no arguments
        /// and an int result.
        /// </summary>
        static Delegate cb_getMinImageReadingInterval;
        static Delegate GetGetMinImageReadingIntervalHandler ()
        {
            if (cb_getMinImageReadingInterval == null)
                cb_getMinImageReadingInterval = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetMinImageReadingInterval));
            return cb_getMinImageReadingInterval;
        }

        /// <summary>
        /// Java reaches this when a subclass overrides the getter; the int is returned as is.
        /// </summary>
        static int n_GetMinImageReadingInterval (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.MinImageReadingInterval;
        }

        /// <summary>
        /// Cached delegate for the setter callback; PPI_V takes one int and returns void.
        /// </summary>
        static Delegate cb_setMinImageReadingInterval_I;
        static Delegate GetSetMinImageReadingInterval_IHandler ()
        {
            if (cb_setMinImageReadingInterval_I == null)
                cb_setMinImageReadingInterval_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetMinImageReadingInterval_I));
            return cb_setMinImageReadingInterval_I;
        }

        /// <summary>
        /// Assigns the int Java passed through the virtual property, so the subclass setter runs.
        /// </summary>
        static void n_SetMinImageReadingInterval_I (IntPtr jnienv, IntPtr native__this, int interval)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MinImageReadingInterval = interval;
        }

        /// <summary>
        /// Same int getter and setter forwarding as DuplicateForgetTime. Values pass through with
        /// no clamping here, so the Java method alone decides which values it accepts.
        /// </summary>
        public virtual unsafe int MinImageReadingInterval {
            [Register ("getMinImageReadingInterval", "()I", "GetGetMinImageReadingIntervalHandler")]
            get {
                const string __id = "getMinImageReadingInterval.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            [Register ("setMinImageReadingInterval", "(I)V", "GetSetMinImageReadingInterval_IHandler")]
            set {
                // Signature "(I)V": one int in, nothing back; the value is held directly in the
                // single argument slot.
                const string __id = "setMinImageReadingInterval.(I)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Cached delegate for the object-returning getter callback; PP_L returns a JNI reference
        /// handle instead of a primitive.
        /// </summary>
        static Delegate cb_getRuntimeSettings;
        static Delegate GetGetRuntimeSettingsHandler ()
        {
            if (cb_getRuntimeSettings == null)
                cb_getRuntimeSettings = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetRuntimeSettings));
            return cb_getRuntimeSettings;
        }

        /// <summary>
        /// Hands the override's settings object to Java as a new local reference made by
        /// ToLocalJniHandle; the calling JNI frame owns that reference and releases it after the
        /// callback returns.
        /// </summary>
        static IntPtr n_GetRuntimeSettings (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.RuntimeSettings);
        }

        /// <summary>
        /// Get-only property that calls the Java getter on every read, so two reads are two JNI
        /// calls. Changes go back through UpdateRuntimeSettings(PublicRuntimeSettings), which takes
        /// the same type.
        /// </summary>
        public virtual unsafe PublicRuntimeSettings RuntimeSettings {
            [Register ("getRuntimeSettings", "()Lcom/dynamsoft/dbr/PublicRuntimeSettings;", "GetGetRuntimeSettingsHandler")]
            get {
                const string __id = "getRuntimeSettings.()Lcom/dynamsoft/dbr/PublicRuntimeSettings;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject with TransferLocalRef either reuses the live peer already registered
                // for that Java object or creates a new one, and in both cases releases the local
                // reference the call returned.
                return Java.Lang.Object.GetObject<PublicRuntimeSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Static read-only property. It is called through StaticMethods with no instance, and its
        /// Register attribute leaves the connector empty because a static member cannot be
        /// overridden, so Java never needs a callback for it.
        /// </summary>
        public static unsafe string Version {
            [Register ("getVersion", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getVersion.()Ljava/lang/String;";
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // JNIEnv.GetString copies the Java string into a managed string and, under
                // TransferLocalRef, deletes the returned local reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate for the AppendTplFileToRuntimeSettings override callback; PPLI_V takes one
        /// reference and one int and returns void.
        /// </summary>
        static Delegate cb_appendTplFileToRuntimeSettings_Ljava_lang_String_I;
        static Delegate GetAppendTplFileToRuntimeSettings_Ljava_lang_String_IHandler ()
        {
            if (cb_appendTplFileToRuntimeSettings_Ljava_lang_String_I == null)
                cb_appendTplFileToRuntimeSettings_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_AppendTplFileToRuntimeSettings_Ljava_lang_String_I));
            return cb_appendTplFileToRuntimeSettings_Ljava_lang_String_I;
        }

        /// <summary>
        /// Turns the Java string into a managed string without freeing the caller's reference, then
        /// calls the virtual method so an override receives the path and the unchanged priority
        /// int.
        /// </summary>
        static void n_AppendTplFileToRuntimeSettings_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_filePath, int emSettingPriority)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var filePath = JNIEnv.GetString (native_filePath, JniHandleOwnership.DoNotTransfer);
            __this.AppendTplFileToRuntimeSettings (filePath, emSettingPriority);
        }

        /// <summary>
        /// Passes a file path and a priority int to the Java method "(Ljava/lang/String;I)V". This
        /// wrapper neither opens nor checks the file; what happens for a missing or unreadable path
        /// is decided by the Java method.
        /// </summary>
        [Register ("appendTplFileToRuntimeSettings", "(Ljava/lang/String;I)V", "GetAppendTplFileToRuntimeSettings_Ljava_lang_String_IHandler")]
        public virtual unsafe void AppendTplFileToRuntimeSettings (string filePath, int emSettingPriority)
        {
            const string __id = "appendTplFileToRuntimeSettings.(Ljava/lang/String;I)V";
            // NewString runs before the try; the finally deletes the local reference even when the
            // Java call throws, so repeated calls do not fill the JNI local reference table.
            IntPtr native_filePath = JNIEnv.NewString (filePath);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_filePath);
                // The priority is stored as a plain int in the second slot; slot order must follow
                // the signature, string first and int second.
                __args [1] = new JniArgumentValue (emSettingPriority);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_filePath);
            }
        }

        /// <summary>
        /// Delegate for the AppendTplStringToRuntimeSettings callback, the same PPLI_V shape as the
        /// file variant.
        /// </summary>
        static Delegate cb_appendTplStringToRuntimeSettings_Ljava_lang_String_I;
        static Delegate GetAppendTplStringToRuntimeSettings_Ljava_lang_String_IHandler ()
        {
            if (cb_appendTplStringToRuntimeSettings_Ljava_lang_String_I == null)
                cb_appendTplStringToRuntimeSettings_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_AppendTplStringToRuntimeSettings_Ljava_lang_String_I));
            return cb_appendTplStringToRuntimeSettings_Ljava_lang_String_I;
        }

        /// <summary>
        /// Converts the Java content string without releasing it and forwards it with the priority
        /// to the virtual method.
        /// </summary>
        static void n_AppendTplStringToRuntimeSettings_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_content, int emSettingPriority)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var content = JNIEnv.GetString (native_content, JniHandleOwnership.DoNotTransfer);
            __this.AppendTplStringToRuntimeSettings (content, emSettingPriority);
        }

        /// <summary>
        /// Same shape and signature as AppendTplFileToRuntimeSettings, but the string itself is
        /// passed as content rather than as a path. A null content string is passed as a Java null.
        /// </summary>
        [Register ("appendTplStringToRuntimeSettings", "(Ljava/lang/String;I)V", "GetAppendTplStringToRuntimeSettings_Ljava_lang_String_IHandler")]
        public virtual unsafe void AppendTplStringToRuntimeSettings (string content, int emSettingPriority)
        {
            const string __id = "appendTplStringToRuntimeSettings.(Ljava/lang/String;I)V";
            // The content string may be large; it is converted once into a Java string and that
            // single local reference is deleted in the finally.
            IntPtr native_content = JNIEnv.NewString (content);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_content);
                __args [1] = new JniArgumentValue (emSettingPriority);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_content);
            }
        }

        /// <summary>
        /// Delegate for the protected DecodeBase64 override; PPLL_L takes two references and
        /// returns one.
        /// </summary>
        static Delegate cb_decodeBase64_Ljava_lang_String_Ljava_lang_String_;
        static Delegate GetDecodeBase64_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_decodeBase64_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_decodeBase64_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_DecodeBase64_Ljava_lang_String_Ljava_lang_String_));
            return cb_decodeBase64_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts both Java strings to managed strings, calls the protected virtual method and
        /// turns the returned TextResult array into a new Java array local reference for the
        /// caller.
        /// </summary>
        static IntPtr n_DecodeBase64_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_base64, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var base64 = JNIEnv.GetString (native_base64, JniHandleOwnership.DoNotTransfer);
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeBase64 (base64, templateName));
        }

        /// <summary>
        /// Protected, so only a subclass can call it from managed code, yet still virtual with a
        /// connector so Java can reach an override. Two strings go in and a TextResult array comes
        /// back.
        /// </summary>
        [Register ("decodeBase64", "(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeBase64_Ljava_lang_String_Ljava_lang_String_Handler")]
        protected virtual unsafe TextResult[] DecodeBase64 (string base64, string templateName)
        {
            const string __id = "decodeBase64.(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            // Both strings are converted before the try block, and the finally deletes both local
            // references after the call.
            IntPtr native_base64 = JNIEnv.NewString (base64);
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_base64);
                __args [1] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // GetArray with typeof(TextResult) builds a managed array with one peer per Java
                // element and, under TransferLocalRef, releases the returned array reference.
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                JNIEnv.DeleteLocalRef (native_base64);
                JNIEnv.DeleteLocalRef (native_templateName);
            }
        }

        /// <summary>
        /// Delegate for the one-string DecodeBase64String override; PPL_L takes one reference and
        /// returns one.
        /// </summary>
        static Delegate cb_decodeBase64String_Ljava_lang_String_;
        static Delegate GetDecodeBase64String_Ljava_lang_String_Handler ()
        {
            if (cb_decodeBase64String_Ljava_lang_String_ == null)
                cb_decodeBase64String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_DecodeBase64String_Ljava_lang_String_));
            return cb_decodeBase64String_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string, runs the override, and returns its TextResult array to Java as
        /// a new array reference.
        /// </summary>
        static IntPtr n_DecodeBase64String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_base64)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var base64 = JNIEnv.GetString (native_base64, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeBase64String (base64));
        }

        /// <summary>
        /// Public one-string decode, signature "(Ljava/lang/String;)" returning a TextResult array.
        /// It shares the Java name decodeBase64String with the obsolete two-string overload; the
        /// signature in __id is what tells them apart.
        /// </summary>
        [Register ("decodeBase64String", "(Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeBase64String_Ljava_lang_String_Handler")]
        public virtual unsafe TextResult[] DecodeBase64String (string base64)
        {
            const string __id = "decodeBase64String.(Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            // The string's local reference is deleted in the finally whether the decode returns or
            // throws.
            IntPtr native_base64 = JNIEnv.NewString (base64);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_base64);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The returned Java array is turned into managed TextResult peers and its local
                // reference released in the same call.
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                JNIEnv.DeleteLocalRef (native_base64);
            }
        }

        /// <summary>
        /// Separate delegate field for the two-string overload, because each Java overload needs
        /// its own cached callback.
        /// </summary>
        static Delegate cb_decodeBase64String_Ljava_lang_String_Ljava_lang_String_;
        /// <summary>
        /// The Obsolete attribute on this connector and on its callback mirrors the one on the
        /// public overload they serve.
        /// </summary>
        [Obsolete]
        static Delegate GetDecodeBase64String_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_decodeBase64String_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_decodeBase64String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_DecodeBase64String_Ljava_lang_String_Ljava_lang_String_));
            return cb_decodeBase64String_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the base64 text and template name, calls the obsolete overload, and returns the
        /// results to Java as a new array.
        /// </summary>
        [Obsolete]
        static IntPtr n_DecodeBase64String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_base64, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var base64 = JNIEnv.GetString (native_base64, JniHandleOwnership.DoNotTransfer);
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeBase64String (base64, templateName));
        }

        /// <summary>
        /// Obsolete overload that adds a template name. Its signature
        /// "(Ljava/lang/String;Ljava/lang/String;)" differs from the one-argument version only by
        /// the second string.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("decodeBase64String", "(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeBase64String_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe TextResult[] DecodeBase64String (string base64, string templateName)
        {
            const string __id = "decodeBase64String.(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_base64 = JNIEnv.NewString (base64);
            // Both NewString calls come before the try, and the finally deletes both references
            // after the call.
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_base64);
                __args [1] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                JNIEnv.DeleteLocalRef (native_base64);
                JNIEnv.DeleteLocalRef (native_templateName);
            }
        }

        /// <summary>
        /// Delegate for the five-argument DecodeBuffer callback; PPLIIII_L reads as one reference
        /// (the byte array), four ints, and a reference result.
        /// </summary>
        static Delegate cb_decodeBuffer_arrayBIIII;
        static Delegate GetDecodeBuffer_arrayBIIIIHandler ()
        {
            if (cb_decodeBuffer_arrayBIIII == null)
                cb_decodeBuffer_arrayBIIII = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLIIII_L (n_DecodeBuffer_arrayBIIII));
            return cb_decodeBuffer_arrayBIIII;
        }

        /// <summary>
        /// Java reaches this when a subclass overrides the five-argument DecodeBuffer. The Java
        /// byte array is copied into a new managed array, and the override works on that copy.
        /// </summary>
        static IntPtr n_DecodeBuffer_arrayBIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer, int width, int height, int stride, int enumImagePixelFormat)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var buffer = (byte[]) JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
            // The result array is converted before the copy-back below, so the value handed to
            // Java is fixed before the buffer is touched again.
            IntPtr __ret = JNIEnv.NewArray (__this.DecodeBuffer (buffer, width, height, stride, enumImagePixelFormat));
            // Any changes the override made to its managed copy are written back into the Java
            // array, so the Java caller sees the buffer as the override left it. A null array is
            // skipped because there is nothing to copy.
            if (buffer != null)
                JNIEnv.CopyArray (buffer, native_buffer);
            return __ret;
        }

        /// <summary>
        /// Decodes a raw pixel buffer described by width, height, stride and a pixel-format int,
        /// signature "([BIIII)": a byte array followed by four ints. None of these values are
        /// checked here; whether stride and format fit the buffer is left to the Java method.
        /// </summary>
        [Register ("decodeBuffer", "([BIIII)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeBuffer_arrayBIIIIHandler")]
        public virtual unsafe TextResult[] DecodeBuffer (byte[] buffer, int width, int height, int stride, int enumImagePixelFormat)
        {
            const string __id = "decodeBuffer.([BIIII)[Lcom/dynamsoft/dbr/TextResult;";
            // NewArray copies the whole managed buffer into a fresh Java byte array, so cost grows
            // with size: a 1280 by 720 buffer at one byte per pixel is 921,600 bytes copied in,
            // and the same again copied back in the finally block.
            IntPtr native_buffer = JNIEnv.NewArray (buffer);
            try {
                // Five slots in signature order: array handle, width, height, stride, then the
                // format int.
                JniArgumentValue* __args = stackalloc JniArgumentValue [5];
                __args [0] = new JniArgumentValue (native_buffer);
                __args [1] = new JniArgumentValue (width);
                __args [2] = new JniArgumentValue (height);
                __args [3] = new JniArgumentValue (stride);
                __args [4] = new JniArgumentValue (enumImagePixelFormat);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                // Copying the Java array back into the managed buffer makes any in-place change by
                // the Java method visible to the caller. The local array reference is deleted
                // inside the same null check, since a null buffer leaves no array to copy from.
                if (buffer != null) {
                    JNIEnv.CopyArray (native_buffer, buffer);
                    JNIEnv.DeleteLocalRef (native_buffer);
                }
                // GC.KeepAlive keeps the managed buffer reachable until the finally block ends, so
                // it cannot be collected while the copy-back is still pending.
                GC.KeepAlive (buffer);
            }
        }

        /// <summary>
        /// Separate delegate for the obsolete six-argument DecodeBuffer; PPLIIIIL_L adds a trailing
        /// string reference to the five-argument shape.
        /// </summary>
        static Delegate cb_decodeBuffer_arrayBIIIILjava_lang_String_;
        [Obsolete]
        static Delegate GetDecodeBuffer_arrayBIIIILjava_lang_String_Handler ()
        {
            if (cb_decodeBuffer_arrayBIIIILjava_lang_String_ == null)
                cb_decodeBuffer_arrayBIIIILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLIIIIL_L (n_DecodeBuffer_arrayBIIIILjava_lang_String_));
            return cb_decodeBuffer_arrayBIIIILjava_lang_String_;
        }

        /// <summary>
        /// Same copy-in, override, copy-back sequence as the five-argument callback, with the
        /// template name converted from a Java string as well.
        /// </summary>
        [Obsolete]
        static IntPtr n_DecodeBuffer_arrayBIIIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer, int width, int height, int stride, int enumImagePixelFormat, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var buffer = (byte[]) JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.NewArray (__this.DecodeBuffer (buffer, width, height, stride, enumImagePixelFormat, templateName));
            // Copy-back into the Java array runs only for a non-null array, after the result has
            // been converted.
            if (buffer != null)
                JNIEnv.CopyArray (buffer, native_buffer);
            return __ret;
        }

        /// <summary>
        /// Obsolete overload that adds a template name after the four ints; signature
        /// "([BIIIILjava/lang/String;)".
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("decodeBuffer", "([BIIIILjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeBuffer_arrayBIIIILjava_lang_String_Handler")]
        public virtual unsafe TextResult[] DecodeBuffer (byte[] buffer, int width, int height, int stride, int enumImagePixelFormat, string templateName)
        {
            const string __id = "decodeBuffer.([BIIIILjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_buffer = JNIEnv.NewArray (buffer);
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                // Six slots, the template name last, matching the signature order.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue (native_buffer);
                __args [1] = new JniArgumentValue (width);
                __args [2] = new JniArgumentValue (height);
                __args [3] = new JniArgumentValue (stride);
                __args [4] = new JniArgumentValue (enumImagePixelFormat);
                __args [5] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                // Buffer copy-back and release follow the same null check as the five-argument
                // overload; the template string reference is deleted separately because it exists
                // whether or not the buffer is null.
                if (buffer != null) {
                    JNIEnv.CopyArray (native_buffer, buffer);
                    JNIEnv.DeleteLocalRef (native_buffer);
                }
                JNIEnv.DeleteLocalRef (native_templateName);
                GC.KeepAlive (buffer);
            }
        }

        /// <summary>
        /// Delegate for the ImageData overload of DecodeBuffer; PPL_L, one reference in and one
        /// out.
        /// </summary>
        static Delegate cb_decodeBuffer_Lcom_dynamsoft_dbr_ImageData_;
        static Delegate GetDecodeBuffer_Lcom_dynamsoft_dbr_ImageData_Handler ()
        {
            if (cb_decodeBuffer_Lcom_dynamsoft_dbr_ImageData_ == null)
                cb_decodeBuffer_Lcom_dynamsoft_dbr_ImageData_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_DecodeBuffer_Lcom_dynamsoft_dbr_ImageData_));
            return cb_decodeBuffer_Lcom_dynamsoft_dbr_ImageData_;
        }

        /// <summary>
        /// Resolves the ImageData argument to its managed peer without taking over the reference,
        /// then returns the override's results as a new array reference.
        /// </summary>
        static IntPtr n_DecodeBuffer_Lcom_dynamsoft_dbr_ImageData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageData)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var imageData = Java.Lang.Object.GetObject<ImageData> (native_imageData, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeBuffer (imageData));
        }

        /// <summary>
        /// Takes an ImageData peer instead of raw arguments. No new reference is made: the peer's
        /// own handle is passed, and null becomes a Java null.
        /// </summary>
        [Register ("decodeBuffer", "(Lcom/dynamsoft/dbr/ImageData;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeBuffer_Lcom_dynamsoft_dbr_ImageData_Handler")]
        public virtual unsafe TextResult[] DecodeBuffer (ImageData imageData)
        {
            const string __id = "decodeBuffer.(Lcom/dynamsoft/dbr/ImageData;)[Lcom/dynamsoft/dbr/TextResult;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((imageData == null) ? IntPtr.Zero : imageData.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                // KeepAlive stops the ImageData peer from being finalized during the call, since
                // finalizing it could release the very handle the Java method is reading.
                GC.KeepAlive (imageData);
            }
        }

        /// <summary>
        /// Delegate for the Bitmap overload of DecodeBufferedImage; PPL_L.
        /// </summary>
        static Delegate cb_decodeBufferedImage_Landroid_graphics_Bitmap_;
        static Delegate GetDecodeBufferedImage_Landroid_graphics_Bitmap_Handler ()
        {
            if (cb_decodeBufferedImage_Landroid_graphics_Bitmap_ == null)
                cb_decodeBufferedImage_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_DecodeBufferedImage_Landroid_graphics_Bitmap_));
            return cb_decodeBufferedImage_Landroid_graphics_Bitmap_;
        }

        /// <summary>
        /// Wraps the incoming Java bitmap in its managed Bitmap peer and passes it to the override,
        /// returning the override's results to Java.
        /// </summary>
        static IntPtr n_DecodeBufferedImage_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var image = Java.Lang.Object.GetObject<Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeBufferedImage (image));
        }

        /// <summary>
        /// Decodes an Android Bitmap passed by handle, signature "(Landroid/graphics/Bitmap;)". No
        /// pixel data is copied by this wrapper; only the reference crosses JNI.
        /// </summary>
        [Register ("decodeBufferedImage", "(Landroid/graphics/Bitmap;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeBufferedImage_Landroid_graphics_Bitmap_Handler")]
        public virtual unsafe TextResult[] DecodeBufferedImage (Bitmap image)
        {
            const string __id = "decodeBufferedImage.(Landroid/graphics/Bitmap;)[Lcom/dynamsoft/dbr/TextResult;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The cast to Java.Lang.Object is an upcast, since Bitmap is an Android Java
                // object type, so it always succeeds; a null bitmap becomes a Java null rather
                // than throwing here.
                __args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((Java.Lang.Object) image).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                // Keeps the bitmap peer alive until the call returns, so its handle stays valid
                // during the decode.
                GC.KeepAlive (image);
            }
        }

        /// <summary>
        /// Delegate for the obsolete Bitmap-plus-template overload; PPLL_L, two references in and
        /// one out.
        /// </summary>
        static Delegate cb_decodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_;
        [Obsolete]
        static Delegate GetDecodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_Handler ()
        {
            if (cb_decodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_ == null)
                cb_decodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_DecodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_));
            return cb_decodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_;
        }

        /// <summary>
        /// Wraps the bitmap in its peer and converts the template name before calling the obsolete
        /// overload.
        /// </summary>
        [Obsolete]
        static IntPtr n_DecodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var image = Java.Lang.Object.GetObject<Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeBufferedImage (image, templateName));
        }

        /// <summary>
        /// Obsolete overload that adds a template name after the bitmap.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("decodeBufferedImage", "(Landroid/graphics/Bitmap;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_Handler")]
        public virtual unsafe TextResult[] DecodeBufferedImage (Bitmap image, string templateName)
        {
            const string __id = "decodeBufferedImage.(Landroid/graphics/Bitmap;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((Java.Lang.Object) image).Handle);
                __args [1] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                // Only the template string needs deleting; the bitmap was passed by its own
                // handle, so it is only kept alive.
                JNIEnv.DeleteLocalRef (native_templateName);
                GC.KeepAlive (image);
            }
        }

        /// <summary>
        /// Delegate for the one-string DecodeFile override; PPL_L.
        /// </summary>
        static Delegate cb_decodeFile_Ljava_lang_String_;
        static Delegate GetDecodeFile_Ljava_lang_String_Handler ()
        {
            if (cb_decodeFile_Ljava_lang_String_ == null)
                cb_decodeFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_DecodeFile_Ljava_lang_String_));
            return cb_decodeFile_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java path string and returns the override's results as a new Java array.
        /// </summary>
        static IntPtr n_DecodeFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileFullPath)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var fileFullPath = JNIEnv.GetString (native_fileFullPath, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeFile (fileFullPath));
        }

        /// <summary>
        /// Decodes an image file named by path. Only the path string crosses JNI, so the path must
        /// be one the Java side can open.
        /// </summary>
        [Register ("decodeFile", "(Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeFile_Ljava_lang_String_Handler")]
        public virtual unsafe TextResult[] DecodeFile (string fileFullPath)
        {
            const string __id = "decodeFile.(Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            // The path's local reference is deleted in the finally whether or not the Java call
            // throws.
            IntPtr native_fileFullPath = JNIEnv.NewString (fileFullPath);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_fileFullPath);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                JNIEnv.DeleteLocalRef (native_fileFullPath);
            }
        }

        /// <summary>
        /// Separate delegate field for the obsolete two-string DecodeFile.
        /// </summary>
        static Delegate cb_decodeFile_Ljava_lang_String_Ljava_lang_String_;
        [Obsolete]
        static Delegate GetDecodeFile_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_decodeFile_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_decodeFile_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_DecodeFile_Ljava_lang_String_Ljava_lang_String_));
            return cb_decodeFile_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the path and template name and calls the obsolete overload.
        /// </summary>
        [Obsolete]
        static IntPtr n_DecodeFile_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileFullPath, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var fileFullPath = JNIEnv.GetString (native_fileFullPath, JniHandleOwnership.DoNotTransfer);
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeFile (fileFullPath, templateName));
        }

        /// <summary>
        /// Obsolete overload adding a template name; both strings are converted before the try and
        /// both references are deleted in the finally.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("decodeFile", "(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeFile_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe TextResult[] DecodeFile (string fileFullPath, string templateName)
        {
            const string __id = "decodeFile.(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_fileFullPath = JNIEnv.NewString (fileFullPath);
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_fileFullPath);
                __args [1] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                JNIEnv.DeleteLocalRef (native_fileFullPath);
                JNIEnv.DeleteLocalRef (native_templateName);
            }
        }

        /// <summary>
        /// Delegate for the byte-array DecodeFileInMemory override; PPL_L, where the reference is
        /// the byte array.
        /// </summary>
        static Delegate cb_decodeFileInMemory_arrayB;
        static Delegate GetDecodeFileInMemory_arrayBHandler ()
        {
            if (cb_decodeFileInMemory_arrayB == null)
                cb_decodeFileInMemory_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_DecodeFileInMemory_arrayB));
            return cb_decodeFileInMemory_arrayB;
        }

        /// <summary>
        /// Copies the Java byte array into a managed array for the override, then writes the
        /// managed array back if it is not null.
        /// </summary>
        static IntPtr n_DecodeFileInMemory_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_fileBytes)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var fileBytes = (byte[]) JNIEnv.GetArray (native_fileBytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
            IntPtr __ret = JNIEnv.NewArray (__this.DecodeFileInMemory (fileBytes));
            if (fileBytes != null)
                JNIEnv.CopyArray (fileBytes, native_fileBytes);
            return __ret;
        }

        /// <summary>
        /// Takes a whole encoded file already in memory, signature "([B)": one byte array. The
        /// bytes make the same round trip as the DecodeBuffer buffer, copied into a Java array
        /// before the call and back into the managed array afterwards.
        /// </summary>
        [Register ("decodeFileInMemory", "([B)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeFileInMemory_arrayBHandler")]
        public virtual unsafe TextResult[] DecodeFileInMemory (byte[] fileBytes)
        {
            const string __id = "decodeFileInMemory.([B)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_fileBytes = JNIEnv.NewArray (fileBytes);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_fileBytes);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                // The copy-back and the deletion of the Java array reference are both guarded by
                // the null check; a null array skips them.
                if (fileBytes != null) {
                    JNIEnv.CopyArray (native_fileBytes, fileBytes);
                    JNIEnv.DeleteLocalRef (native_fileBytes);
                }
                // Keeps the managed byte array reachable until the finally block ends.
                GC.KeepAlive (fileBytes);
            }
        }

        /// <summary>
        /// Delegate for the obsolete byte-array-plus-template overload; PPLL_L.
        /// </summary>
        static Delegate cb_decodeFileInMemory_arrayBLjava_lang_String_;
        [Obsolete]
        static Delegate GetDecodeFileInMemory_arrayBLjava_lang_String_Handler ()
        {
            if (cb_decodeFileInMemory_arrayBLjava_lang_String_ == null)
                cb_decodeFileInMemory_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_DecodeFileInMemory_arrayBLjava_lang_String_));
            return cb_decodeFileInMemory_arrayBLjava_lang_String_;
        }

        /// <summary>
        /// Same copy-in, call, copy-back sequence as the one-argument callback, with the template
        /// name converted too.
        /// </summary>
        [Obsolete]
        static IntPtr n_DecodeFileInMemory_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileBytes, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var fileBytes = (byte[]) JNIEnv.GetArray (native_fileBytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.NewArray (__this.DecodeFileInMemory (fileBytes, templateName));
            if (fileBytes != null)
                JNIEnv.CopyArray (fileBytes, native_fileBytes);
            return __ret;
        }

        /// <summary>
        /// Obsolete overload adding a template name after the bytes; the template reference is
        /// deleted outside the null check on the bytes.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("decodeFileInMemory", "([BLjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeFileInMemory_arrayBLjava_lang_String_Handler")]
        public virtual unsafe TextResult[] DecodeFileInMemory (byte[] fileBytes, string templateName)
        {
            const string __id = "decodeFileInMemory.([BLjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_fileBytes = JNIEnv.NewArray (fileBytes);
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_fileBytes);
                __args [1] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                if (fileBytes != null) {
                    JNIEnv.CopyArray (native_fileBytes, fileBytes);
                    JNIEnv.DeleteLocalRef (native_fileBytes);
                }
                JNIEnv.DeleteLocalRef (native_templateName);
                GC.KeepAlive (fileBytes);
            }
        }

        /// <summary>
        /// Delegate for the Stream overload of DecodeFileInMemory; on the Java side the parameter
        /// is an InputStream.
        /// </summary>
        static Delegate cb_decodeFileInMemory_Ljava_io_InputStream_;
        static Delegate GetDecodeFileInMemory_Ljava_io_InputStream_Handler ()
        {
            if (cb_decodeFileInMemory_Ljava_io_InputStream_ == null)
                cb_decodeFileInMemory_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_DecodeFileInMemory_Ljava_io_InputStream_));
            return cb_decodeFileInMemory_Ljava_io_InputStream_;
        }

        /// <summary>
        /// InputStreamInvoker.FromJniHandle presents the Java InputStream as a managed Stream for
        /// the override, leaving the caller's reference untouched.
        /// </summary>
        static IntPtr n_DecodeFileInMemory_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileStream)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var fileStream = InputStreamInvoker.FromJniHandle (native_fileStream, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeFileInMemory (fileStream));
        }

        /// <summary>
        /// Stream overload: the managed stream is not read into an array up front.
        /// InputStreamAdapter.ToLocalJniHandle wraps it in a Java InputStream, so reads made by the
        /// Java method are forwarded to the managed stream during the call.
        /// </summary>
        [Register ("decodeFileInMemory", "(Ljava/io/InputStream;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeFileInMemory_Ljava_io_InputStream_Handler")]
        public virtual unsafe TextResult[] DecodeFileInMemory (Stream fileStream)
        {
            const string __id = "decodeFileInMemory.(Ljava/io/InputStream;)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_fileStream = InputStreamAdapter.ToLocalJniHandle (fileStream);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_fileStream);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                // Only the adapter's local reference is deleted; the managed stream is neither
                // closed nor disposed here, so the caller keeps ownership of it.
                JNIEnv.DeleteLocalRef (native_fileStream);
                GC.KeepAlive (fileStream);
            }
        }

        /// <summary>
        /// Delegate for the obsolete Stream-plus-template overload; PPLL_L.
        /// </summary>
        static Delegate cb_decodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_;
        [Obsolete]
        static Delegate GetDecodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_Handler ()
        {
            if (cb_decodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_ == null)
                cb_decodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_DecodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_));
            return cb_decodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_;
        }

        /// <summary>
        /// Wraps the Java stream as a managed Stream and converts the template name before calling
        /// the obsolete overload.
        /// </summary>
        [Obsolete]
        static IntPtr n_DecodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileStream, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var fileStream = InputStreamInvoker.FromJniHandle (native_fileStream, JniHandleOwnership.DoNotTransfer);
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeFileInMemory (fileStream, templateName));
        }

        /// <summary>
        /// Obsolete overload adding a template name; the stream adapter and the template string are
        /// both local references and both are deleted in the finally.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("decodeFileInMemory", "(Ljava/io/InputStream;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_Handler")]
        public virtual unsafe TextResult[] DecodeFileInMemory (Stream fileStream, string templateName)
        {
            const string __id = "decodeFileInMemory.(Ljava/io/InputStream;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_fileStream = InputStreamAdapter.ToLocalJniHandle (fileStream);
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_fileStream);
                __args [1] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                JNIEnv.DeleteLocalRef (native_fileStream);
                JNIEnv.DeleteLocalRef (native_templateName);
                GC.KeepAlive (fileStream);
            }
        }

        /// <summary>
        /// Delegate for the protected DecodeImage taking a Bitmap and a template name; PPLL_L.
        /// </summary>
        static Delegate cb_decodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_;
        static Delegate GetDecodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_Handler ()
        {
            if (cb_decodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_ == null)
                cb_decodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_DecodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_));
            return cb_decodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_;
        }

        /// <summary>
        /// Wraps the Java bitmap in its managed peer and converts the template name, so an override
        /// of the protected method receives managed arguments.
        /// </summary>
        static IntPtr n_DecodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var image = Java.Lang.Object.GetObject<Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeImage (image, templateName));
        }

        /// <summary>
        /// One of four protected DecodeImage overloads that share a Java name and differ only in
        /// the first argument's type; the JNI signature in each __id picks the Java overload.
        /// </summary>
        [Register ("decodeImage", "(Landroid/graphics/Bitmap;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_Handler")]
        protected virtual unsafe TextResult[] DecodeImage (Bitmap image, string templateName)
        {
            const string __id = "decodeImage.(Landroid/graphics/Bitmap;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            // The template string is the only reference created here; the bitmap goes by its own
            // handle.
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((Java.Lang.Object) image).Handle);
                __args [1] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                JNIEnv.DeleteLocalRef (native_templateName);
                GC.KeepAlive (image);
            }
        }

        /// <summary>
        /// Delegate for the protected byte-array DecodeImage; PPLL_L, where the first reference is
        /// the byte array.
        /// </summary>
        static Delegate cb_decodeImage_arrayBLjava_lang_String_;
        static Delegate GetDecodeImage_arrayBLjava_lang_String_Handler ()
        {
            if (cb_decodeImage_arrayBLjava_lang_String_ == null)
                cb_decodeImage_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_DecodeImage_arrayBLjava_lang_String_));
            return cb_decodeImage_arrayBLjava_lang_String_;
        }

        /// <summary>
        /// Copies the Java bytes into a managed array, runs the override, and writes the managed
        /// bytes back if the array is not null.
        /// </summary>
        static IntPtr n_DecodeImage_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileBytes, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var fileBytes = (byte[]) JNIEnv.GetArray (native_fileBytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.NewArray (__this.DecodeImage (fileBytes, templateName));
            if (fileBytes != null)
                JNIEnv.CopyArray (fileBytes, native_fileBytes);
            return __ret;
        }

        /// <summary>
        /// Protected byte-array overload, signature "([BLjava/lang/String;)". The bytes are copied
        /// into Java before the call and back afterwards, like DecodeFileInMemory.
        /// </summary>
        [Register ("decodeImage", "([BLjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeImage_arrayBLjava_lang_String_Handler")]
        protected virtual unsafe TextResult[] DecodeImage (byte[] fileBytes, string templateName)
        {
            const string __id = "decodeImage.([BLjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_fileBytes = JNIEnv.NewArray (fileBytes);
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_fileBytes);
                __args [1] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                // Null check guards both the copy-back and the release of the array reference; the
                // template reference is deleted after it in every case.
                if (fileBytes != null) {
                    JNIEnv.CopyArray (native_fileBytes, fileBytes);
                    JNIEnv.DeleteLocalRef (native_fileBytes);
                }
                JNIEnv.DeleteLocalRef (native_templateName);
                GC.KeepAlive (fileBytes);
            }
        }

        /// <summary>
        /// Delegate for the protected Stream DecodeImage; PPLL_L.
        /// </summary>
        static Delegate cb_decodeImage_Ljava_io_InputStream_Ljava_lang_String_;
        static Delegate GetDecodeImage_Ljava_io_InputStream_Ljava_lang_String_Handler ()
        {
            if (cb_decodeImage_Ljava_io_InputStream_Ljava_lang_String_ == null)
                cb_decodeImage_Ljava_io_InputStream_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_DecodeImage_Ljava_io_InputStream_Ljava_lang_String_));
            return cb_decodeImage_Ljava_io_InputStream_Ljava_lang_String_;
        }

        /// <summary>
        /// Presents the Java InputStream as a managed Stream and converts the template name before
        /// calling the override.
        /// </summary>
        static IntPtr n_DecodeImage_Ljava_io_InputStream_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileStream, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var fileStream = InputStreamInvoker.FromJniHandle (native_fileStream, JniHandleOwnership.DoNotTransfer);
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeImage (fileStream, templateName));
        }

        /// <summary>
        /// Protected Stream overload; the managed stream is wrapped in a Java InputStream adapter
        /// for the call rather than copied.
        /// </summary>
        [Register ("decodeImage", "(Ljava/io/InputStream;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeImage_Ljava_io_InputStream_Ljava_lang_String_Handler")]
        protected virtual unsafe TextResult[] DecodeImage (Stream fileStream, string templateName)
        {
            const string __id = "decodeImage.(Ljava/io/InputStream;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_fileStream = InputStreamAdapter.ToLocalJniHandle (fileStream);
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_fileStream);
                __args [1] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                // Deletes the adapter and template references; the managed stream is left open for
                // its owner.
                JNIEnv.DeleteLocalRef (native_fileStream);
                JNIEnv.DeleteLocalRef (native_templateName);
                GC.KeepAlive (fileStream);
            }
        }

        /// <summary>
        /// Delegate for the protected path-based DecodeImage; PPLL_L, both references strings.
        /// </summary>
        static Delegate cb_decodeImage_Ljava_lang_String_Ljava_lang_String_;
        static Delegate GetDecodeImage_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_decodeImage_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_decodeImage_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_DecodeImage_Ljava_lang_String_Ljava_lang_String_));
            return cb_decodeImage_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts both Java strings and calls the override.
        /// </summary>
        static IntPtr n_DecodeImage_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileFullPath, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var fileFullPath = JNIEnv.GetString (native_fileFullPath, JniHandleOwnership.DoNotTransfer);
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.DecodeImage (fileFullPath, templateName));
        }

        /// <summary>
        /// Protected path overload, "(Ljava/lang/String;Ljava/lang/String;)": a file path, then a
        /// template name.
        /// </summary>
        [Register ("decodeImage", "(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeImage_Ljava_lang_String_Ljava_lang_String_Handler")]
        protected virtual unsafe TextResult[] DecodeImage (string fileFullPath, string templateName)
        {
            const string __id = "decodeImage.(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            // Both strings become local references before the try and both are deleted in the
            // finally.
            IntPtr native_fileFullPath = JNIEnv.NewString (fileFullPath);
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_fileFullPath);
                __args [1] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                JNIEnv.DeleteLocalRef (native_fileFullPath);
                JNIEnv.DeleteLocalRef (native_templateName);
            }
        }

        /// <summary>
        /// Delegate for DecodeIntermediateResults; PPL_L, where the reference is an array of
        /// IntermediateResult objects.
        /// </summary>
        static Delegate cb_decodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_;
        static Delegate GetDecodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Handler ()
        {
            if (cb_decodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_ == null)
                cb_decodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_DecodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_));
            return cb_decodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_;
        }

        /// <summary>
        /// Builds managed IntermediateResult peers for the Java array elements, calls the override,
        /// then writes the managed elements back into the Java array, so any element the override
        /// replaced reaches the caller.
        /// </summary>
        static IntPtr n_DecodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_results)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var results = (IntermediateResult[]) JNIEnv.GetArray (native_results, JniHandleOwnership.DoNotTransfer, typeof (IntermediateResult));
            IntPtr __ret = JNIEnv.NewArray (__this.DecodeIntermediateResults (results));
            if (results != null)
                JNIEnv.CopyArray (results, native_results);
            return __ret;
        }

        /// <summary>
        /// Decodes from IntermediateResult objects, such as ones returned by
        /// GetIntermediateResults. NewArray builds a Java object array holding each element's
        /// handle.
        /// </summary>
        [Register ("decodeIntermediateResults", "([Lcom/dynamsoft/dbr/IntermediateResult;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Handler")]
        public virtual unsafe TextResult[] DecodeIntermediateResults (IntermediateResult[] results)
        {
            const string __id = "decodeIntermediateResults.([Lcom/dynamsoft/dbr/IntermediateResult;)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_results = JNIEnv.NewArray (results);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_results);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                // CopyArray refreshes each managed slot from the Java array, so the managed array
                // reflects any element the Java method replaced; a null array skips this and the
                // release.
                if (results != null) {
                    JNIEnv.CopyArray (native_results, results);
                    JNIEnv.DeleteLocalRef (native_results);
                }
                // Keeps the managed array, and through it its element peers, reachable until the
                // finally block ends.
                GC.KeepAlive (results);
            }
        }

        /// <summary>
        /// Delegate for the obsolete overload that adds a template name; PPLL_L.
        /// </summary>
        static Delegate cb_decodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_;
        [Obsolete]
        static Delegate GetDecodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_Handler ()
        {
            if (cb_decodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_ == null)
                cb_decodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_DecodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_));
            return cb_decodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_;
        }

        /// <summary>
        /// Same conversion and write-back as the one-argument callback, plus the template string.
        /// </summary>
        [Obsolete]
        static IntPtr n_DecodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_results, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var results = (IntermediateResult[]) JNIEnv.GetArray (native_results, JniHandleOwnership.DoNotTransfer, typeof (IntermediateResult));
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.NewArray (__this.DecodeIntermediateResults (results, templateName));
            if (results != null)
                JNIEnv.CopyArray (results, native_results);
            return __ret;
        }

        /// <summary>
        /// Obsolete overload adding a template name; array handling matches the one-argument
        /// version and the template reference is deleted separately.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("decodeIntermediateResults", "([Lcom/dynamsoft/dbr/IntermediateResult;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_Handler")]
        public virtual unsafe TextResult[] DecodeIntermediateResults (IntermediateResult[] results, string templateName)
        {
            const string __id = "decodeIntermediateResults.([Lcom/dynamsoft/dbr/IntermediateResult;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_results = JNIEnv.NewArray (results);
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_results);
                __args [1] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                if (results != null) {
                    JNIEnv.CopyArray (native_results, results);
                    JNIEnv.DeleteLocalRef (native_results);
                }
                JNIEnv.DeleteLocalRef (native_templateName);
                GC.KeepAlive (results);
            }
        }

        /// <summary>
        /// Delegate for the protected DecodeRawImage; PPLIIIIIL_L reads as the byte array, five
        /// ints and a string, returning a reference.
        /// </summary>
        static Delegate cb_decodeRawImage_arrayBIIIIILjava_lang_String_;
        static Delegate GetDecodeRawImage_arrayBIIIIILjava_lang_String_Handler ()
        {
            if (cb_decodeRawImage_arrayBIIIIILjava_lang_String_ == null)
                cb_decodeRawImage_arrayBIIIIILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLIIIIIL_L (n_DecodeRawImage_arrayBIIIIILjava_lang_String_));
            return cb_decodeRawImage_arrayBIIIIILjava_lang_String_;
        }

        /// <summary>
        /// Copies the Java raw bytes into a managed array, converts the template name, runs the
        /// override, and writes the bytes back if the array is not null.
        /// </summary>
        static IntPtr n_DecodeRawImage_arrayBIIIIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rawImage, int width, int height, int stride, int enumImagePixelFormat, int orientation, IntPtr native_templateName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var rawImage = (byte[]) JNIEnv.GetArray (native_rawImage, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.NewArray (__this.DecodeRawImage (rawImage, width, height, stride, enumImagePixelFormat, orientation, templateName));
            if (rawImage != null)
                JNIEnv.CopyArray (rawImage, native_rawImage);
            return __ret;
        }

        /// <summary>
        /// Seven arguments, matching "([BIIIIILjava/lang/String;)": a byte array, five ints (width,
        /// height, stride, pixel format, orientation) and a template name.
        /// </summary>
        [Register ("decodeRawImage", "([BIIIIILjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeRawImage_arrayBIIIIILjava_lang_String_Handler")]
        protected virtual unsafe TextResult[] DecodeRawImage (byte[] rawImage, int width, int height, int stride, int enumImagePixelFormat, int orientation, string templateName)
        {
            const string __id = "decodeRawImage.([BIIIIILjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
            IntPtr native_rawImage = JNIEnv.NewArray (rawImage);
            IntPtr native_templateName = JNIEnv.NewString (templateName);
            try {
                // The stackalloc count of 7 must match that list, and slots 0 to 6 are filled in
                // signature order; a mismatch would pass values to the wrong Java parameters.
                JniArgumentValue* __args = stackalloc JniArgumentValue [7];
                __args [0] = new JniArgumentValue (native_rawImage);
                __args [1] = new JniArgumentValue (width);
                __args [2] = new JniArgumentValue (height);
                __args [3] = new JniArgumentValue (stride);
                __args [4] = new JniArgumentValue (enumImagePixelFormat);
                __args [5] = new JniArgumentValue (orientation);
                __args [6] = new JniArgumentValue (native_templateName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return (TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (TextResult));
            } finally {
                // Same guarded copy-back and release as DecodeBuffer, followed by deletion of the
                // template reference.
                if (rawImage != null) {
                    JNIEnv.CopyArray (native_rawImage, rawImage);
                    JNIEnv.DeleteLocalRef (native_rawImage);
                }
                JNIEnv.DeleteLocalRef (native_templateName);
                GC.KeepAlive (rawImage);
            }
        }

        /// <summary>
        /// Delegate for EnableDuplicateFilter; PPZ_V takes one boolean and returns void.
        /// </summary>
        static Delegate cb_enableDuplicateFilter_Z;
        static Delegate GetEnableDuplicateFilter_ZHandler ()
        {
            if (cb_enableDuplicateFilter_Z == null)
                cb_enableDuplicateFilter_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_EnableDuplicateFilter_Z));
            return cb_enableDuplicateFilter_Z;
        }

        /// <summary>
        /// Passes the boolean from Java straight to the virtual method.
        /// </summary>
        static void n_EnableDuplicateFilter_Z (IntPtr jnienv, IntPtr native__this, bool b)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EnableDuplicateFilter (b);
        }

        /// <summary>
        /// Sends a boolean to the Java method "(Z)V". The bool is stored directly in the argument
        /// slot, so nothing needs releasing; EnabledDuplicateFilterStatus calls a separate Java
        /// getter.
        /// </summary>
        [Register ("enableDuplicateFilter", "(Z)V", "GetEnableDuplicateFilter_ZHandler")]
        public virtual unsafe void EnableDuplicateFilter (bool b)
        {
            const string __id = "enableDuplicateFilter.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (b);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Delegate for EnableResultVerification; same PPZ_V shape.
        /// </summary>
        static Delegate cb_enableResultVerification_Z;
        static Delegate GetEnableResultVerification_ZHandler ()
        {
            if (cb_enableResultVerification_Z == null)
                cb_enableResultVerification_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_EnableResultVerification_Z));
            return cb_enableResultVerification_Z;
        }

        /// <summary>
        /// Forwards the boolean to the virtual method so an override sees it unchanged.
        /// </summary>
        static void n_EnableResultVerification_Z (IntPtr jnienv, IntPtr native__this, bool b)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EnableResultVerification (b);
        }

        /// <summary>
        /// Sends a boolean to "(Z)V"; EnabledResultVerificationStatus reads through a different
        /// Java method.
        /// </summary>
        [Register ("enableResultVerification", "(Z)V", "GetEnableResultVerification_ZHandler")]
        public virtual unsafe void EnableResultVerification (bool b)
        {
            const string __id = "enableResultVerification.(Z)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (b);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// Delegate for GetAllParameterTemplateNames; PP_L, no arguments and a reference result.
        /// </summary>
        static Delegate cb_getAllParameterTemplateNames;
        static Delegate GetGetAllParameterTemplateNamesHandler ()
        {
            if (cb_getAllParameterTemplateNames == null)
                cb_getAllParameterTemplateNames = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAllParameterTemplateNames));
            return cb_getAllParameterTemplateNames;
        }

        /// <summary>
        /// Converts the override's string array into a new Java String array local reference for
        /// the caller.
        /// </summary>
        static IntPtr n_GetAllParameterTemplateNames (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetAllParameterTemplateNames ());
        }

        /// <summary>
        /// Returns the template names as a managed string array; each Java string is copied into a
        /// managed string and the array reference is released.
        /// </summary>
        [Register ("getAllParameterTemplateNames", "()[Ljava/lang/String;", "GetGetAllParameterTemplateNamesHandler")]
        public virtual unsafe string[] GetAllParameterTemplateNames ()
        {
            const string __id = "getAllParameterTemplateNames.()[Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
        }

        /// <summary>
        /// Delegate for GetIntermediateResults; PP_L.
        /// </summary>
        static Delegate cb_getIntermediateResults;
        static Delegate GetGetIntermediateResultsHandler ()
        {
            if (cb_getIntermediateResults == null)
                cb_getIntermediateResults = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetIntermediateResults));
            return cb_getIntermediateResults;
        }

        /// <summary>
        /// Returns the override's IntermediateResult array to Java as a new array reference.
        /// </summary>
        static IntPtr n_GetIntermediateResults (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetIntermediateResults ());
        }

        /// <summary>
        /// Reads the intermediate results held by the Java reader as managed peers; each call asks
        /// Java again.
        /// </summary>
        [Register ("getIntermediateResults", "()[Lcom/dynamsoft/dbr/IntermediateResult;", "GetGetIntermediateResultsHandler")]
        public virtual unsafe IntermediateResult[] GetIntermediateResults ()
        {
            const string __id = "getIntermediateResults.()[Lcom/dynamsoft/dbr/IntermediateResult;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return (IntermediateResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (IntermediateResult));
        }

        /// <summary>
        /// Delegate for GetModeArgument; PPLIL_L reads as string, int, string, and a string result.
        /// </summary>
        static Delegate cb_getModeArgument_Ljava_lang_String_ILjava_lang_String_;
        static Delegate GetGetModeArgument_Ljava_lang_String_ILjava_lang_String_Handler ()
        {
            if (cb_getModeArgument_Ljava_lang_String_ILjava_lang_String_ == null)
                cb_getModeArgument_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLIL_L (n_GetModeArgument_Ljava_lang_String_ILjava_lang_String_));
            return cb_getModeArgument_Ljava_lang_String_ILjava_lang_String_;
        }

        /// <summary>
        /// Converts the two Java strings, passes the index unchanged, and returns the override's
        /// string as a new Java string.
        /// </summary>
        static IntPtr n_GetModeArgument_Ljava_lang_String_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_modesName, int index, IntPtr native_argumentName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var modesName = JNIEnv.GetString (native_modesName, JniHandleOwnership.DoNotTransfer);
            var argumentName = JNIEnv.GetString (native_argumentName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.GetModeArgument (modesName, index, argumentName));
        }

        /// <summary>
        /// Looks up an argument by mode-list name, index and argument name; the index int sits
        /// between the two strings, matching "(Ljava/lang/String;ILjava/lang/String;)". No bounds
        /// check is made here, so the Java method alone decides what an out-of-range index does.
        /// </summary>
        [Register ("getModeArgument", "(Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;", "GetGetModeArgument_Ljava_lang_String_ILjava_lang_String_Handler")]
        public virtual unsafe string GetModeArgument (string modesName, int index, string argumentName)
        {
            const string __id = "getModeArgument.(Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;";
            IntPtr native_modesName = JNIEnv.NewString (modesName);
            IntPtr native_argumentName = JNIEnv.NewString (argumentName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_modesName);
                __args [1] = new JniArgumentValue (index);
                __args [2] = new JniArgumentValue (native_argumentName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The Java result string is copied into a managed string and its local reference
                // deleted before the finally removes the argument references.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_modesName);
                JNIEnv.DeleteLocalRef (native_argumentName);
            }
        }

        /// <summary>
        /// Delegate for InitIntermediateResults; PPI_L takes one int and returns a reference.
        /// </summary>
        static Delegate cb_initIntermediateResults_I;
        static Delegate GetInitIntermediateResults_IHandler ()
        {
            if (cb_initIntermediateResults_I == null)
                cb_initIntermediateResults_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_InitIntermediateResults_I));
            return cb_initIntermediateResults_I;
        }

        /// <summary>
        /// Returns the override's IntermediateResult to Java as a new local reference.
        /// </summary>
        static IntPtr n_InitIntermediateResults_I (IntPtr jnienv, IntPtr native__this, int resultType)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.InitIntermediateResults (resultType));
        }

        /// <summary>
        /// Asks Java for an IntermediateResult for the given result-type int and wraps it in a
        /// peer; the int is passed unchecked.
        /// </summary>
        [Register ("initIntermediateResults", "(I)Lcom/dynamsoft/dbr/IntermediateResult;", "GetInitIntermediateResults_IHandler")]
        public virtual unsafe IntermediateResult InitIntermediateResults (int resultType)
        {
            const string __id = "initIntermediateResults.(I)Lcom/dynamsoft/dbr/IntermediateResult;";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (resultType);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            return Java.Lang.Object.GetObject<IntermediateResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate for the obsolete instance InitLicense; PPL_V, one string and no result.
        /// </summary>
        static Delegate cb_initLicense_Ljava_lang_String_;
        [Obsolete]
        static Delegate GetInitLicense_Ljava_lang_String_Handler ()
        {
            if (cb_initLicense_Ljava_lang_String_ == null)
                cb_initLicense_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_InitLicense_Ljava_lang_String_));
            return cb_initLicense_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java license string and calls the obsolete instance method.
        /// </summary>
        [Obsolete]
        static void n_InitLicense_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_license)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var license = JNIEnv.GetString (native_license, JniHandleOwnership.DoNotTransfer);
            __this.InitLicense (license);
        }

        /// <summary>
        /// Obsolete instance overload taking only the license text; the string reference is deleted
        /// in the finally.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("initLicense", "(Ljava/lang/String;)V", "GetInitLicense_Ljava_lang_String_Handler")]
        public virtual unsafe void InitLicense (string license)
        {
            const string __id = "initLicense.(Ljava/lang/String;)V";
            IntPtr native_license = JNIEnv.NewString (license);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_license);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_license);
            }
        }

        /// <summary>
        /// Static overload with a listener. The empty connector string means Java never calls back
        /// into it, and it is called through StaticMethods with no reader instance. The listener
        /// goes by its own handle, and null becomes a Java null.
        /// </summary>
        [Register ("initLicense", "(Ljava/lang/String;Lcom/dynamsoft/dbr/DBRLicenseVerificationListener;)V", "")]
        public static unsafe void InitLicense (string license, IDBRLicenseVerificationListener listener)
        {
            const string __id = "initLicense.(Ljava/lang/String;Lcom/dynamsoft/dbr/DBRLicenseVerificationListener;)V";
            IntPtr native_license = JNIEnv.NewString (license);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_license);
                // Casting the interface to Java.Lang.Object only works when the implementation
                // derives from Java.Lang.Object; a plain managed class implementing the interface
                // makes this cast throw InvalidCastException, inside the try, so the license
                // reference is still deleted.
                __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_license);
                // KeepAlive holds the listener peer until the call returns, so its handle stays
                // valid while Java receives it.
                GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Delegate for the obsolete InitLicenseFromDLS; PPLL_V, two references and no result.
        /// </summary>
        static Delegate cb_initLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_;
        [Obsolete]
        static Delegate GetInitLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_Handler ()
        {
            if (cb_initLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_ == null)
                cb_initLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_InitLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_));
            return cb_initLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_;
        }

        /// <summary>
        /// Resolves the connection parameters and the listener to managed peers without taking over
        /// their references, then calls the obsolete method.
        /// </summary>
        [Obsolete]
        static void n_InitLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dlsInfo, IntPtr native_listener)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var dlsInfo = Java.Lang.Object.GetObject<DMDLSConnectionParameters> (native_dlsInfo, JniHandleOwnership.DoNotTransfer);
            var listener = Java.Lang.Object.GetObject<IDBRDLSLicenseVerificationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.InitLicenseFromDLS (dlsInfo, listener);
        }

        /// <summary>
        /// Obsolete: passes a DMDLSConnectionParameters peer and a listener by their own handles.
        /// No local references are made, so the finally block only keeps both peers alive.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("initLicenseFromDLS", "(Lcom/dynamsoft/dbr/DMDLSConnectionParameters;Lcom/dynamsoft/dbr/DBRDLSLicenseVerificationListener;)V", "GetInitLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_Handler")]
        public virtual unsafe void InitLicenseFromDLS (DMDLSConnectionParameters dlsInfo, IDBRDLSLicenseVerificationListener listener)
        {
            const string __id = "initLicenseFromDLS.(Lcom/dynamsoft/dbr/DMDLSConnectionParameters;Lcom/dynamsoft/dbr/DBRDLSLicenseVerificationListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((dlsInfo == null) ? IntPtr.Zero : dlsInfo.Handle);
                // The listener interface is cast to Java.Lang.Object to read its handle; the same
                // derivation rule as the static InitLicense applies.
                __args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((Java.Lang.Object) listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (dlsInfo);
                GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Delegate for the obsolete InitLicenseFromServer; PPLLL_V, three references and no
        /// result.
        /// </summary>
        static Delegate cb_initLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_;
        [Obsolete]
        static Delegate GetInitLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_Handler ()
        {
            if (cb_initLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_ == null)
                cb_initLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_InitLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_));
            return cb_initLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_;
        }

        /// <summary>
        /// Converts both strings and wraps the listener before calling the obsolete method.
        /// </summary>
        [Obsolete]
        static void n_InitLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_strLicenseServer, IntPtr native_strLicenseKey, IntPtr native_dbrServerLicenseVerificationListener)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var strLicenseServer = JNIEnv.GetString (native_strLicenseServer, JniHandleOwnership.DoNotTransfer);
            var strLicenseKey = JNIEnv.GetString (native_strLicenseKey, JniHandleOwnership.DoNotTransfer);
            var dbrServerLicenseVerificationListener = Java.Lang.Object.GetObject<IDBRServerLicenseVerificationListener> (native_dbrServerLicenseVerificationListener, JniHandleOwnership.DoNotTransfer);
            __this.InitLicenseFromServer (strLicenseServer, strLicenseKey, dbrServerLicenseVerificationListener);
        }

        /// <summary>
        /// Obsolete: two strings plus a listener. The two string references are deleted in the
        /// finally and the listener is kept alive until the call ends.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("initLicenseFromServer", "(Ljava/lang/String;Ljava/lang/String;Lcom/dynamsoft/dbr/DBRServerLicenseVerificationListener;)V", "GetInitLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_Handler")]
        public virtual unsafe void InitLicenseFromServer (string strLicenseServer, string strLicenseKey, IDBRServerLicenseVerificationListener dbrServerLicenseVerificationListener)
        {
            const string __id = "initLicenseFromServer.(Ljava/lang/String;Ljava/lang/String;Lcom/dynamsoft/dbr/DBRServerLicenseVerificationListener;)V";
            IntPtr native_strLicenseServer = JNIEnv.NewString (strLicenseServer);
            IntPtr native_strLicenseKey = JNIEnv.NewString (strLicenseKey);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_strLicenseServer);
                __args [1] = new JniArgumentValue (native_strLicenseKey);
                __args [2] = new JniArgumentValue ((dbrServerLicenseVerificationListener == null) ? IntPtr.Zero : ((Java.Lang.Object) dbrServerLicenseVerificationListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_strLicenseServer);
                JNIEnv.DeleteLocalRef (native_strLicenseKey);
                GC.KeepAlive (dbrServerLicenseVerificationListener);
            }
        }

        /// <summary>
        /// Delegate for InitRuntimeSettingsWithFile; PPLI_V, a string and an int.
        /// </summary>
        static Delegate cb_initRuntimeSettingsWithFile_Ljava_lang_String_I;
        static Delegate GetInitRuntimeSettingsWithFile_Ljava_lang_String_IHandler ()
        {
            if (cb_initRuntimeSettingsWithFile_Ljava_lang_String_I == null)
                cb_initRuntimeSettingsWithFile_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_InitRuntimeSettingsWithFile_Ljava_lang_String_I));
            return cb_initRuntimeSettingsWithFile_Ljava_lang_String_I;
        }

        /// <summary>
        /// Converts the path, then forwards it with the priority int to the virtual method.
        /// </summary>
        static void n_InitRuntimeSettingsWithFile_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_filePath, int emSettingPriority)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var filePath = JNIEnv.GetString (native_filePath, JniHandleOwnership.DoNotTransfer);
            __this.InitRuntimeSettingsWithFile (filePath, emSettingPriority);
        }

        /// <summary>
        /// Same argument shape as AppendTplFileToRuntimeSettings, "(Ljava/lang/String;I)V", but
        /// calls the Java initRuntimeSettingsWithFile method.
        /// </summary>
        [Register ("initRuntimeSettingsWithFile", "(Ljava/lang/String;I)V", "GetInitRuntimeSettingsWithFile_Ljava_lang_String_IHandler")]
        public virtual unsafe void InitRuntimeSettingsWithFile (string filePath, int emSettingPriority)
        {
            const string __id = "initRuntimeSettingsWithFile.(Ljava/lang/String;I)V";
            // The path reference is released in the finally even if the Java call throws.
            IntPtr native_filePath = JNIEnv.NewString (filePath);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_filePath);
                __args [1] = new JniArgumentValue (emSettingPriority);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_filePath);
            }
        }

        /// <summary>
        /// Delegate for InitRuntimeSettingsWithString; PPLI_V.
        /// </summary>
        static Delegate cb_initRuntimeSettingsWithString_Ljava_lang_String_I;
        static Delegate GetInitRuntimeSettingsWithString_Ljava_lang_String_IHandler ()
        {
            if (cb_initRuntimeSettingsWithString_Ljava_lang_String_I == null)
                cb_initRuntimeSettingsWithString_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_InitRuntimeSettingsWithString_Ljava_lang_String_I));
            return cb_initRuntimeSettingsWithString_Ljava_lang_String_I;
        }

        /// <summary>
        /// Converts the content string and forwards it with the priority.
        /// </summary>
        static void n_InitRuntimeSettingsWithString_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_content, int emSettingPriority)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var content = JNIEnv.GetString (native_content, JniHandleOwnership.DoNotTransfer);
            __this.InitRuntimeSettingsWithString (content, emSettingPriority);
        }

        /// <summary>
        /// Same shape as AppendTplStringToRuntimeSettings, calling initRuntimeSettingsWithString
        /// instead.
        /// </summary>
        [Register ("initRuntimeSettingsWithString", "(Ljava/lang/String;I)V", "GetInitRuntimeSettingsWithString_Ljava_lang_String_IHandler")]
        public virtual unsafe void InitRuntimeSettingsWithString (string content, int emSettingPriority)
        {
            const string __id = "initRuntimeSettingsWithString.(Ljava/lang/String;I)V";
            IntPtr native_content = JNIEnv.NewString (content);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_content);
                __args [1] = new JniArgumentValue (emSettingPriority);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_content);
            }
        }

        /// <summary>
        /// Delegate for the obsolete OutputLicenseToString; PP_L.
        /// </summary>
        static Delegate cb_outputLicenseToString;
        [Obsolete]
        static Delegate GetOutputLicenseToStringHandler ()
        {
            if (cb_outputLicenseToString == null)
                cb_outputLicenseToString = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_OutputLicenseToString));
            return cb_outputLicenseToString;
        }

        /// <summary>
        /// Returns the override's string to Java as a new local reference.
        /// </summary>
        [Obsolete]
        static IntPtr n_OutputLicenseToString (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.OutputLicenseToString ());
        }

        /// <summary>
        /// Obsolete: returns a string from the Java method, copied into managed memory with the
        /// Java reference released.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("outputLicenseToString", "()Ljava/lang/String;", "GetOutputLicenseToStringHandler")]
        public virtual unsafe string OutputLicenseToString ()
        {
            const string __id = "outputLicenseToString.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate for OutputSettingsToFile; PPLL_V, two strings and no result.
        /// </summary>
        static Delegate cb_outputSettingsToFile_Ljava_lang_String_Ljava_lang_String_;
        static Delegate GetOutputSettingsToFile_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_outputSettingsToFile_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_outputSettingsToFile_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OutputSettingsToFile_Ljava_lang_String_Ljava_lang_String_));
            return cb_outputSettingsToFile_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the path and settings name and calls the virtual method.
        /// </summary>
        static void n_OutputSettingsToFile_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filePath, IntPtr native_settingsName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var filePath = JNIEnv.GetString (native_filePath, JniHandleOwnership.DoNotTransfer);
            var settingsName = JNIEnv.GetString (native_settingsName, JniHandleOwnership.DoNotTransfer);
            __this.OutputSettingsToFile (filePath, settingsName);
        }

        /// <summary>
        /// Passes an output file path and a settings name. The result is void, so this wrapper
        /// returns nothing to check; an exception thrown by the Java method reaches the caller as a
        /// managed exception.
        /// </summary>
        [Register ("outputSettingsToFile", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOutputSettingsToFile_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void OutputSettingsToFile (string filePath, string settingsName)
        {
            const string __id = "outputSettingsToFile.(Ljava/lang/String;Ljava/lang/String;)V";
            IntPtr native_filePath = JNIEnv.NewString (filePath);
            IntPtr native_settingsName = JNIEnv.NewString (settingsName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_filePath);
                __args [1] = new JniArgumentValue (native_settingsName);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_filePath);
                JNIEnv.DeleteLocalRef (native_settingsName);
            }
        }

        /// <summary>
        /// Delegate for OutputSettingsToString; PPL_L.
        /// </summary>
        static Delegate cb_outputSettingsToString_Ljava_lang_String_;
        static Delegate GetOutputSettingsToString_Ljava_lang_String_Handler ()
        {
            if (cb_outputSettingsToString_Ljava_lang_String_ == null)
                cb_outputSettingsToString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_OutputSettingsToString_Ljava_lang_String_));
            return cb_outputSettingsToString_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the settings name and returns the override's string to Java as a new local
        /// reference.
        /// </summary>
        static IntPtr n_OutputSettingsToString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_settingsName)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var settingsName = JNIEnv.GetString (native_settingsName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.OutputSettingsToString (settingsName));
        }

        /// <summary>
        /// Same settings name as OutputSettingsToFile, but the settings come back as a managed
        /// string instead of a file.
        /// </summary>
        [Register ("outputSettingsToString", "(Ljava/lang/String;)Ljava/lang/String;", "GetOutputSettingsToString_Ljava_lang_String_Handler")]
        public virtual unsafe string OutputSettingsToString (string settingsName)
        {
            const string __id = "outputSettingsToString.(Ljava/lang/String;)Ljava/lang/String;";
            IntPtr native_settingsName = JNIEnv.NewString (settingsName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_settingsName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The Java result is copied into a managed string and its local reference released
                // before the finally deletes the argument reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_settingsName);
            }
        }

        /// <summary>
        /// Delegate for ResetRuntimeSettings; PP_V, no arguments and no result.
        /// </summary>
        static Delegate cb_resetRuntimeSettings;
        static Delegate GetResetRuntimeSettingsHandler ()
        {
            if (cb_resetRuntimeSettings == null)
                cb_resetRuntimeSettings = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ResetRuntimeSettings));
            return cb_resetRuntimeSettings;
        }

        /// <summary>
        /// Resolves the peer and calls the virtual method so an override runs.
        /// </summary>
        static void n_ResetRuntimeSettings (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ResetRuntimeSettings ();
        }

        /// <summary>
        /// No arguments, so the argument pointer is null and nothing needs releasing.
        /// </summary>
        [Register ("resetRuntimeSettings", "()V", "GetResetRuntimeSettingsHandler")]
        public virtual unsafe void ResetRuntimeSettings ()
        {
            const string __id = "resetRuntimeSettings.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Delegate for SetCameraEnhancer; PPL_V.
        /// </summary>
        static Delegate cb_setCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_;
        static Delegate GetSetCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_Handler ()
        {
            if (cb_setCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_ == null)
                cb_setCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_));
            return cb_setCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_;
        }

        /// <summary>
        /// Wraps the incoming Java object in its CameraEnhancer peer and forwards it to the virtual
        /// method.
        /// </summary>
        static void n_SetCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraEnhancer)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var cameraEnhancer = Java.Lang.Object.GetObject<CameraEnhancer> (native_cameraEnhancer, JniHandleOwnership.DoNotTransfer);
            __this.SetCameraEnhancer (cameraEnhancer);
        }

        /// <summary>
        /// Passes a CameraEnhancer from the imported camera namespace by its own handle; null
        /// becomes a Java null, and the peer is kept alive for the call.
        /// </summary>
        [Register ("setCameraEnhancer", "(Lcom/dynamsoft/dce/CameraEnhancer;)V", "GetSetCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_Handler")]
        public virtual unsafe void SetCameraEnhancer (CameraEnhancer cameraEnhancer)
        {
            const string __id = "setCameraEnhancer.(Lcom/dynamsoft/dce/CameraEnhancer;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((cameraEnhancer == null) ? IntPtr.Zero : ((Java.Lang.Object) cameraEnhancer).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (cameraEnhancer);
            }
        }

        /// <summary>
        /// Static method with no connector, signature "(Ljava/lang/String;)V"; it needs no reader
        /// instance. The name string is deleted in the finally.
        /// </summary>
        [Register ("setDeviceFriendlyName", "(Ljava/lang/String;)V", "")]
        public static unsafe void SetDeviceFriendlyName (string name)
        {
            const string __id = "setDeviceFriendlyName.(Ljava/lang/String;)V";
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        /// <summary>
        /// Delegate for SetImageSource; PPL_V.
        /// </summary>
        static Delegate cb_setImageSource_Lcom_dynamsoft_dbr_ImageSource_;
        static Delegate GetSetImageSource_Lcom_dynamsoft_dbr_ImageSource_Handler ()
        {
            if (cb_setImageSource_Lcom_dynamsoft_dbr_ImageSource_ == null)
                cb_setImageSource_Lcom_dynamsoft_dbr_ImageSource_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetImageSource_Lcom_dynamsoft_dbr_ImageSource_));
            return cb_setImageSource_Lcom_dynamsoft_dbr_ImageSource_;
        }

        /// <summary>
        /// Resolves the Java image source to an IImageSource peer and forwards it.
        /// </summary>
        static void n_SetImageSource_Lcom_dynamsoft_dbr_ImageSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageSource)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var imageSource = Java.Lang.Object.GetObject<IImageSource> (native_imageSource, JniHandleOwnership.DoNotTransfer);
            __this.SetImageSource (imageSource);
        }

        /// <summary>
        /// Passes an image source by handle; a null argument becomes a Java null.
        /// </summary>
        [Register ("setImageSource", "(Lcom/dynamsoft/dbr/ImageSource;)V", "GetSetImageSource_Lcom_dynamsoft_dbr_ImageSource_Handler")]
        public virtual unsafe void SetImageSource (IImageSource imageSource)
        {
            const string __id = "setImageSource.(Lcom/dynamsoft/dbr/ImageSource;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The interface cast needs an implementation deriving from Java.Lang.Object;
                // otherwise it throws InvalidCastException inside the try.
                __args [0] = new JniArgumentValue ((imageSource == null) ? IntPtr.Zero : ((Java.Lang.Object) imageSource).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (imageSource);
            }
        }

        /// <summary>
        /// Delegate for the obsolete SetIntermediateResultCallback; PPLL_V.
        /// </summary>
        static Delegate cb_setIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_;
        [Obsolete]
        static Delegate GetSetIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_Handler ()
        {
            if (cb_setIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_ == null)
                cb_setIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_SetIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_));
            return cb_setIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_;
        }

        /// <summary>
        /// Wraps the callback and the user-data object in peers and calls the obsolete method.
        /// </summary>
        [Obsolete]
        static void n_SetIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intermediateResultCallback, IntPtr native_userData)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var intermediateResultCallback = Java.Lang.Object.GetObject<IIntermediateResultCallback> (native_intermediateResultCallback, JniHandleOwnership.DoNotTransfer);
            var userData = Java.Lang.Object.GetObject<Java.Lang.Object> (native_userData, JniHandleOwnership.DoNotTransfer);
            __this.SetIntermediateResultCallback (intermediateResultCallback, userData);
        }

        /// <summary>
        /// Obsolete: userData is any Java.Lang.Object, passed by handle with the callback; both are
        /// kept alive until the call ends, and either may be null.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("setIntermediateResultCallback", "(Lcom/dynamsoft/dbr/IntermediateResultCallback;Ljava/lang/Object;)V", "GetSetIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_Handler")]
        public virtual unsafe void SetIntermediateResultCallback (IIntermediateResultCallback intermediateResultCallback, Java.Lang.Object userData)
        {
            const string __id = "setIntermediateResultCallback.(Lcom/dynamsoft/dbr/IntermediateResultCallback;Ljava/lang/Object;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((intermediateResultCallback == null) ? IntPtr.Zero : ((Java.Lang.Object) intermediateResultCallback).Handle);
                __args [1] = new JniArgumentValue ((userData == null) ? IntPtr.Zero : userData.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (intermediateResultCallback);
                GC.KeepAlive (userData);
            }
        }

        /// <summary>
        /// Delegate for SetIntermediateResultListener; PPL_V.
        /// </summary>
        static Delegate cb_setIntermediateResultListener_Lcom_dynamsoft_dbr_IntermediateResultListener_;
        static Delegate GetSetIntermediateResultListener_Lcom_dynamsoft_dbr_IntermediateResultListener_Handler ()
        {
            if (cb_setIntermediateResultListener_Lcom_dynamsoft_dbr_IntermediateResultListener_ == null)
                cb_setIntermediateResultListener_Lcom_dynamsoft_dbr_IntermediateResultListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetIntermediateResultListener_Lcom_dynamsoft_dbr_IntermediateResultListener_));
            return cb_setIntermediateResultListener_Lcom_dynamsoft_dbr_IntermediateResultListener_;
        }

        /// <summary>
        /// Wraps the Java listener in its interface peer and forwards it.
        /// </summary>
        static void n_SetIntermediateResultListener_Lcom_dynamsoft_dbr_IntermediateResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intermediateResultListener)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var intermediateResultListener = Java.Lang.Object.GetObject<IIntermediateResultListener> (native_intermediateResultListener, JniHandleOwnership.DoNotTransfer);
            __this.SetIntermediateResultListener (intermediateResultListener);
        }

        /// <summary>
        /// Sets the Java listener directly. The IntermediateResult event below calls this same
        /// method, with its own implementor on the first subscription and with null after the last
        /// handler leaves.
        /// </summary>
        [Register ("setIntermediateResultListener", "(Lcom/dynamsoft/dbr/IntermediateResultListener;)V", "GetSetIntermediateResultListener_Lcom_dynamsoft_dbr_IntermediateResultListener_Handler")]
        public virtual unsafe void SetIntermediateResultListener (IIntermediateResultListener intermediateResultListener)
        {
            const string __id = "setIntermediateResultListener.(Lcom/dynamsoft/dbr/IntermediateResultListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((intermediateResultListener == null) ? IntPtr.Zero : ((Java.Lang.Object) intermediateResultListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (intermediateResultListener);
            }
        }

        /// <summary>
        /// Delegate for SetLogConfig; PPLI_V, a string and an int.
        /// </summary>
        static Delegate cb_setLogConfig_Ljava_lang_String_I;
        static Delegate GetSetLogConfig_Ljava_lang_String_IHandler ()
        {
            if (cb_setLogConfig_Ljava_lang_String_I == null)
                cb_setLogConfig_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_SetLogConfig_Ljava_lang_String_I));
            return cb_setLogConfig_Ljava_lang_String_I;
        }

        /// <summary>
        /// Converts the directory string and forwards it with the mode int.
        /// </summary>
        static void n_SetLogConfig_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_logDir, int mode)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var logDir = JNIEnv.GetString (native_logDir, JniHandleOwnership.DoNotTransfer);
            __this.SetLogConfig (logDir, mode);
        }

        /// <summary>
        /// Passes a log directory string and a mode int; neither is checked here.
        /// </summary>
        [Register ("setLogConfig", "(Ljava/lang/String;I)V", "GetSetLogConfig_Ljava_lang_String_IHandler")]
        public virtual unsafe void SetLogConfig (string logDir, int mode)
        {
            const string __id = "setLogConfig.(Ljava/lang/String;I)V";
            IntPtr native_logDir = JNIEnv.NewString (logDir);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_logDir);
                __args [1] = new JniArgumentValue (mode);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_logDir);
            }
        }

        /// <summary>
        /// Delegate for SetModeArgument; PPLILL_V reads as string, int, string, string, and no
        /// result.
        /// </summary>
        static Delegate cb_setModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_;
        static Delegate GetSetModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_setModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ == null)
                cb_setModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLILL_V (n_SetModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_));
            return cb_setModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the three Java strings, passes the index unchanged, and calls the virtual
        /// method.
        /// </summary>
        static void n_SetModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_modesName, int index, IntPtr native_argumentName, IntPtr native_argumentValue)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var modesName = JNIEnv.GetString (native_modesName, JniHandleOwnership.DoNotTransfer);
            var argumentName = JNIEnv.GetString (native_argumentName, JniHandleOwnership.DoNotTransfer);
            var argumentValue = JNIEnv.GetString (native_argumentValue, JniHandleOwnership.DoNotTransfer);
            __this.SetModeArgument (modesName, index, argumentName, argumentValue);
        }

        /// <summary>
        /// Writes an argument value by mode-list name, index and argument name. Three strings and
        /// one int, with the int second as in GetModeArgument; all three string references are
        /// deleted in the finally.
        /// </summary>
        [Register ("setModeArgument", "(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;)V", "GetSetModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void SetModeArgument (string modesName, int index, string argumentName, string argumentValue)
        {
            const string __id = "setModeArgument.(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;)V";
            IntPtr native_modesName = JNIEnv.NewString (modesName);
            IntPtr native_argumentName = JNIEnv.NewString (argumentName);
            IntPtr native_argumentValue = JNIEnv.NewString (argumentValue);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_modesName);
                __args [1] = new JniArgumentValue (index);
                __args [2] = new JniArgumentValue (native_argumentName);
                __args [3] = new JniArgumentValue (native_argumentValue);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_modesName);
                JNIEnv.DeleteLocalRef (native_argumentName);
                JNIEnv.DeleteLocalRef (native_argumentValue);
            }
        }

        /// <summary>
        /// Delegate for the obsolete SetTextResultCallback; PPLL_V.
        /// </summary>
        static Delegate cb_setTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_;
        [Obsolete]
        static Delegate GetSetTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_Handler ()
        {
            if (cb_setTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_ == null)
                cb_setTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_SetTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_));
            return cb_setTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_;
        }

        /// <summary>
        /// Wraps the callback and user data in peers and calls the obsolete method.
        /// </summary>
        [Obsolete]
        static void n_SetTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textResultCallback, IntPtr native_userData)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var textResultCallback = Java.Lang.Object.GetObject<ITextResultCallback> (native_textResultCallback, JniHandleOwnership.DoNotTransfer);
            var userData = Java.Lang.Object.GetObject<Java.Lang.Object> (native_userData, JniHandleOwnership.DoNotTransfer);
            __this.SetTextResultCallback (textResultCallback, userData);
        }

        /// <summary>
        /// Obsolete: a callback plus an arbitrary user-data object, both passed by handle and kept
        /// alive for the call.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("setTextResultCallback", "(Lcom/dynamsoft/dbr/TextResultCallback;Ljava/lang/Object;)V", "GetSetTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_Handler")]
        public virtual unsafe void SetTextResultCallback (ITextResultCallback textResultCallback, Java.Lang.Object userData)
        {
            const string __id = "setTextResultCallback.(Lcom/dynamsoft/dbr/TextResultCallback;Ljava/lang/Object;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((textResultCallback == null) ? IntPtr.Zero : ((Java.Lang.Object) textResultCallback).Handle);
                __args [1] = new JniArgumentValue ((userData == null) ? IntPtr.Zero : userData.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (textResultCallback);
                GC.KeepAlive (userData);
            }
        }

        /// <summary>
        /// Delegate for SetTextResultListener; PPL_V.
        /// </summary>
        static Delegate cb_setTextResultListener_Lcom_dynamsoft_dbr_TextResultListener_;
        static Delegate GetSetTextResultListener_Lcom_dynamsoft_dbr_TextResultListener_Handler ()
        {
            if (cb_setTextResultListener_Lcom_dynamsoft_dbr_TextResultListener_ == null)
                cb_setTextResultListener_Lcom_dynamsoft_dbr_TextResultListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetTextResultListener_Lcom_dynamsoft_dbr_TextResultListener_));
            return cb_setTextResultListener_Lcom_dynamsoft_dbr_TextResultListener_;
        }

        /// <summary>
        /// Wraps the Java listener in its interface peer and forwards it.
        /// </summary>
        static void n_SetTextResultListener_Lcom_dynamsoft_dbr_TextResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textResultListener)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var textResultListener = Java.Lang.Object.GetObject<ITextResultListener> (native_textResultListener, JniHandleOwnership.DoNotTransfer);
            __this.SetTextResultListener (textResultListener);
        }

        /// <summary>
        /// Sets the text-result listener directly; the TextResult event below goes through this
        /// same method.
        /// </summary>
        [Register ("setTextResultListener", "(Lcom/dynamsoft/dbr/TextResultListener;)V", "GetSetTextResultListener_Lcom_dynamsoft_dbr_TextResultListener_Handler")]
        public virtual unsafe void SetTextResultListener (ITextResultListener textResultListener)
        {
            const string __id = "setTextResultListener.(Lcom/dynamsoft/dbr/TextResultListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((textResultListener == null) ? IntPtr.Zero : ((Java.Lang.Object) textResultListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (textResultListener);
            }
        }

        /// <summary>
        /// Delegate for StartScanning; PP_V.
        /// </summary>
        static Delegate cb_startScanning;
        static Delegate GetStartScanningHandler ()
        {
            if (cb_startScanning == null)
                cb_startScanning = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_StartScanning));
            return cb_startScanning;
        }

        /// <summary>
        /// Resolves the peer and runs the virtual method.
        /// </summary>
        static void n_StartScanning (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StartScanning ();
        }

        /// <summary>
        /// No-argument call to the Java startScanning method; as with every call here, it runs on
        /// the calling thread and returns when the Java method returns.
        /// </summary>
        [Register ("startScanning", "()V", "GetStartScanningHandler")]
        public virtual unsafe void StartScanning ()
        {
            const string __id = "startScanning.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Delegate for StopScanning; PP_V.
        /// </summary>
        static Delegate cb_stopScanning;
        static Delegate GetStopScanningHandler ()
        {
            if (cb_stopScanning == null)
                cb_stopScanning = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_StopScanning));
            return cb_stopScanning;
        }

        /// <summary>
        /// Resolves the peer and runs the virtual method.
        /// </summary>
        static void n_StopScanning (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StopScanning ();
        }

        /// <summary>
        /// No-argument call to the Java stopScanning method, with a null argument pointer.
        /// </summary>
        [Register ("stopScanning", "()V", "GetStopScanningHandler")]
        public virtual unsafe void StopScanning ()
        {
            const string __id = "stopScanning.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Delegate for the EnumPresetTemplate overload of UpdateRuntimeSettings; PPL_V.
        /// </summary>
        static Delegate cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_;
        static Delegate GetUpdateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_Handler ()
        {
            if (cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_ == null)
                cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_UpdateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_));
            return cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_;
        }

        /// <summary>
        /// GetObject&lt;EnumPresetTemplate&gt; wraps the Java value passed by the caller, so the
        /// override receives a peer for it.
        /// </summary>
        static void n_UpdateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_enumTpl)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var enumTpl = Java.Lang.Object.GetObject<EnumPresetTemplate> (native_enumTpl, JniHandleOwnership.DoNotTransfer);
            __this.UpdateRuntimeSettings (enumTpl);
        }

        /// <summary>
        /// EnumPresetTemplate is a Java object here rather than a managed enum, so it is passed by
        /// handle and kept alive like any other peer; null becomes a Java null.
        /// </summary>
        [Register ("updateRuntimeSettings", "(Lcom/dynamsoft/dbr/EnumPresetTemplate;)V", "GetUpdateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_Handler")]
        public virtual unsafe void UpdateRuntimeSettings (EnumPresetTemplate enumTpl)
        {
            const string __id = "updateRuntimeSettings.(Lcom/dynamsoft/dbr/EnumPresetTemplate;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((enumTpl == null) ? IntPtr.Zero : ((Java.Lang.Object) enumTpl).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (enumTpl);
            }
        }

        /// <summary>
        /// Delegate for the PublicRuntimeSettings overload; PPL_V.
        /// </summary>
        static Delegate cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_;
        static Delegate GetUpdateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_Handler ()
        {
            if (cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_ == null)
                cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_UpdateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_));
            return cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_;
        }

        /// <summary>
        /// Wraps the Java settings object in its peer and forwards it.
        /// </summary>
        static void n_UpdateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_settings)
        {
            var __this = Java.Lang.Object.GetObject<BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var settings = Java.Lang.Object.GetObject<PublicRuntimeSettings> (native_settings, JniHandleOwnership.DoNotTransfer);
            __this.UpdateRuntimeSettings (settings);
        }

        /// <summary>
        /// Sends a settings object, such as one obtained from RuntimeSettings, to the Java reader
        /// by handle; the two UpdateRuntimeSettings overloads are told apart by their JNI
        /// signatures.
        /// </summary>
        [Register ("updateRuntimeSettings", "(Lcom/dynamsoft/dbr/PublicRuntimeSettings;)V", "GetUpdateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_Handler")]
        public virtual unsafe void UpdateRuntimeSettings (PublicRuntimeSettings settings)
        {
            const string __id = "updateRuntimeSettings.(Lcom/dynamsoft/dbr/PublicRuntimeSettings;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : settings.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (settings);
            }
        }

        /// <summary>
        /// Weak reference to the listener implementor behind the IntermediateResult event. It lets
        /// this peer find the current implementor when more handlers are added without keeping it
        /// alive on its own; if the implementor has been collected, the next subscription creates
        /// and registers a new one.
        /// </summary>
        WeakReference weak_implementor_SetIntermediateResultListener;

        /// <summary>
        /// Managed event over the Java listener. On add, EventHelper reuses the implementor from
        /// the weak reference or, when there is none, creates one through the factory and registers
        /// it with SetIntermediateResultListener, then attaches the handler.
        /// </summary>
        public event EventHandler<IntermediateResultEventArgs> IntermediateResult {
            add {
                // The field is passed by ref so EventHelper can store a newly created implementor
                // in it.
                EventHelper.AddEventHandler<IIntermediateResultListener, IIntermediateResultListenerImplementor> (
                        ref weak_implementor_SetIntermediateResultListener, 
                        __CreateIIntermediateResultListenerImplementor,
                        SetIntermediateResultListener, 
                        __h => __h.Handler += value);
            }

            // On remove, the handler is detached, and when __IsEmpty reports no handlers left, the
            // Java listener is cleared through SetIntermediateResultListener(null).
            remove {
                EventHelper.RemoveEventHandler<IIntermediateResultListener, IIntermediateResultListenerImplementor> (
                        ref weak_implementor_SetIntermediateResultListener, 
                        IIntermediateResultListenerImplementor.__IsEmpty,
                        __v => SetIntermediateResultListener (null), 
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Factory handed to EventHelper; each implementor it makes is given this reader instance.
        /// </summary>
        IIntermediateResultListenerImplementor __CreateIIntermediateResultListenerImplementor ()
        {
            return new IIntermediateResultListenerImplementor (this);
        }

        /// <summary>
        /// Weak reference to the implementor behind the TextResult event, used the same way as the
        /// intermediate-result one above.
        /// </summary>
        WeakReference weak_implementor_SetTextResultListener;

        /// <summary>
        /// Managed event over SetTextResultListener: the first subscription creates and registers
        /// an implementor, and later ones attach to it through the weak reference.
        /// </summary>
        public event EventHandler<TextResultEventArgs> TextResult {
            add {
                EventHelper.AddEventHandler<ITextResultListener, ITextResultListenerImplementor> (
                        ref weak_implementor_SetTextResultListener, 
                        __CreateITextResultListenerImplementor,
                        SetTextResultListener, 
                        __h => __h.Handler += value);
            }

            // Detaches the handler and clears the Java listener with SetTextResultListener(null)
            // once the implementor reports no handlers left.
            remove {
                EventHelper.RemoveEventHandler<ITextResultListener, ITextResultListenerImplementor> (
                        ref weak_implementor_SetTextResultListener, 
                        ITextResultListenerImplementor.__IsEmpty,
                        __v => SetTextResultListener (null), 
                        __h => __h.Handler -= value);
            }
        }
        /// <summary>
        /// Factory for the text-result implementor, given this reader instance.
        /// </summary>
        ITextResultListenerImplementor __CreateITextResultListenerImplementor ()
        {
            return new ITextResultListenerImplementor (this);
        }
    }
}
