/*
 * Specializes the dialog wrapper with an OpenFileDialog. It adds a multi-select switch and a
 * FileOk check that keeps the dialog open while the picked name is blank.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BRARAREL.AOPBridge.Services.FileTransfer.WindowsFormsDialog
{
    /// <summary>
    /// Open file dialog
    /// </summary>
    public class WindowsFormsOpenFileDialog : WindowsFormsFileDialog
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WindowsFormsOpenFileDialog() : base(new OpenFileDialog())
        {
            // Subscribed once in the constructor; the handler runs when the user confirms, before
            // ShowDialog returns.
            m_fileDialog.FileOk += OpenFileDialog_FileOk;
        }

        /// <summary>
        /// Set multiple file select
        /// </summary>
        /// <param name="multiSelect"></param>
        public virtual void SetMultiSelect(bool multiSelect)
        {
            (m_fileDialog as OpenFileDialog).Multiselect = multiSelect;
        }

        /// <summary>
        /// File Dialog events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // if file name is invalid then cancel the dialog event
            if (string.IsNullOrWhiteSpace((sender as OpenFileDialog).SafeFileName))
            {
                // Setting Cancel keeps the dialog open, so ShowDialog never returns OK with a
                // blank SafeFileName.
                e.Cancel = true;
            }
        }
    }
}
