/*
 * Runs the program's file jobs (RIOM payload upload and delete, feed and encrypted core
 * configuration transfers, module listing, download and removal) against a fresh copy of
 * stubs/controller-files, named to the program through CONTROLLER_FILES, with the working
 * directory at stubs so WinSCP\WinSCP.com resolves there. xUnit creates a new instance for each
 * test, so the constructor copies the folder and Dispose restores the directory and deletes the
 * copy. Message boxes and module dialogs are answered by UI-thread timers (Answer, Choose), and
 * worker DoWork methods are called directly instead of through their buttons. The last test starts
 * a Python switch script and checks the lines it prints for an off and an on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Selriren.DRALEDOR.VisualControls;
using Xunit;
using static DRALEDORRemote.Tests.TestUi;

namespace DRALEDORRemote.Tests
{
    /// <summary>
    /// Jobs that reach the controller's files through stubs/WinSCP/WinSCP.com, and the power switch.
    /// Each test runs from stubs/ (where the program finds WinSCP\WinSCP.com) against a copy of
    /// stubs/controller-files, so the tracked folder stays as it is.
    /// </summary>
    public class FileJobsTests : IDisposable
    {
        /// <summary>
        /// Five levels up from the test output folder, where the stubs folder sits.
        /// </summary>
        static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
        /// <summary>
        /// A GUID in "N" form gives each test instance its own folder.
        /// </summary>
        readonly string files = Path.Combine(Path.GetTempPath(), "controller-files-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this is the directory from before
        /// the change below.
        /// </summary>
        readonly string oldDirectory = Environment.CurrentDirectory;

        public FileJobsTests()
        {
            // Directories are created first so each File.Copy below has its target folder; Replace
            // swaps the source prefix for the copy's path.
            foreach (string dir in Directory.GetDirectories(Path.Combine(Stubs, "controller-files"), "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(dir.Replace(Path.Combine(Stubs, "controller-files"), files));
            foreach (string file in Directory.GetFiles(Path.Combine(Stubs, "controller-files"), "*", SearchOption.AllDirectories))
                File.Copy(file, file.Replace(Path.Combine(Stubs, "controller-files"), files));
            Environment.SetEnvironmentVariable("CONTROLLER_FILES", files);
            Environment.CurrentDirectory = Stubs;
            // WinSCP fixes its path from the working directory at first use, which may have been
            // an earlier test's; the program's own rule again, from here.
            WinSCP.Location = Environment.CurrentDirectory + "\\WinSCP\\WinSCP.com";
        }

        public void Dispose()
        {
            // Restores what the constructor changed, then deletes the copy with everything the
            // test wrote into it.
            Environment.CurrentDirectory = oldDirectory;
            Environment.SetEnvironmentVariable("CONTROLLER_FILES", null);
            Directory.Delete(files, true);
        }

        /// <summary>Answers every message box (also those shown from workers) with the given button.</summary>
        static Timer Answer(DialogResult answer)
        {
            // The returned timer keeps answering until the caller disposes it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot, since answered boxes close and change OpenForms;
                // BeginInvoke sets the result through the box's own thread, which for boxes shown
                // from workers need not be this one.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    box.BeginInvoke((MethodInvoker)(() => box.DialogResult = answer));
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void RiomUploadIsListedAndDeleteRemovesIt()
        {
            string payload = Path.Combine(Path.GetTempPath(), "NAV_v9.hex");
            File.WriteAllText(payload, ":00000001FF\n");
            TestUi.Run(() =>
            {
                // Yes answers the delete confirmation and any other box the form shows.
                Timer yes = Answer(DialogResult.Yes);
                RIOMMaintenance form = new RIOMMaintenance();
                form.Show();
                CheckedListBox list = Field<CheckedListBox>(form, "deleteCheckList");
                // The list is filled from the copied files, so EL_v3.hex shows it has been read.
                Assert.True(TestUi.PumpUntil(() => list.Items.Contains("EL_v3.hex")));

                // What the upload button's worker runs once the file is chosen; then list again.
                form.GetType().GetField("uploadPayloadList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new List<string> { payload });
                // DoWork runs here on the UI thread with a null sender and arguments.
                Call(form, "uploadWorker_DoWork", null, null);
                Call(form, "populatePayloadList");
                Assert.True(TestUi.PumpUntil(() => list.Items.Contains("NAV_v9.hex")));

                // Only NAV_v9.hex is checked, so the delete must leave EL_v3.hex in place.
                list.SetItemChecked(list.Items.IndexOf("NAV_v9.hex"), true);
                Call(form, "deletePayloadButton_Click", null, EventArgs.Empty);
                // The worker re-enables the button after its closing message.
                Assert.True(TestUi.PumpUntil(() => Field<Button>(form, "deletePayloadButton").Enabled));
                Assert.DoesNotContain("NAV_v9.hex", list.Items.Cast<string>());
                Assert.False(File.Exists(Path.Combine(files, "home/root/NAV_v9.hex")));
                Assert.True(File.Exists(Path.Combine(files, "home/root/EL_v3.hex")));
                // The answering timer is stopped before the form closes.
                yes.Dispose();
                form.Close();
            });
            File.Delete(payload);
        }

        [Fact]
        public void FeedDownloadWritesTheControllerAutoConfigLocally()
        {
            // Written inside the copy, so Dispose removes it.
            string local = Path.Combine(files, "downloaded.autoconfig.conf");
            TestUi.Run(() =>
            {
                Timer ok = Answer(DialogResult.OK);
                Configuration form = new Configuration();
                // The path the save dialog would give, set directly.
                form.GetType().GetField("autoconfigFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, local);
                Call(form, "downloadFeedWorker_DoWork", null, null);
                ok.Dispose();
                form.Dispose();
            });
            // The download must match the controller's file byte for byte as text.
            Assert.Equal(File.ReadAllText(Path.Combine(files, "etc/draledor.autoconfig.conf")), File.ReadAllText(local));
        }

        /// <summary>The encrypted file format Configuration.DecryptString reads: one block per
        /// character, "&amp;&amp;" between blocks; a block is the digits of 3*c*c (newline as 33) taken two
        /// at a time, each pair as the character 32+pair.</summary>
        static string Encrypt(string text)
        {
            // Example: 'A' is 65, and 3*65*65 is 12675, whose digits split into 12, 67 and 5,
            // giving characters 44, 99 and 37; a newline counts as 33, giving 3267, so 64 and 99.
            return string.Join("&&", text.Select(ch =>
            {
                int c = ch == '\n' ? 33 : ch;
                string digits = (3 * c * c).ToString();
                // An odd digit count leaves a last chunk of one digit; 5 digits give (5+1)/2 = 3
                // chunks.
                return new string(Enumerable.Range(0, (digits.Length + 1) / 2)
                    .Select(i => (char)(32 + int.Parse(digits.Substring(2 * i, Math.Min(2, digits.Length - 2 * i))))).ToArray());
            }));
        }

        [Fact]
        public void EncryptedCoreUploadSendsItsValues()
        {
            string encrypted = Path.Combine(files, "DRALEDOR.conf");
            // A marker line first and an end line last, with two settings between them.
            File.WriteAllText(encrypted, Encrypt("#DRALEDORSecureUpload\nFullSpeedAzVelocity=12\nFullSpeedElVelocity=7\n#DRALEDORConfig End\n"));
            TestUi.Run(() =>
            {
                using (ControllerSession session = new ControllerSession())
                {
                    session.Connect();
                    Configuration form = new Configuration();
                    form.SetRemoteConnection(session.Remote);
                    form.GetType().GetField("configFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, encrypted);
                    // The upload button's worker, once the file is chosen.
                    Task upload = Task.Run(() => Call(form, "encryptedConfigUploadWorker_DoWork", null, null));
                    Assert.True(TestUi.PumpUntil(() => upload.IsCompleted));
                    // Wait rethrows any exception the worker raised.
                    upload.Wait();
                    Assert.True(TestUi.PumpUntil(() => session.Server.Config("FullSpeedAzVelocity") == "12"));
                    // The second value is checked only once the first has arrived.
                    Assert.Equal("7", session.Server.Config("FullSpeedElVelocity"));
                    form.Dispose();
                }
            });
        }

        /// <summary>Whether a module dialog's listing worker has finished. Under Mono a dialog closed
        /// before the worker's last Invoke loses its handle, and the worker's error box then blocks a later test.</summary>
        static bool Listed(Form dialog)
        {
            return !Field<System.ComponentModel.BackgroundWorker>(dialog, "backgroundWorker1").IsBusy;
        }

        [Fact]
        public void ModDownloadListsControllerModules()
        {
            TestUi.Run(() =>
            {
                // The dialog lists the controller's files through WinSCP at the loopback address.
                ModDownload dialog = new ModDownload("127.0.0.1");
                dialog.Show();
                ComboBox types = Field<ComboBox>(dialog, "modType");
                ComboBox names = Field<ComboBox>(dialog, "modSpec");
                Assert.True(TestUi.PumpUntil(() => Listed(dialog)));
                // Choosing a type fills modSpec with the files of that type.
                types.SelectedItem = "Module";
                Assert.Equal(new[] { "beacon.mod", "modem.mod" }, names.Items.Cast<string>());
                names.SelectedIndex = 1;
                // The dialog's public fields follow the two selections.
                Assert.Equal("Module", dialog.moduleType);
                Assert.Equal("modem.mod", dialog.moduleName);
                dialog.Close();
            });
        }

        /// <summary>Answers the module dialogs as a user would: the chooser's type and file, once
        /// listed, then its button; the save dialog with the given path; message boxes with OK.</summary>
        static Timer Choose(string type, string module, string savePath)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Only a visible modal form counts, so a dialog still being built or already
                // hidden is left for a later tick.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top is ModDownload || top is ModRemove)
                {
                    // Until the listing has finished the combos may be incomplete, so the tick
                    // waits.
                    if (!Listed(top)) return;
                    Field<ComboBox>(top, "modType").SelectedItem = type;
                    Field<ComboBox>(top, "modSpec").SelectedItem = module;
                    // With "All Modules" the module is null and no file is selected before the
                    // button is pressed.
                    Field<Button>(top, top is ModDownload ? "downloadButton" : "removeButton").PerformClick();
                }
                else if (top != null && top.GetType().Name == "DialogForm")
                {
                    // The file name box is found by its text, the module name, and given the local
                    // path before the accept button is pressed.
                    top.Controls.OfType<ComboBox>().First(c => c.Text == module).Text = savePath;
                    top.AcceptButton.PerformClick();
                }
                else if (top != null)
                    top.DialogResult = DialogResult.OK;
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void DownloadModuleMenuFetchesTheChosenFileFromTheUserFolder()
        {
            File.WriteAllText(Path.Combine(files, "home/root/user/gps.mod"), "gps module\n");
            string local = Path.Combine(files, "downloaded.mod");
            TestUi.Run(() =>
            {
                // The timer starts before the menu click because the chooser opens modally inside
                // PerformClick.
                using (Choose("Module", "gps.mod", local))
                using (MainForm main = new MainForm())
                    MainFormTests.Item(main, "Tools", "Download Module...").PerformClick();
            });
            Assert.Equal("gps module\n", File.ReadAllText(local));
        }

        [Fact]
        public void RemoveModuleMenuRemovesTheChosenFileFromTheUserFolderThenAllModules()
        {
            File.WriteAllText(Path.Combine(files, "home/root/user/gps.mod"), "gps module\n");
            File.WriteAllText(Path.Combine(files, "home/root/user/nav.mod"), "nav module\n");
            TestUi.Run(() =>
            {
                using (Choose("Module", "gps.mod", null))
                using (MainForm main = new MainForm())
                    MainFormTests.Item(main, "Tools", "Remove Module...").PerformClick();
            });
            // The chosen file goes from the user folder, while beacon.mod in home/root stays.
            Assert.False(File.Exists(Path.Combine(files, "home/root/user/gps.mod")));
            Assert.True(File.Exists(Path.Combine(files, "home/root/beacon.mod")));
            // "All Modules" takes every listed module, each from its own folder, and nothing else.
            TestUi.Run(() =>
            {
                using (Choose("All Modules", null, null))
                using (MainForm main = new MainForm())
                    MainFormTests.Item(main, "Tools", "Remove Module...").PerformClick();
            });
            // No .mod file remains anywhere in the copy, and notes.txt, which is not a module, is
            // still there.
            Assert.Empty(Directory.GetFiles(files, "*.mod", SearchOption.AllDirectories));
            Assert.True(File.Exists(Path.Combine(files, "home/root/user/notes.txt")));
        }

        [Fact]
        public void ModuleListsHoldEachUserFolderFileOnce()
        {
            File.WriteAllText(Path.Combine(files, "home/root/user/gps.mod"), "gps module\n");
            TestUi.Run(() =>
            {
                ModDownload download = new ModDownload("127.0.0.1");
                ModRemove remove = new ModRemove("127.0.0.1");
                Func<Form, string, string[]> listed = (dialog, type) =>
                {
                    Field<ComboBox>(dialog, "modType").SelectedItem = type;
                    return Field<ComboBox>(dialog, "modSpec").Items.Cast<string>().ToArray();
                };
                download.Show();
                remove.Show();
                Assert.True(TestUi.PumpUntil(() => Listed(download) && Listed(remove)));
                // gps.mod follows the home/root modules and appears once even though the user
                // folder is also read; lists are compared in order.
                Assert.Equal(new[] { "beacon.mod", "modem.mod", "gps.mod" }, listed(download, "Module"));
                Assert.Equal(new[] { "ShowMovement.exe", "notes.txt" }, listed(download, "General"));
                Assert.Equal(new[] { "magCalc" }, listed(download, "Process"));
                Assert.Equal(new[] { "beacon.mod", "modem.mod", "gps.mod" }, listed(remove, "Module"));
                // magCalc is a Process for download but is listed under General for removal.
                Assert.Equal(new[] { "ShowMovement.exe", "magCalc", "notes.txt" }, listed(remove, "General"));
                download.Close();
                remove.Close();
            });
        }

        [Fact]
        public void ModDownloadWithNothingChosenDoesNotAnswerOK()
        {
            TestUi.Run(() =>
            {
                // OK answers any message box the empty choice brings up.
                using (Answer(DialogResult.OK))
                {
                    ModDownload dialog = new ModDownload("127.0.0.1");
                    dialog.Show();
                    Assert.True(TestUi.PumpUntil(() => Listed(dialog)));
                    Field<Button>(dialog, "downloadButton").PerformClick();
                    // With nothing chosen the dialog keeps DialogResult.None and stays open.
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                    dialog.Close();
                }
            });
        }

        [Fact]
        public void ModuleDialogsShowAFailedListing()
        {
            // Without /root on the controller, WinSCP's "cd /root" fails before the listing.
            Directory.Delete(Path.Combine(files, "root"), true);
            TestUi.Run(() =>
            {
                List<string> told = new List<string>();
                // Each box's text is recorded before it is answered with OK.
                using (MainFormTests.Answer("MessageBoxForm", box => { told.Add(Field<string>(box, "msgbox_text")); box.DialogResult = DialogResult.OK; }))
                {
                    ModDownload download = new ModDownload("127.0.0.1");
                    ModRemove remove = new ModRemove("127.0.0.1");
                    download.Show();
                    remove.Show();
                    // One error per dialog, each from its own listing.
                    Assert.True(TestUi.PumpUntil(() => told.Count == 2));
                    Assert.All(told, text => Assert.Equal("Error in FTP:\nError changing directory to '/root'.", text));
                    download.Close();
                    remove.Close();
                }
            });
        }

        [Fact]
        public void PowerOffThenOnReachesTheSwitch()
        {
            // The script is run with its output redirected so the test can read its ready line and
            // what it received.
            Process xport = Process.Start(new ProcessStartInfo("python3", "XPortSwitch/xport_switch.py")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Stubs });
            try
            {
                // The first line must say the script is listening before any connection is made.
                Assert.Contains("listening", xport.StandardOutput.ReadLine());
                // The XPortIP setting (default 127.0.0.1) seeds this; the test host's user.config is
                // shared by every run on the machine, so the address is set here.
                XportUpdater.AddressValues.currentIP = "127.0.0.1";
                // Off is sent before on, and the printed lines are expected in that order.
                TCPMessageHandler.Connect("off");
                TCPMessageHandler.Connect("on");
            }
            finally
            {
                // Killing in finally stops the script even when an assert above fails.
                xport.Kill();
            }
            // Output still buffered after the kill is read to the end; empty lines are dropped
            // before comparing.
            Assert.Equal(new[] { "power off (CP1 1)", "power on (CP1 0)" },
                xport.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
