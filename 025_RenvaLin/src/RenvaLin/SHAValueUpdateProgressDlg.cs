using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace RenvaLin
{
    /// <summary>
    /// Progress dialog of UpdateHashValueForEDSDatabase: runs the hash update on a BackgroundWorker,
    /// shows the progress it reports and closes when it ends.
    /// </summary>
    public class SHAValueUpdateProgressDlg : Form
    {
        private BackgroundWorker backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
        private ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Fill };
        private EdsDatabaseMergeResult updateResult = EdsDatabaseMergeResult.Failure;

        public SHAValueUpdateProgressDlg(EDSDatabaseUpdate eDSDatabaseUpdate)
        {
            Text = "Updating EDS hash values";
            ClientSize = new System.Drawing.Size(360, 40);
            Controls.Add(progressBar);
            backgroundWorker.DoWork += (s, e) => e.Result = eDSDatabaseUpdate.UpdateHashValueForEDSDatabase(backgroundWorker);
            backgroundWorker.ProgressChanged += (s, e) => progressBar.Value = e.ProgressPercentage;
            backgroundWorker.RunWorkerCompleted += (s, e) =>
            {
                if (e.Error != null)
                    Trace.WriteLine(string.Format("Exception when update EDS hash values - \"{0}\"", e.Error.Message));
                else
                    updateResult = (EdsDatabaseMergeResult)e.Result;
                Close();
            };
            Shown += (s, e) => backgroundWorker.RunWorkerAsync();
        }

        public EdsDatabaseMergeResult GetUpdateResult()
        {
            return updateResult;
        }
    }
}
