/*
 * Abstract base for a clipboard. Derived classes supply the async reads, the synchronous write and
 * Dispose(bool), while the base owns the protected ClipboardChanged event. Callers subscribe
 * through AddEventHandler and RemoveEventHandler. Derived classes raise the event through Invoke
 * and can drop every subscriber with UnregisterHandler.
 */
using BRARAREL.Common.Clipboard;
using BRARAREL.Common.Interfaces.Clipboard;
using System;
using System.Threading.Tasks;

namespace BRARAREL.MappingLayer.Clipboard
{
    /// <summary>
    /// Base class of IWTUDCClipboard
    /// </summary>
    public abstract class BaseClipboard : IWTUDCClipboard, IDisposable
    {
        /// <summary>
        /// Disposes this instance.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected abstract void Dispose(bool disposing);

        public abstract Task<object> GetData(string format, Func<string, object> browserDataConverter);

        public abstract Task<bool> GetDataPresent(string format, Func<string, bool> browserDataVerifier);

        public abstract Task<string> GetText();

        public abstract bool SetDataObject(ClipboardDataObject data, string browserData);

        /// <summary>
        /// Clipboard change event
        /// </summary>
        protected event EventHandler ClipboardChanged;

        /// <summary>
        /// Adds a custom <see cref="T:System.EventHandler" />.
        /// Removes the handler from ClipboardChanged if it is already registered, so that it is not registered twice.
        /// When a control is added to a new parent, event handlers would otherwise stack on top of each other
        /// and be called repeatedly.
        /// </summary>
        /// <param name="handler">The <see cref="T:System.EventHandler" /> instance.</param>
        public virtual void AddEventHandler(EventHandler handler)
        {
            // Invoking GetInvocationList on a null event would throw, so an event with no
            // subscribers skips straight to the add.
            if (ClipboardChanged != null)
            {
                // GetInvocationList returns an array snapshot, so removing from the event inside
                // the loop does not disturb the iteration.
                foreach (var d in ClipboardChanged.GetInvocationList())
                {
                    // Delegate equality compares target and method, so a separately created
                    // delegate for the same method on the same object still matches.
                    if (d == (Delegate)handler)
                    {
                        // Every matching copy is removed before the single add below. With
                        // subscribers [a, h], adding h gives [a, h], with h moved to the end of
                        // the call order.
                        this.ClipboardChanged -= (EventHandler)d;
                    }
                }
            }
            this.ClipboardChanged += handler;
        }

        /// <summary>
        /// Removes the custom <see cref="T:System.EventHandler" />.
        /// </summary>
        /// <param name="handler">The <see cref="T:System.EventHandler" /> instance.</param>
        public virtual void RemoveEventHandler(EventHandler handler)
        {
            this.ClipboardChanged -= handler;
        }

        /// <summary>
        /// Raises the clipboard change event.
        /// </summary>
        /// <param name="sender">The <see cref="object" /> instance of the sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected virtual void Invoke(object sender, EventArgs e)
        {
            // Subscribers always receive this instance as the sender, whatever sender was passed
            // in.
            ClipboardChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Unregisters all event handlers from ClipboardChanged.
        /// When a control is added to a new parent, event handlers would otherwise stack on top of each other
        /// and be called repeatedly.
        /// </summary>
        protected virtual void UnregisterHandler()
        {
            if (ClipboardChanged != null)
            {
                // Each delegate in the snapshot is removed one at a time, so the event is null
                // once the loop ends.
                foreach (var d in ClipboardChanged.GetInvocationList())
                {
                    this.ClipboardChanged -= (EventHandler)d;
                }
            }
           
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed only after Dispose(true) returns, so an exception in
            // Dispose(bool) leaves it pending.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called when [refresh clipboard].
        /// </summary>
        /// <param name="data">The data.</param>
        public virtual void RefreshClipboard(string data)
        {
        }
    }
}
