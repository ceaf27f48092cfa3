using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCEFrameListener']"
    [global::Android.Runtime.RegisterAttribute ("com/dynamsoft/dce/DCEFrameListener", "", "Com.Dynamsoft.Dce.IDCEFrameListenerInvoker")]
    public interface IDCEFrameListener : IJavaObject, IDisposable, IJavaPeerable {
        /// <summary>
        /// The JNI signature says the Java side passes a DCEFrame and a long; the frame may arrive
        /// null.
        /// </summary>
        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCEFrameListener']/method[@name='frameOutputCallback' and count(parameter)=2 and parameter[1][@type='com.dynamsoft.dce.DCEFrame'] and parameter[2][@type='long']]"
        [global::Android.Runtime.RegisterAttribute("frameOutputCallback","(Lcom/dynamsoft/dce/DCEFrame;J)V", "GetFrameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_JHandler:Com.Dynamsoft.Dce.IDCEFrameListenerInvoker, DCVXamarin.Droid.DCE")]
        void FrameOutputCallback (global::Com.Dynamsoft.Dce.DCEFrame? p0, long p1);

    }

}
