/*
 * Imports and exports the controller's autoconfig file by writing WinSCP script commands to a
 * WinSCP process's standard input. Each direction first asks for a local file on the UI thread and
 * stores its path in the shared autoconfigFilePath field. It then starts a BackgroundWorker whose
 * DoWork reads that field. Upload stops two remote programs, puts the file and moves it into /etc,
 * while download copies /etc/draledor.autoconfig.conf to the chosen path.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRALEDORRemote
{
    public partial class Configuration : Form
    {
        private void performFeedUploadLogic()
        {
            // confirmed stays true unless the name check below asks and the answer is No, so a
            // path containing "autoconfig" skips the second prompt.
            bool confirmed = true;//Fail safe to true
            DialogResult mbResult = MessageBox.Show(this, "Current Autoconfig Data will be lost and the Controller will be stopped, Continue?", "Import Autoconfig File", MessageBoxButtons.YesNo);
            if (mbResult == DialogResult.Yes)
            {
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.Title = "Select Autoconfig File";
                openDialog.Filter = "Conf (*.conf)|*.conf";
                openDialog.FileName = "draledor.autoconfig.conf";
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    // This is a case-sensitive substring test on the full path, so a folder named
                    // autoconfig also satisfies it.
                    if (!openDialog.FileName.Contains("autoconfig"))
                    {
                        DialogResult mismatchMBResult = MessageBox.Show(this, "This does not look like the correct file type (draledor.autoconfig.conf).  Are you sure you wish to upload this file?", "Please Confirm", MessageBoxButtons.YesNo);
                        if(mismatchMBResult == DialogResult.Yes)
                        {
                            confirmed = true;
                        }
                        else
                        {
                            confirmed = false;
                        }
                    }
                    if (confirmed)
                    {
                        // This must be set before RunWorkerAsync, because the worker reads the
                        // field instead of receiving an argument.
                        autoconfigFilePath = openDialog.FileName;
                        BackgroundWorker uploadFeedWorker = new BackgroundWorker();
                        uploadFeedWorker.DoWork += uploadFeedWorker_DoWork;
                        uploadFeedWorker.RunWorkerAsync();
                    }
                }
            }
        }

        private void uploadFeedWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Diagnostics.Process pWinSCP = new System.Diagnostics.Process();
            WinSCP.startWinSCP(pWinSCP);

            string autoconfFileName = WinSCP.parseOutFileName(autoconfigFilePath);
            // Wraps the name in single quotes for the remote shell, turning each embedded quote
            // into '\'' so that a'b.conf becomes 'a'\''b.conf'; a null name becomes ''.
            string quotedFileName = "'" + (autoconfFileName ?? string.Empty).Replace("'", "'\\''") + "'";

            pWinSCP.StandardInput.WriteLine("cd /root");
            // Both killall calls run before the transfer, matching the prompt's warning that the
            // controller will be stopped.
            pWinSCP.StandardInput.WriteLine("call killall maintenanceServer");
            pWinSCP.StandardInput.WriteLine("call killall draledor.rom");
            // The file is sent to the current directory /root under its own name, which the mv
            // line then relies on.
            pWinSCP.StandardInput.WriteLine(string.Format("put \"{0}\"", autoconfigFilePath));
            // The target name is fixed, so any local file name ends up as
            // /etc/draledor.autoconfig.conf.
            pWinSCP.StandardInput.WriteLine(string.Format("call mv {0} /etc/draledor.autoconfig.conf", quotedFileName));
            WinSCP.winscpWaitForExit(pWinSCP);

            MessageBox.Show(this, "Autoconfig Upload Complete, Power-cycle for changes to take effect");
        }

        private void performFeedDownloadLogic()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Title = "Select Download Destination";
            saveDialog.Filter = "Conf (*.conf)|*.conf";
            // With SaveFileDialog's default AddExtension, .conf from the filter is appended to
            // this name.
            saveDialog.FileName = "draledor.autoconfig";
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                autoconfigFilePath = saveDialog.FileName;
                BackgroundWorker downloadFeedWorker = new BackgroundWorker();
                downloadFeedWorker.DoWork += downloadFeedWorker_DoWork;
                downloadFeedWorker.RunWorkerAsync();
            }
        }

        private void downloadFeedWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Diagnostics.Process pWinSCP = new System.Diagnostics.Process();
            WinSCP.startWinSCP(pWinSCP);
            // Double quotes keep a destination path containing spaces as a single argument.
            pWinSCP.StandardInput.WriteLine(string.Format("get /etc/draledor.autoconfig.conf \"{0}\"", autoconfigFilePath));
            WinSCP.winscpWaitForExit(pWinSCP);

            MessageBox.Show(this, "Autoconfig Download Complete");
        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the form has no designer components to release.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
