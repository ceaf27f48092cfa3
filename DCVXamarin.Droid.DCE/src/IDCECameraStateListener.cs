using Android.Runtime;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCECameraStateListener']"
	[Register ("com/dynamsoft/dce/DCECameraStateListener", "", "Com.Dynamsoft.Dce.IDCECameraStateListenerInvoker")]
	public interface IDCECameraStateListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCECameraStateListener']/method[@name='stateChangeCallback' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.EnumCameraState']]"
		[Register ("stateChangeCallback", "(Lcom/dynamsoft/dce/EnumCameraState;)V", "GetStateChangeCallback_Lcom_dynamsoft_dce_EnumCameraState_Handler:Com.Dynamsoft.Dce.IDCECameraStateListenerInvoker, DCVXamarin.Droid.DCE")]
		void StateChangeCallback (global::Com.Dynamsoft.Dce.EnumCameraState p0);

	}

}
