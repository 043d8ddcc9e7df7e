using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using BRARAREL.Common.Clipboard;
using BRARAREL.Common.Logging;
using static BRARAREL.MappingLayer.Common.Constants;

using static BRARAREL.MappingLayer.WebTechUDCWrapper;

namespace BRARAREL.MappingLayer.Clipboard
{
    public class BrowserClipboard : BaseClipboard
    {
        private readonly string m_sessionId;

        private SafeAwaiter<string> m_safeAwaiter = new SafeAwaiter<string> ();
        private bool m_disposed;

        private static readonly Logger logger = Logger.GetLogger (typeof (BrowserClipboard));

        public BrowserClipboard (string sessionId)
        {
            m_sessionId = sessionId;
        }

#region IWTUDCClipboardMonitor

        public override async Task<object> GetData (string format, Func<string, object> browserDataConverter)
        {
            object result = null;
            if (browserDataConverter != null)
            {
                string currentData = await GetCurrentData ().ConfigureAwait (false);
                result = browserDataConverter (currentData);
            }
            return result;
        }

        public override async Task<bool> GetDataPresent (string format, Func<string, bool> browserDataVerifier)
        {
            bool result = false;
            if (browserDataVerifier != null)
            {
                string currentData = await GetCurrentData ().ConfigureAwait (false);
                result = browserDataVerifier (currentData);
            }
            return result;
        }

        public override async Task<string> GetText ()
        {
            return await GetCurrentData ().ConfigureAwait (false);
        }

        public override bool SetDataObject (ClipboardDataObject data, string browserData)
        {
            bool retVal = false;
            if (!string.IsNullOrEmpty (browserData))
            {
                SendClipboardRequest ("COPY", browserData);
                retVal = true;
            }
            else
            {
                logger.Info ("The data to browser is empty.");
            }
            return retVal;
        }

        #endregion IWTUDCClipboardMonitor

        public override void RefreshClipboard (string data)
        {
            m_safeAwaiter.SetResult (data);
        }

        private void SendClipboardRequest (string action, string parameter = null)
        {
            Dictionary<string, object> eventArgs = new Dictionary<string, object>
            {
                { "action", action }
            };
            if (parameter != null)
            {
                eventArgs.Add ("clipboardData", parameter);
            }
            PushDataObj.SendEventToFrontEnd (m_sessionId, REQUEST_KEY_NAMES.EVENT_TYPE.CLIPBOARD, eventArgs);
        }

        private async Task<string> GetCurrentData ()
        {
            string result = null;

            SendClipboardRequest ("GET");

            try
            {
                result = await m_safeAwaiter.WaitAsync ().ConfigureAwait (false);
            }
            catch (TaskCanceledException ex)
            {
                result = string.Empty;
                logger.Error ("Failed to get current data from browser clipboard", ex);
            }
            return result;
        }

#region IDisposable

        public override void AddEventHandler (EventHandler handler)
        {
            // Not implemeneted.
        }

        protected override void Dispose (bool disposing)
        {
            if (!m_disposed)
            {
                if (disposing)
                {
                    m_safeAwaiter.Dispose ();
                    m_safeAwaiter = null;
                    UnregisterHandler ();
                }
                m_disposed = true;
            }
        }

 #endregion
        
    }
}
