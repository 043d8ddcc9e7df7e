using System.Windows.Forms;

namespace BRARAREL.AOPBridge.Services.FileTransfer.WindowsFormsDialog
{
    /// <summary>
    /// Save file dialog
    /// </summary>
    public class WindowsFormsSaveFileDialog : WindowsFormsFileDialog
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public WindowsFormsSaveFileDialog() : base(new SaveFileDialog()) 
        { 
        }

    }
}
