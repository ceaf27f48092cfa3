using System;

namespace Com.Dynamsoft.Dbr
{
    public partial class TextResultEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the frame id, the image and the results of one TextResultListener callback.
        /// </summary>
        public TextResultEventArgs (int p0, ImageData p1, TextResult?[]? p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }

        int p0;
        public int P0 {
            get { return p0; }
        }

        ImageData p1;
        public ImageData P1 {
            get { return p1; }
        }

        TextResult?[]? p2;
        public TextResult?[]? P2 {
            get { return p2; }
        }
    }
}
