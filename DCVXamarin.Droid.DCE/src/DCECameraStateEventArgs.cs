/*
 * Holds the camera state passed to a state-change listener, fixed at construction and readable
 * through P0.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Dce {
	public partial class DCECameraStateEventArgs : global::System.EventArgs {

		public DCECameraStateEventArgs (global::Com.Dynamsoft.Dce.EnumCameraState p0)
		{
			this.p0 = p0;
		}

		global::Com.Dynamsoft.Dce.EnumCameraState p0;
		public global::Com.Dynamsoft.Dce.EnumCameraState P0 {
			get { return p0; }
		}
	}
}
