using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;

using BRARAREL.Common.Clipboard;
using BRARAREL.Common.Logging;

namespace BRARAREL.MappingLayer.Clipboard
{
    public class LDClipboardMonitor : BaseClipboard
    {
        private readonly ClipboardMonitorWindows m_clipboardMonitor;

        private bool m_disposed;

        public LDClipboardMonitor ()
        {
            m_clipboardMonitor = new ClipboardMonitorWindows ();
            m_clipboardMonitor.ClipboardChanged += new EventHandler<EventArgs> (TrackClipboardChanges_EventHandler);
        }

#region IWTUDCClipboardMonitor

        public override Task<object> GetData (string format, Func<string, object> browserDataConverter)
        {
            return Task.FromResult (System.Windows.Forms.Clipboard.GetDataObject ().GetData (format));
        }

        public override Task<bool> GetDataPresent (string format, Func<string, bool> browserDataVerifier)
        {
            return Task.FromResult (System.Windows.Forms.Clipboard.GetDataObject ().GetDataPresent (format));
        }

        public override Task<string> GetText ()
        {
            return Task.FromResult (System.Windows.Forms.Clipboard.GetText ());
        }

        public override bool SetDataObject (ClipboardDataObject data, string browserData)
        {
            bool retVal = false;
            if (data != null && data.ClipboardData.Count > 0)
            {
                DataObject dataObject = new DataObject ();
                foreach (var item in data.ClipboardData)
                {
                    dataObject.SetData (item.Key, item.Value);
                }

                System.Windows.Forms.Clipboard.SetDataObject (dataObject, true, 5, 200);

                retVal = true;
            }
            return retVal;
        }

#endregion IWTUDCClipboardMonitor

        #region Private Functions

        private void TrackClipboardChanges_EventHandler (object sender, EventArgs e)
        {
            Invoke (this, e);
        }

        #endregion Private Functions

#region IDisposable

        protected override void Dispose (bool disposing)
        {
            if (!m_disposed)
            {
                if (disposing)
                {
                    if (m_clipboardMonitor != null)
                    {
                        m_clipboardMonitor.Dispose ();
                    }

                    UnregisterHandler ();
                }
                m_disposed = true;
            }
        }

#endregion
        
    }
}
