using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BRARAREL.Tests.Part002
{
    /// <summary>
    /// The user at the bridge's open or save dialog: types the path into the dialog's file name box (the control it
    /// focuses) and presses its OK button.
    /// </summary>
    internal static class FileDialogUser
    {
        public static void Choose(string path)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            Form dialog;
            while ((dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible && form.AcceptButton != null)) == null)
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("No file dialog");
                }
                Thread.Sleep(100);
            }
            dialog.Invoke((Action)(() =>
            {
                dialog.ActiveControl.Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            }));
        }

        /// <summary>
        /// Starts what shows the dialog on a thread of its own (the dialog holds the thread it is shown on, as the host's
        /// does), chooses the path in it and gives what that gave.
        /// </summary>
        public static async Task<T> Choose<T>(string path, Func<Task<T>> shows)
        {
            Task<T> running = Task.Run(shows);
            Choose(path);
            return await running.ConfigureAwait(false);
        }
    }
}
