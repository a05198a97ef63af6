/*
 * Shows log entries streamed from a remote connection in a scrolling list, can copy each entry to
 * a file, and sends the chosen log level back to the remote. SetRemoteConnection subscribes to the
 * log and connection events and binds the remote SystemLogLevel variable. It must run before the
 * form is shown, since SystemLog_Shown reads that variable. Log responses may arrive off the UI
 * thread, so list updates go through Invoke, and file writes share outFileLock with the code that
 * closes the file. The list length is bounded by a setting edited through lineCountBox and its
 * inner text box.
 */
using System;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using System.IO;

namespace Selriren.DRALEDOR.VisualControls
{
    public partial class SystemLog : Form
    {
        private DRALEDORRemote remoteConnection;
        /// <summary>
        /// Open only while live file logging is on. It is closed and set to null under outFileLock,
        /// so a log response cannot write to a closed writer.
        /// </summary>
        private StreamWriter outFile = null;
        private readonly object outFileLock = new object();
        public string currentLogLevel = "none";
        public string remoteBuildNumber = "";
        /// <summary>
        /// Set only after the file has opened and the build header has been written. It is checked
        /// together with the checkbox before each write.
        /// </summary>
        private bool loggingActive = false;
        ControllerVariable SystemLogLevel = null;
        /// <summary>
        /// Set when the connection status changes while the form is visible. The next
        /// SystemLogLevel change then resends the user's level once.
        /// </summary>
        bool resetLevel = false;
        TextBox txt; // shortcut to reference the data-entry area of the control.
        public SystemLog()
        {
            InitializeComponent();
            this.lineCountBox.Value = Properties.Settings.Default.systemLogLineCount;

            this.txt = (TextBox)this.lineCountBox.Controls[1];  //the numericUpDown Control wraps this control
            // Four characters cap typed input at 9999, below the 50000 maximum.
            this.txt.MaxLength = 4;
            this.txt.TextChanged += new EventHandler(txt_TextChanged);
            // Changing the height raises Resize, so SystemLog_Resize sizes the message list once
            // at startup.
            this.Height = this.Height + 1;
        }

        public Boolean setLogToFile
        {
            set
            {
                // Setting Checked raises logToFile_CheckedChanged, so setting this to true opens
                // the save-file dialog.
                if (value == true)
                {
                    logToFile.Checked = true;
                }
                else
                {
                    logToFile.Checked = false;
                }
            }
        }
        private string lineCountVal;
        public string RemoteBuildNumber
        {
            set
            {
                remoteBuildNumber = value;
            }
        }

        public void SetRemoteConnection(DRALEDORRemote remote)
        {
            remoteConnection = remote;
            remoteConnection.LogRespEvent += new LogRespEventHandler(remoteConnection_LogRespEvent);
            remoteConnection.ConnectStatusEvent += new ConnectStatusEventHandler(remoteConnection_ConnectStatusEvent);

            this.SystemLogLevel = remoteConnection.dataSource.BindVariable("SystemLogLevel");
            SystemLogLevel.ValueChanged += new EventHandler(SystemLogLevel_ValueChanged);
        }

        private void SystemLogLevel_ValueChanged(object sender, EventArgs e)
        {
            // Together with remoteConnection_ConnectStatusEvent, this restores currentLogLevel on
            // the remote after a connection change. It then clears the flag so later changes are
            // left alone.
            if (resetLevel)
            {
                remoteConnection.SendLogReq(currentLogLevel);
                resetLevel = false;
            }
        }

        private void remoteConnection_ConnectStatusEvent(object sender, ConnectStatusEventArgs e)
        {
            if (this.Visible == true)
            {
                if (this.SystemLogLevel.Value != null)
                {
                    resetLevel = true;
                }
            }
        }

