using System;
using System.ComponentModel;
using System.Windows.Forms;

using BRARAREL.Common.Extension;
using System.Security.Permissions;

namespace BRARAREL.MappingLayer.Clipboard
{
    /// <summary>
    /// Monitors the system clipboard and raises the <see cref="ClipboardChanged"/> event whenever the clipboard content is changed.
    /// </summary>
    [DefaultEvent("ClipboardChanged")]
    public class ClipboardMonitorWindows: Control
    {
        readonly IntPtr m_windowHandle;

        /// <summary>
        /// Occurs when the content of the system clipboard changes.
        /// </summary>
        public event EventHandler<EventArgs> ClipboardChanged;

        public ClipboardMonitorWindows ()
        {
            m_windowHandle = Handle;

            // Start listening to operating system messages.
            NativeMethods.AddClipboardFormatListener (m_windowHandle);
        }

        private void OnClipboardChanged ()
        {
            if (ClipboardChanged != null)
            {
                ClipboardChanged.Invoke (this, new EventArgs ());
            }
        }

        protected override void WndProc (ref Message m)
        {
            // Listen for operating system messages
            if (m.Msg == (int)MagicNumbers.WM_CLIPBOARDUPDATE)
            {
                OnClipboardChanged ();
            }
            else
            {
                base.WndProc (ref m);
            }
        }

#region IDisposable

        private bool DisposedValue { get; set; }

        protected override void Dispose (bool disposing)
        {
            if (!DisposedValue)
            {
                NativeMethods.RemoveClipboardFormatListener (m_windowHandle);
                DisposedValue = true;
            }
            base.Dispose (disposing);
        }

#endregion

    }
}
