using BRARAREL.Common.Clipboard;
using System;
using System.Threading.Tasks;

namespace BRARAREL.Common.Interfaces.Clipboard
{
    /// <summary>
    /// This interface will define methods for PRIVADOR Clipboard component
    /// There are various functions defined here to support Cut
    /// Copy and Paste operation across the app
    /// </summary>
    public interface IWTUDCClipboard : IDisposable
    {
        /// <summary>
        /// This function will set a data object into the clipboard. An affiliated 
        /// browser data needs to be passed too as a string so as to set it in 
        /// clipboard. The data object will be an abstract clipboard object.
        /// </summary>
        /// <param name="data">Clipboard data object</param>
        /// <param name="browserData">Browser data in string format</param>
        /// <returns>True for success and false for failure</returns>
        bool SetDataObject(ClipboardDataObject data, string browserData);

        /// <summary>
        /// This method will check if a particular clipboard format is present in the clipboard
        /// irrespective of the broswer as we cant restrict it
        /// </summary>
        /// <param name="format">Clipboard object format for example RAStringTextField</param>
        /// <param name="browserDataVerifier">Delegate which will use the data from browser</param>
        /// <returns>Boolean value indicting the result</returns>
        Task<bool> GetDataPresent(string format, Func<string, bool> browserDataVerifier);
        
        /// <summary>
        /// This method will get a the requested cutom format data from the clipboard. It would
        /// be a object that needs to be handled in the caller. If the custom format is not present
        /// in the clipboard, then the browser format is looked upon and data is provided.
        /// </summary>
        /// <param name="format">Format to retrieve from clipboard</param>
        /// <param name="browserDataConverter">Browser data parser and converter</param>
        /// <returns>Return data fom clipboard.</returns>
        Task<object> GetData(string format, Func<string, object> browserDataConverter);

        /// <summary>
        /// This is to get all the string format items of the Clipboard 
        /// </summary>
        /// <returns>Returns a null if the clipboard object is not alive.</returns>
        Task<string> GetText();

        /// <summary>
        /// Handle events on the clipboard
        /// </summary>
        /// <param name="data">Clipboard event data</param>
        void RefreshClipboard(string data);


        /// <summary>
        /// Add event handler.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void AddEventHandler(EventHandler handler);

        /// <summary>
        /// Remove event handler.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void RemoveEventHandler(EventHandler handler);


    }
}