        private void remoteConnection_LogRespEvent(object sender, LogRespEventArgs e)
        {
            if (e != null)
            {
                if (e.LogResp != null)
                {
                    lock (this.outFileLock)
                    {
                        // A line is written only when a writer exists, the box is checked and
                        // logging has started. The lock keeps this from overlapping the close in
                        // the checkbox and closing handlers.
                        if (this.outFile != null)
                            if (this.logToFile.Checked == true && loggingActive == true)
                                this.outFile.WriteLine(e.LogResp.m_Entry.getValue());
                    }

                    // Once the count exceeds the limit, one oldest entry is dropped for each new
                    // entry. With a limit of 500, the list settles at 501 items.
                    if ((decimal)messages.Items.Count > Properties.Settings.Default.systemLogLineCount)
                    {
                        if (messages.InvokeRequired)
                        {
                            this.Invoke(new MethodInvoker(delegate() { messages.Items.RemoveAt(0); }));
                        }
                        else
                        {
                            messages.Items.RemoveAt(0);
                        }
                    }

                    if (messages.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            messages.Items.Add(e.LogResp.m_Entry.getValue());
                            // Selecting the last item scrolls the list to the newest entry.
                            messages.SelectedIndex = messages.Items.Count - 1;
                        }));
                    }
                    else
                    {
                        messages.Items.Add(e.LogResp.m_Entry.getValue());
                        messages.SelectedIndex = messages.Items.Count - 1;
                    }
                }
            }
        }

        private void logLevel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // The level is recorded only if the send did not throw, so currentLogLevel keeps
                // the last level sent without an exception.
                remoteConnection.SendLogReq(logLevel.Text);
                currentLogLevel = logLevel.Text;
            }
            catch
            {
                // could be a closed connection
            }
        }

        private void logToFile_CheckedChanged(object sender, EventArgs e)
        {
            if (this.logToFile.Checked == true)
            {
                SaveFileDialog d = new SaveFileDialog();
                d.Title = "Filename to log to";
                if (d.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // The file is opened before loggingActive is set, so if opening or the
                        // header write fails, logging stays inactive and the box is unchecked
                        // again.
                        this.outFile = new System.IO.StreamWriter(d.FileName);
                        this.outFile.WriteLine("Build Number: " + remoteBuildNumber);
                        this.loggingActive = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "An Error occurred trying to open the file with the following exception:\r\n\n" + ex.Message.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.logToFile.Checked = false;
                    }
                }
                else
                {
                    this.loggingActive = false;
                    // Cancelling the dialog unchecks the box, which re-enters this handler through
                    // its else branch; that branch closes a writer only if one exists.
                    this.logToFile.Checked = false;
                }
            }
            else
            {
                if (this.outFile != null)
                {
                    try
                    {
                        lock (this.outFileLock)
                        {
                            // loggingActive is cleared and the writer closed inside the lock, so a
                            // concurrent log response sees either an open writer or null.
                            this.loggingActive = false;
                            this.outFile.Close();
                            this.outFile = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "An Error occurred trying to save the file with the following exception:\r\n\n" + ex.Message.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        public event FormClosingEventHandler FormClosingEvent = null;
        private void SystemLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (logToFile.Checked == true)
            {
                try
                {
                    lock (this.outFileLock)
                    {
                        this.loggingActive = false;
                        this.outFile.Close();
                        this.outFile = null;
                    }
                    // Unchecking runs logToFile_CheckedChanged, which now finds outFile null and
                    // skips a second close.
                    logToFile.Checked = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "An Error occurred trying to save the file with the following exception:\r\n\n" + ex.Message.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // A user close is cancelled and the form is only hidden, which keeps it and its event
            // subscriptions alive; FormClosingEvent is raised with a null sender and null args.
            // Other close reasons let the form close after the file is shut.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                if (FormClosingEvent != null) FormClosingEvent(null, null);
            }
        }

        private void SystemLog_Resize(object sender, EventArgs e)
        {
            // Keeps the list at the left edge, across the full client width and from its top down
            // to the bottom of the client area.
            messages.Left = 0;
            messages.Width = this.ClientSize.Width;
            messages.Height = this.ClientSize.Height - messages.Top;
        }

        private void captureCurrentButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog d = new SaveFileDialog();
            d.InitialDirectory = Properties.Settings.Default.systemLogPath;
            d.RestoreDirectory = true;
            d.Title = "Filename to log to";
            d.Filter = "Text (*.txt)|*.txt|Log (*.log)|*.log";
            if (d.ShowDialog() == DialogResult.OK)
            {
                // Passing false overwrites any existing file. Each list item becomes one line.
                using (StreamWriter outfile = new StreamWriter(d.FileName, false))
                {
                    foreach (object s in messages.Items)
                    {
                        outfile.Write(s.ToString() + System.Environment.NewLine);
                    }
                    MessageBox.Show(this, "Save Complete.");
                    // The chosen folder is saved so the next capture dialog opens there.
                    Properties.Settings.Default.systemLogPath = Path.GetDirectoryName(d.FileName);
                    Properties.Settings.Default.Save();
                }
            }
        }

        private void lineCountBox_ValueChanged(object sender, EventArgs e)
        {
            // Validate commits any text typed into the inner box before the range check. Only
            // in-range values are saved as the line limit.
            lineCountBox.Validate();
            if (lineCountBox.Value <= lineCountBox.Maximum
                && lineCountBox.Value >= lineCountBox.Minimum)
            {
                Properties.Settings.Default.systemLogLineCount = lineCountBox.Value;
                Properties.Settings.Default.Save();
            }
        }

        private void lineCountBox_LostFocus(object sender, EventArgs e)
        {
            lineCountBox.Validate();

            if (this.txt.Text == string.Empty)  // required otherwise out of range exception below occurs.
            {
                // An empty box is reset to the minimum, 500, before the value is saved.
                lineCountBox.Value = lineCountBox.Minimum;
                this.txt.Text = lineCountBox.Minimum.ToString();
            }

            if (lineCountBox.Value <= lineCountBox.Maximum
                && lineCountBox.Value >= lineCountBox.Minimum)
            {
                Properties.Settings.Default.systemLogLineCount = lineCountBox.Value;
                Properties.Settings.Default.Save();
            }

        }

        void txt_TextChanged(object sender, EventArgs e)
        {
            // Only the user's typing is handled; Text changes made while the box is not focused
            // are ignored.
            if (this.txt.Focused == true)
            {
                lineCountVal = this.txt.Text;

                // Text that does not parse leaves the result at 0, so nothing changes. For
                // example, "-1" parses to -1 and is replaced by the minimum, 500.
                int conversionResult = 0;
                int.TryParse(lineCountVal, out conversionResult);

                if (conversionResult > lineCountBox.Maximum)
                {
                    lineCountBox.Value = lineCountBox.Maximum;
                    this.txt.Text = lineCountBox.Maximum.ToString();
                }

                if (conversionResult < 0)
                {
                    lineCountBox.Value = lineCountBox.Minimum;
                    this.txt.Text = lineCountBox.Minimum.ToString();
                }
            }
        }

        private void clearCurrentButton_Click(object sender, EventArgs e)
        {
            messages.Items.Clear();
        }

        private void SystemLog_Shown(object sender, EventArgs e)
        {
            // Shows the remote's current level in the combo box when one is known.
            if (this.SystemLogLevel.Value != null)
                this.logLevel.Text = this.SystemLogLevel.Value.ToString();
            ToolTip tt = new ToolTip();
            // Delays are in milliseconds: tips appear after one second and stay for five.
            tt.AutoPopDelay = 5000;
            tt.InitialDelay = 1000;
            tt.ReshowDelay = 500;
            tt.SetToolTip(this.captureCurrentButton, "This will capture the current messages shown in the buffer below");
            tt.SetToolTip(this.clearCurrentButton, "This will clear the buffer of the current messages shown below");
            tt.SetToolTip(this.logToFile, "This will capture all messages to a file until the box is unchecked");
        }
    }
}
