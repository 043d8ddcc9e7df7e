using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace RenvaLin
{
    /// <summary>
    /// Progress dialog of InstallEDS: runs the installation on a BackgroundWorker, shows the
    /// progress it reports and closes when it ends.
    /// </summary>
    public class EDSMergeProgressDlg : Form
    {
        private BackgroundWorker backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
        private ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Fill };
        private EdsInstallationResult installationResult = EdsInstallationResult.Fail;

        public EDSMergeProgressDlg(EDSDatabaseInstall eDSDatabaseInstall)
        {
            Text = "Installing EDS database";
            ClientSize = new System.Drawing.Size(360, 40);
            Controls.Add(progressBar);
            backgroundWorker.DoWork += (s, e) => e.Result = eDSDatabaseInstall.InstallEDSDBFiles(backgroundWorker);
            backgroundWorker.ProgressChanged += (s, e) => progressBar.Value = e.ProgressPercentage;
            backgroundWorker.RunWorkerCompleted += (s, e) =>
            {
                if (e.Error != null)
                    Trace.WriteLine(string.Format("Exception when install EDS database - \"{0}\"", e.Error.Message));
                else
                    installationResult = (EdsInstallationResult)e.Result;
                Close();
            };
            Shown += (s, e) => backgroundWorker.RunWorkerAsync();
        }

        public EdsInstallationResult GetEdsInstallationResult()
        {
            return installationResult;
        }
    }
}
