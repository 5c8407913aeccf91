/*
 * Wraps a raw native window handle as a Windows Forms IWin32Window, so it can be passed where a
 * Forms owner window is expected.
 */
using System;
using System.Windows.Interop;

namespace JALBENO.Common
{
    public class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        private IntPtr fHandle;

        public IntPtr Handle
        { 
            get
            { 
                return this.fHandle; 
            }
        }

        public WindowWrapper(IntPtr handle)
        {
            this.fHandle = handle;
        }
    }
}
