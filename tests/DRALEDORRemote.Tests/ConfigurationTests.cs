/*
 * Drives the Configuration form through its own private click, selection and grid-change handlers,
 * reached by name through TestUi's Call and Field, against a ControllerSession whose Server side
 * records live values, saved values, variables and received messages. Opened connects the session,
 * hooks the three reply events so the test keeps each reply before the form handles it, then shows
 * the form and pumps until those replies and the first variable poll are in. Edit sets a row
 * through its property descriptor and then raises the grid's change handler, as a user's edit
 * would. DialogAnswers answers the modal dialogs a handler opens, in order, from a UI-thread
 * timer. Each test then checks both the form's controls and what reached the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using Xunit;
using static DRALEDORRemote.Tests.TestUi;

namespace DRALEDORRemote.Tests
{
    /// <summary>
    /// The Configuration window against the controller stand-in, each job through the form's own
    /// handlers. Dialogs the handlers open are answered by DialogAnswers.
    /// </summary>
    public class ConfigurationTests
    {
        /// <summary>
        /// Instance members whether public or not; used to reach the form's private clickedNode
        /// field by name.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Calls the handler named "&lt;button&gt;_Click" with the button control as sender, so
        /// each button used here needs a field and a handler that follow this naming.
        /// </summary>
        static void Click(Configuration form, string button) { Call(form, button + "_Click", Field<Control>(form, button), EventArgs.Empty); }

        /// <summary>The form opened as the main window opens it, with its first replies in.</summary>
        sealed class Opened : IDisposable
        {
            public ControllerSession Session = new ControllerSession();
            public Configuration Form = new Configuration();
            // The controller's last answers, as sent.
            public ConfigSetFile Sets, SigSets;
            /// <summary>
            /// The last auto-config reply, as sent; the feed test reads the saved value back from
            /// it.
            /// </summary>
            public AutoConfigFile Feeds;

            public Opened()
            {
                Session.Connect();
                Form.loginLevel = 4;
                // Reading Handle creates the native window now, before the remote is attached and
                // any reply handler can reach the form.
                IntPtr handle = Form.Handle;
                // Each hook keeps the reply's file first and only then passes the event to the
                // form's own handler, so after a pump the test holds the same reply the form has
                // shown; all three are hooked before SetRemoteConnection and Show.
                Session.Remote.ConfigSetRespEvent += (s, e) => { Sets = e.ConfigSetResp.m_ConfigSetFile; Form.configSetRespEvent(e); };
                Session.Remote.SigConfigSetRespEvent += (s, e) => { SigSets = e.SigConfigSetResp.m_ConfigSetFile; Form.sigConfigSetRespEvent(e); };
                Session.Remote.AutoConfigRespEvent += (s, e) => { Feeds = e.AutoConfigResp.m_AutoConfigFile; Form.autoConfigRespEvent(e); };
                Form.SetRemoteConnection(Session.Remote);
                Form.Show();
                // The replies, and the first poll of the variables the form binds.
                ControllerVariable feedType = Session.Remote.dataSource.BindVariable("FeedType");
                // The four satellites and a non-empty FeedType show the form has processed its
                // first data; a false result from PumpUntil fails the constructor and so the test.
                Assert.True(TestUi.PumpUntil(() => Sets != null && SigSets != null && Feeds != null &&
                    Field<ComboBox>(Form, "satelliteSelection").Items.Count == 4 && !string.IsNullOrEmpty(feedType.Value)));
            }

            /// <summary>
            /// The tests use tab 1 for target profiles, 2 for signal sets and 3 for feeds; the
            /// assert catches a selection the control did not take.
            /// </summary>
            public void Tab(int index)
            {
                Field<TabControl>(Form, "tabControl").SelectedIndex = index;
                Assert.Equal(index, Field<TabControl>(Form, "tabControl").SelectedIndex);
            }

            public void Dispose()
            {
                // forceClose is set before Close, and the session is disposed only after the form
                // has closed.
                Form.forceClose = true;
                Form.Close();
                Session.Dispose();
            }
        }

        /// <summary>What the property grid hands its handler for an edited row.</summary>
        sealed class EditedRow : GridItem
        {
            readonly PropertyDescriptor descriptor; readonly object value;
            public EditedRow(PropertyDescriptor descriptor, object value) { this.descriptor = descriptor; this.value = value; }
            public override GridItemCollection GridItems { get { return null; } }
            public override GridItemType GridItemType { get { return GridItemType.Property; } }
            public override string Label { get { return descriptor.DisplayName; } }
            public override GridItem Parent { get { return null; } }
            public override PropertyDescriptor PropertyDescriptor { get { return descriptor; } }
            public override object Value { get { return value; } }
            public override bool Select() { return false; }
        }

        /// <summary>
        /// SelectedObject is cast directly, so a grid showing anything other than a
        /// ConfigurationCollection throws here.
        /// </summary>
        static ConfigurationCollection Rows(Configuration form, string grid)
        {
            return (ConfigurationCollection)Field<PropertyGrid>(form, grid).SelectedObject;
        }

        static object Row(Configuration form, string grid, string itemName)
        {
            // First throws when the item is not among the grid's current rows, for example after a
            // search has filtered it out; the returned value is compared to strings by the tests.
            return Rows(form, grid).Cast<ConfigurationItemProperty>().First(p => p.ItemName == itemName).Value;
        }

        /// <summary>Edits one row as the user does in the grid: the value is set, then the grid's event.</summary>
        static void Edit(Configuration form, string grid, string itemName, string value)
        {
            ConfigurationCollection rows = Rows(form, grid);
            // Rows are matched by ItemName, not display name; the cast throws if the collection
            // ever returns another kind of descriptor.
            PropertyDescriptor row = rows.GetProperties(null).Cast<CustomPropertyDescriptor>().First(p => p.ItemName == itemName);
            // The old value is read before the set so the event carries it as the previous value,
            // as the grid's own event would.
            object old = row.GetValue(rows);
            row.SetValue(rows, value);
            // The handler runs after the value is already in the collection, which is the order
            // the grid uses, so a refusal in the handler must put the old value back itself.
            Call(form, grid + "_PropertyValueChanged", Field<PropertyGrid>(form, grid), new PropertyValueChangedEventArgs(new EditedRow(row, value), old));
        }

        /// <summary>
        /// Answers the modal dialogs opened while it lives, in order (OK on a file dialog presses
        /// its Open/Save button). A dialog beyond the answers is cancelled and counted.
        /// </summary>
        sealed class DialogAnswers : IDisposable
        {
            /// <summary>
            /// Answers are consumed first in, first out, one per dialog.
            /// </summary>
            readonly Queue<DialogResult> answers;
            readonly Timer timer = new Timer { Interval = 100 };
            /// <summary>
            /// Dialogs already answered; each keeps its place here until this helper is disposed.
            /// </summary>
            readonly List<Form> answered = new List<Form>();
            public int Unexpected;

            public DialogAnswers(params DialogResult[] answers)
            {
                this.answers = new Queue<DialogResult>(answers);
                timer.Tick += delegate
                {
                    // The last modal form in OpenForms is taken as the one on top.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    // The timer keeps ticking while a dialog closes, so without this check a
                    // dialog still open on the next tick would be answered twice and take the next
                    // answer.
                    if (top == null || answered.Contains(top)) return;
                    answered.Add(top);
                    DialogResult answer = DialogResult.Cancel;
                    // Once the queue is empty, a dialog is cancelled and counted, so the test
                    // fails on Dispose rather than hanging.
                    if (this.answers.Count > 0) answer = this.answers.Dequeue(); else Unexpected++;
                    // For the form type named DialogForm an OK result alone would not accept the
                    // chosen file, so its AcceptButton is pressed instead; every other dialog
                    // simply gets the answer as its DialogResult.
                    if (answer == DialogResult.OK && top.GetType().Name == "DialogForm")
                        top.AcceptButton.PerformClick();
                    else
                        top.DialogResult = answer;
                };
                // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the
                // modal loop of the dialog it answers.
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
                // Every answer must have been used and no extra dialog seen; for example, answers
                // (Yes, OK) with only one dialog shown leave a count of 1 and fail.
                Assert.Equal(0, answers.Count + Unexpected);
            }
        }

        /// <summary>
        /// Returns the first matching set's first matching pair; null when either the set or the
        /// item is absent, which tests keep apart from an empty value.
        /// </summary>
        internal static string Pair(ConfigSetFile file, string set, string item)
        {
            ConfigSet found = file.m_CsSets.FirstOrDefault(s => s.m_CsName.getValue() == set);
            if (found == null) return null;
            CsItemPair pair = found.m_CsPairs.FirstOrDefault(p => p.m_CsItemConfig.getValue() == item);
            return pair == null ? null : pair.m_CsItemValue.getValue();
        }

        [Fact]
        public void Core_EditIsSentSavedAndUndone()
        {
            TestUi.Run(() =>
            {
                using (Opened o = new Opened())
                {
                    Configuration f = o.Form;
                    // An edit alone sends the new value to the controller; save is not needed for
                    // the live value to change.
                    Edit(f, "corePropertyGrid", "UserAzCWLimit", "300");
                    Assert.True(TestUi.PumpUntil(() => o.Session.Server.Config("UserAzCWLimit") == "300"));
                    Assert.True(Field<Button>(f, "saveButton").Enabled);

                    Click(f, "undoButton");
                    // Undo sends the previous value back, and the grid shows it again.
                    Assert.True(TestUi.PumpUntil(() => o.Session.Server.Config("UserAzCWLimit") == "350"));
                    Assert.Equal("350", Row(f, "corePropertyGrid", "UserAzCWLimit"));

                    Edit(f, "corePropertyGrid", "UserAzCWLimit", "320");
                    Click(f, "saveButton");
                    // Only after save does SavedConfig hold the value; saving then disables the
                    // save button until the next edit.
                    Assert.True(TestUi.PumpUntil(() => o.Session.Server.SavedConfig("UserAzCWLimit") == "320"));
                    Assert.False(Field<Button>(f, "saveButton").Enabled);
                }
            });
        }

        [Fact]
        public void Core_SaveShowsTheReloadedItems()
        {
            TestUi.Run(() =>
            {
                using (Opened o = new Opened())
                {
                    Configuration f = o.Form;
                    int reloads = 0;
                    // Counts configuration list replies; one save is expected to cause exactly one
                    // reload.
                    o.Session.Remote.ConfigListRespEvent += delegate { reloads++; };
                    Edit(f, "corePropertyGrid", "UserAzCWLimit", "320");
                    Click(f, "saveButton");
                    Assert.True(TestUi.PumpUntil(() => reloads == 1));

                    // A later change at the controller, as another window makes one, reaches only the reloaded items.
                    FormDataType change = new FormDataType();
                    // One entry carrying the item name and its new value, sent as an update the
                    // way another window would send it.
                    change.createData(true);
                    change.m_Data[0].m_Name.setValue("UserAzCWLimit");
                    change.m_Data[0].m_Value.setValue("330");
                    o.Session.Remote.SendConfigUpdate(change);
                    // The grid row takes the update, so the grid holds the items from the reload
                    // rather than an older copy.
                    Assert.True(TestUi.PumpUntil(() => "330".Equals(Row(f, "corePropertyGrid", "UserAzCWLimit"))));
                }
            });
        }

        [Fact]
        public void Core_SearchFiltersAndOutOfRangeIsRefused()
        {
            TestUi.Run(() =>
            {
                using (Opened o = new Opened())
                {
                    Configuration f = o.Form;
                    // Two terms separated by ';'; four rows are expected, the Acc and Dec items
                    // for each motor, compared sorted so row order does not matter.
                    Field<TextBox>(f, "searchTextbox").Text = "az motor max ang; pol motor max ang";
                    Click(f, "searchButton");
                    Assert.Equal(new[] { "AzMotorMaxAngAcc", "PolMotorMaxAngAcc", "AzMotorMaxAngDec", "PolMotorMaxAngDec" }.OrderBy(n => n),
                        Rows(f, "corePropertyGrid").Cast<ConfigurationItemProperty>().Select(p => p.ItemName).OrderBy(n => n));

                    // The one OK answers the message that refuses 500; a second dialog would fail
                    // DialogAnswers.
                    using (new DialogAnswers(DialogResult.OK))
                        Edit(f, "corePropertyGrid", "AzMotorMaxAngAcc", "500");
                    // The row is back at its old value, nothing was sent to the controller, and
                    // save stays disabled.
                    Assert.Equal("20", Row(f, "corePropertyGrid", "AzMotorMaxAngAcc"));
                    Assert.DoesNotContain("config.update", o.Session.Server.Received);
                    Assert.False(Field<Button>(f, "saveButton").Enabled);

                    // A latitude beyond 90 degrees is refused too.
                    Field<TextBox>(f, "searchTextbox").Text = "manual latitude";
                    Click(f, "searchButton");
                    using (new DialogAnswers(DialogResult.OK))
                        Edit(f, "corePropertyGrid", "ManualLattitude", "120");
                    // 120 is refused and the row keeps its previous 38.90, again with no update
                    // sent.
                    Assert.Equal("38.90", Row(f, "corePropertyGrid", "ManualLattitude"));
                    Assert.DoesNotContain("config.update", o.Session.Server.Received);
                }
            });
        }

        [Fact]
        public void Target_ProfilesSatelliteAddSaveRemove()
        {
            TestUi.Run(() =>
            {
                using (Opened o = new Opened())
                {
                    Configuration f = o.Form;
                    ComboBox profiles = Field<ComboBox>(f, "profileSelection");
                    ComboBox satellites = Field<ComboBox>(f, "satelliteSelection");
                    o.Tab(1);
                    // The profile list comes from the controller's config sets, and the selection
                    // follows its curconfigset variable.
                    Assert.Equal(new[] { "Astra", "Hotbird" }, profiles.Items.Cast<string>());
                    Assert.Equal(o.Session.Server.Variable("curconfigset"), profiles.SelectedItem);

                    // Hotbird 13C: catalogue number 28924, no TLE lines in the list.
                    satellites.SelectedIndex = 1;
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // the handler is called directly.
                    Call(f, "satelliteSelection_SelectionChangeCommitted", satellites, EventArgs.Empty);
                    Assert.Equal("28924", Row(f, "targetPropertyGrid", "SatTLENoradID"));
                    Assert.Equal("", Row(f, "targetPropertyGrid", "SatTLELine1"));

                    Click(f, "addButton");
                    // Add selects the new profile under the default name "New Profile".
                    Assert.Equal("New Profile", profiles.SelectedItem);
                    Click(f, "saveButton");
                    // Save sends the new set and makes it current; both are awaited because they
                    // arrive in separate replies.
                    Assert.True(TestUi.PumpUntil(() => o.Sets.m_CsSets.Count == 3 && o.Session.Server.Variable("curconfigset") == "New Profile"));
                    // The new profile carries the catalogue number of the satellite chosen above.
                    Assert.Equal("28924", Pair(o.Sets, "New Profile", "SatTLENoradID"));
                    // An empty pair is kept as "" in the sent file, not left out.
                    Assert.Equal("", Pair(o.Sets, profiles.Items[0].ToString(), "SatTLELine2"));

                    // Index 2 is the profile just added; Yes confirms its removal.
                    profiles.SelectedIndex = 2;
                    using (new DialogAnswers(DialogResult.Yes))
                        Click(f, "removeButton");
                    Assert.True(TestUi.PumpUntil(() => o.Sets.m_CsSets.Count == 2));
                    Assert.Equal(new[] { "Astra", "Hotbird" }, profiles.Items.Cast<string>());
                }
            });
        }

        [Fact]
        public void Target_UndoDropsAnAddedProfile()
        {
            TestUi.Run(() =>
            {
                using (Opened o = new Opened())
                {
                    Configuration f = o.Form;
                    ComboBox profiles = Field<ComboBox>(f, "profileSelection");
                    o.Tab(1);
                    Click(f, "addButton");
                    // An edit made to the new profile, dropped along with it by the undo.
                    Edit(f, "targetPropertyGrid", "TargetSatLongitude", "20.0");
                    Click(f, "undoButton");
                    Assert.Equal(new[] { "Astra", "Hotbird" }, profiles.Items.Cast<string>());
                    // The grid shows the stored value of the profile that is selected once the
                    // added one is gone.
                    Assert.Equal(Pair(o.Sets, profiles.SelectedItem.ToString(), "TargetSatLongitude"), Row(f, "targetPropertyGrid", "TargetSatLongitude"));
                }
            });
        }

        [Fact]
        public void Target_RemovedProfileStaysRemovedAfterUndoAndSave()
        {
            TestUi.Run(() =>
            {
                using (Opened o = new Opened())
                {
                    Configuration f = o.Form;
                    ComboBox profiles = Field<ComboBox>(f, "profileSelection");
                    o.Tab(1);
                    // Index 1 is Hotbird; Yes answers the removal prompt.
                    profiles.SelectedIndex = 1;
                    using (new DialogAnswers(DialogResult.Yes))
                        Click(f, "removeButton");
                    // The reply to the request after the save selects a profile again.
                    Assert.True(TestUi.PumpUntil(() => profiles.SelectedIndex == 0));

                    // Undo after a removal must not bring the removed profile back into what is
                    // saved.
                    Click(f, "undoButton");
                    // Cleared so the pump below waits for the reply to this save, not the one
                    // already held.
                    o.Sets = null;
                    Click(f, "saveButton");
                    Assert.True(TestUi.PumpUntil(() => o.Sets != null));
                    Assert.Equal(new[] { "Astra" }, o.Sets.m_CsSets.Select(s => s.m_CsName.getValue()));
                }
            });
        }

        [Fact]
        public void Signal_EditSaveAndDelete()
        {
            TestUi.Run(() =>
            {
                using (Opened o = new Opened())
                {
                    Configuration f = o.Form;
                    TreeView tree = Field<TreeView>(f, "sigTreeView");
                    o.Tab(2);
                    Assert.Equal(new[] { "None", "RSL", "DVB" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

                    tree.SelectedNode = tree.Nodes[2];
                    // Selecting a node in code raises no NodeMouseClick, so the handler is called
                    // with a left click on the DVB node.
                    Call(f, "sigTreeView_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[2], MouseButtons.Left, 1, 0, 0));
                    Assert.Equal("1.5", Row(f, "signalPropertyGrid", "SigLockThreshold"));
                    Edit(f, "signalPropertyGrid", "SigLockThreshold", "2.5");
                    Click(f, "saveButton");
                    // The saved value is read back from the signal sets the controller sends after
                    // the save.
                    Assert.True(TestUi.PumpUntil(() => Pair(o.SigSets, "DVB", "SigLockThreshold") == "2.5"));

                    // What the node's right-click Delete menu runs (the menu itself would block here).
                    typeof(Configuration).GetField("clickedNode", Any).SetValue(f, "DVB");
                    // OK answers the delete prompt.
                    using (new DialogAnswers(DialogResult.OK))
                        Call(f, "deleteMenuItem_Click", null, EventArgs.Empty);
                    // The tree drops the node at once, before any reply.
                    Assert.Equal(new[] { "None", "RSL" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    // A fresh request, so the assert below reads the controller's sets rather than
                    // the tree.
                    o.Session.Remote.SendSigConfigSetReq();
                    Assert.True(TestUi.PumpUntil(() => o.SigSets.m_CsSets.Count == 2));
                    // Null because the DVB set itself is gone, not just its threshold.
                    Assert.Null(Pair(o.SigSets, "DVB", "SigLockThreshold"));
                }
            });
        }

        [Fact]
        public void Feed_ChooseEditSave()
        {
            TestUi.Run(() =>
            {
                using (Opened o = new Opened())
                {
                    Configuration f = o.Form;
                    TreeView tree = Field<TreeView>(f, "feedTreeView");
                    o.Tab(3);
                    // The feed tree opens on the node named by the controller's FeedType variable.
                    Assert.Equal(o.Session.Server.Variable("FeedType"), tree.SelectedNode.Text);

                    TreeNode cband = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "C-LP");
                    tree.SelectedNode = cband;
                    // Setting SelectedNode in code is followed by the handler called with a mouse
                    // action, as a user's click would give it.
                    Call(f, "feedTreeView_AfterSelect", tree, new TreeViewEventArgs(cband, TreeViewAction.ByMouse));
                    Assert.Equal("5150", Row(f, "feedPropertyGrid", "FeedLNBLocalOsc"));

                    Edit(f, "feedPropertyGrid", "FeedLNBLocalOsc", "5200");
                    Click(f, "saveButton");
                    // The saved value is read from the first sensor-based block of the auto-config
                    // reply, in the C-LP set.
                    Assert.True(TestUi.PumpUntil(() => o.Feeds.m_AcSensorBased[0].m_AcConfigSets
                        .First(s => s.m_AcTargetValue.toString() == "C-LP").m_AcSetPairs
                        .First(p => p.m_AcItemConfig.toString() == "FeedLNBLocalOsc").m_AcItemValue.toString() == "5200"));
                }
            });
        }

        [Fact]
        public void Files_TargetDownloadIsReadBackByUpload()
        {
            // Kept after the run: Mono's file dialogs reopen in the last folder used, and hang on
            // one that no longer exists.
            string dir = Path.Combine(Path.GetDirectoryName(ControllerSession.DataFile), "configuration-files");
            Directory.CreateDirectory(dir);
            // Removes the file an earlier run downloaded, so the one read back below is this
            // run's.
            File.Delete(Path.Combine(dir, "draledor.configsets"));
            TestUi.Run(() =>
            {
                using (Opened o = new Opened())
                {
                    Configuration f = o.Form;
                    // Both dialogs start in the kept folder.
                    Field<SaveFileDialog>(f, "saveFileDialog").InitialDirectory = dir;
                    Field<OpenFileDialog>(f, "openFileDialog").InitialDirectory = dir;
                    o.Tab(1);
                    // Entire list, the save dialog, "Profiles Downloaded."
                    using (new DialogAnswers(DialogResult.Yes, DialogResult.OK, DialogResult.OK))
                        Click(f, "genericDownloadButton");
                    // The save dialog leaves the chosen path in its FileName.
                    string file = Field<SaveFileDialog>(f, "saveFileDialog").FileName;
                    Assert.Equal(dir, Path.GetDirectoryName(file));
                    // Renaming Hotbird in the file shows that the profiles seen after upload come
                    // from this file.
                    File.WriteAllText(file, File.ReadAllText(file).Replace("cs.name=\"Hotbird\"", "cs.name=\"Hotbird 2\""));

                    // Overwrite, "Current Profile Data will be lost", the open dialog, "Profile Data Imported"
                    Field<OpenFileDialog>(f, "openFileDialog").FileName = file;
                    using (new DialogAnswers(DialogResult.Yes, DialogResult.Yes, DialogResult.OK, DialogResult.OK))
                        Click(f, "genericUploadButton");
                    Assert.Equal(new[] { "Astra", "Hotbird 2" }, Field<ComboBox>(f, "profileSelection").Items.Cast<string>());
                    // The renamed set keeps Hotbird's longitude, and the controller's reply holds
                    // it under the new name.
                    Assert.True(TestUi.PumpUntil(() => Pair(o.Sets, "Hotbird 2", "TargetSatLongitude") == "13.0"));
                }
            });
        }
    }
}
