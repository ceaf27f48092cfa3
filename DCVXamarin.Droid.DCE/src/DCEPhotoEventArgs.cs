/*
 * Event data for a photo callback; the byte array is kept by reference and read through P0.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Dce {
	public partial class DCEPhotoEventArgs : global::System.EventArgs {

		public DCEPhotoEventArgs (byte[] p0)
		{
			this.p0 = p0;
		}

		byte[] p0;
		public byte[] P0 {
			get { return p0; }
		}
	}
}
