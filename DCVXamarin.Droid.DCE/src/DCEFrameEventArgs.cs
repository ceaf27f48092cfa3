/*
 * Holds the DCEFrame and the long value passed to a frame callback, both fixed at construction and
 * readable as P0 and P1.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Dce {
	public partial class DCEFrameEventArgs : global::System.EventArgs {

		public DCEFrameEventArgs (global::Com.Dynamsoft.Dce.DCEFrame p0, long p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Com.Dynamsoft.Dce.DCEFrame p0;
		public global::Com.Dynamsoft.Dce.DCEFrame P0 {
			get { return p0; }
		}

		long p1;
		public long P1 {
			get { return p1; }
		}
	}
}
