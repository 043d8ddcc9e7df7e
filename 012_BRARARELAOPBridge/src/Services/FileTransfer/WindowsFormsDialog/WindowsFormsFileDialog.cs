/*
 * Wraps a Windows Forms FileDialog behind virtual setters and getters, so callers configure, show
 * and read a dialog without touching the control. Derived classes pass in the concrete open or
 * save dialog, which the wrapper holds for its lifetime and releases in Dispose. Settings persist
 * on the held dialog between calls, and results are meant to be read after ShowDialog returns
 * true.
 */
using System;
using System.Windows.Forms;

namespace BRARAREL.AOPBridge.Services.FileTransfer.WindowsFormsDialog
{
    /// <summary>
    /// Base class for windows forms dialogs.
    /// </summary>
    public abstract class WindowsFormsFileDialog
    {
        /// <summary>
        /// File dialog
        /// </summary>
        protected FileDialog m_fileDialog;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileDialog"></param>
        public WindowsFormsFileDialog(FileDialog fileDialog)
        {
            // The wrapper takes ownership here: Dispose(true) disposes this dialog.
            m_fileDialog = fileDialog;
        }

        /// <summary>
        /// Show dialog
        /// </summary>
        /// <returns></returns>
        public virtual bool ShowDialog()
        {
            // Cancel, closing the window or any other result gives false.
            return m_fileDialog.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Set initial directory of dialog
        /// </summary>
        /// <param name="initialDirectory"></param>
        public virtual void SetInitialDirectory(string initialDirectory)
        {
            m_fileDialog.InitialDirectory = initialDirectory;
        }

        /// <summary>
        /// Set title of dialog
        /// </summary>
        /// <param name="title"></param>
        public virtual void SetTitle(string title)
        {
            m_fileDialog.Title = title;
        }

        /// <summary>
        /// Set filter of dialog
        /// </summary>
        /// <param name="filter"></param>
        public virtual void SetFilter(string filter)
        {
            m_fileDialog.Filter = filter;
        }

        /// <summary>
        /// Set restore directory of dialog
        /// </summary>
        /// <param name="restoreDirectory"></param>
        public virtual void SetRestoreDirectory(bool restoreDirectory)
        {
            m_fileDialog.RestoreDirectory = restoreDirectory;
        }

        /// <summary>
        /// Get file names
        /// </summary>
        /// <returns></returns>
        public virtual string[] GetFileNames()
        {
            // Holds every selected path when multi-select is on, otherwise a single path; read it
            // after ShowDialog has returned true.
            return m_fileDialog.FileNames;
        }

        /// <summary>
        /// Set a file name
        /// </summary>
        /// <param name="fileName"></param>
        public virtual void SetFileName(string fileName)
        {
            // Before the dialog opens, this is the name it suggests.
            m_fileDialog.FileName = fileName;
        }

        /// <summary>
        /// Get full path file name
        /// </summary>
        /// <returns></returns>
        public virtual string GetFileName()
        {
            // After OK this is the full path of the first selected file; for a save dialog it is
            // the path to write.
            return m_fileDialog.FileName;
        }

        #region IDisposable Support
        /// <summary>
        /// Disposed status
        /// </summary>
        private bool DisposedValue { get; set; } = false; // To detect redundant calls

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose(bool disposing)
        {
            // Guards against repeated disposal.
            if (!DisposedValue)
            {
                if (disposing)
                {
                    // dispose managed state (managed objects).
                    m_fileDialog.Dispose();
                }

                // Set on both paths, so a later explicit Dispose does nothing once the finalizer
                // has run.
                DisposedValue = true;
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~WindowsFormsFileDialog()
        {
            // Passes false so the held dialog is not touched during finalization.
            Dispose(false);
        }

        /// <summary>
        /// Dispose method will dispose managed object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because the held dialog has already been released.
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
