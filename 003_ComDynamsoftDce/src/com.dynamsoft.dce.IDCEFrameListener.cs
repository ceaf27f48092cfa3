using Android.Runtime;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCEFrameListener']"
	[Register ("com/dynamsoft/dce/DCEFrameListener", "", "Com.Dynamsoft.Dce.IDCEFrameListenerInvoker")]
	public partial interface IDCEFrameListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCEFrameListener']/method[@name='frameOutputCallback' and count(parameter)=2 and parameter[1][@type='com.dynamsoft.dce.DCEFrame'] and parameter[2][@type='long']]"
		[Register ("frameOutputCallback", "(Lcom/dynamsoft/dce/DCEFrame;J)V", "GetFrameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_JHandler:Com.Dynamsoft.Dce.IDCEFrameListenerInvoker, DCVXamarin.Droid.DCE")]
		void FrameOutputCallback (DCEFrame p0, long p1);
		
	}
}
