using Android.Runtime;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCEPhotoListener']"
	[Register ("com/dynamsoft/dce/DCEPhotoListener", "", "Com.Dynamsoft.Dce.IDCEPhotoListenerInvoker")]
	public partial interface IDCEPhotoListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCEPhotoListener']/method[@name='photoOutputCallback' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("photoOutputCallback", "([B)V", "GetPhotoOutputCallback_arrayBHandler:Com.Dynamsoft.Dce.IDCEPhotoListenerInvoker, DCVXamarin.Droid.DCE")]
		void PhotoOutputCallback (byte[] p0);
		
	}
}
