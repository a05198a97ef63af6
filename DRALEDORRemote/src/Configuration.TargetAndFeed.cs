using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;

namespace DRALEDORRemote
{
    public partial class Configuration : Form
    {
        #region Form

        /// <summary>
        /// Gives the grid under the wheel the focus, so the wheel scrolls that grid.
        /// </summary>
        private void UseMouseWheel(object sender, MouseEventArgs e)
        {
            ((Control)sender).Focus();
        }

        private void Configuration_Shown(object sender, EventArgs e)
        {
            // Selecting is not raised for the first page, so the buttons are set here once.
            checkUploadDownloadButtons();
        }

        /// <summary>
        /// The window lives on hidden between uses and keeps receiving the replies. Only a lost
        /// connection (forceClose) or the program ending really closes it.
        /// </summary>
        private void Configuration_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (forceClose || (e.CloseReason != CloseReason.UserClosing && e.CloseReason != CloseReason.None))
                return;
            e.Cancel = true;
            if (!saveChecker())
                Hide();
        }

        /// <summary>
        /// Checks the tab being left for unsaved changes. True means the user cancelled and the
        /// caller should stay; on continue the changes are undone as Undo does.
        /// </summary>
        private bool saveChecker()
        {
            if ((currentTab == tabCore && coreSaveNeeded) || (currentTab == tabTarget && targetSaveNeeded) ||
                (currentTab == tabSignal && signalSaveNeeded) || (currentTab == tabFeed && feedSaveNeeded))
            {
                DialogResult test = MessageBox.Show(this,
                    "There are changes that have not been saved.  They will be undone, are you sure you wish to Continue?",
                    @"Please Confirm", MessageBoxButtons.OKCancel);
                if (test == DialogResult.Cancel)
                    return true;
                undoButton_Click(null, null);
            }
            return false;
        }

        /// <summary>
        /// Download is open to every level; upload replaces controller data, so it needs level 4.
        /// Add and Remove work on profiles and are shown on the target tab only.
        /// </summary>
        private void checkUploadDownloadButtons()
        {
            toolTip.SetToolTip(genericDownloadButton, "Download the " + currentTab + " settings to a file");
            toolTip.SetToolTip(genericUploadButton, "Upload the " + currentTab + " settings from a file");
            genericUploadButton.Visible = loginLevel >= 4;
            addButton.Visible = currentTab == tabTarget;
            removeButton.Visible = currentTab == tabTarget;
        }

        private void genericDownloadButton_Click(object sender, EventArgs e)
        {
            if (currentTab == tabCore)
                performCoreDownloadLogic();
            else if (currentTab == tabTarget)
                performTargetDownloadLogic();
            else if (currentTab == tabSignal)
                performSignalDownloadLogic();
            else if (currentTab == tabFeed)
                performFeedDownloadLogic();
        }

        private void genericUploadButton_Click(object sender, EventArgs e)
        {
            if (currentTab == tabCore)
            {
                // The worker reads the file from configFilePath.
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    configFilePath = openFileDialog.FileName;
                    BackgroundWorker encryptedConfigUploadWorker = new BackgroundWorker();
                    encryptedConfigUploadWorker.DoWork += new DoWorkEventHandler(encryptedConfigUploadWorker_DoWork);
                    encryptedConfigUploadWorker.RunWorkerAsync();
                }
            }
            else if (currentTab == tabTarget)
                performTargetUploadLogic();
            else if (currentTab == tabSignal)
                performSignalUploadLogic();
            else if (currentTab == tabFeed)
                performFeedUploadLogic();
        }

        #endregion

        #region remoteControl

        /// <summary>
        /// A lost connection really closes the window; the owner makes a new one on the next
        /// connection, as the config list is then built again.
        /// </summary>
        void remoteConnection_ConnectStatusEvent(object sender, ConnectStatusEventArgs e)
        {
            if (!e.ConnectStatus.Equals("Connected"))
            {
                forceClose = true;
                loginLevel = 0;
                if (IsHandleCreated)
                    BeginInvoke(new MethodInvoker(Close));
            }
        }

        void remoteConnection_LoginResponseEvent(object sender, LoginResponseEventArgs e)
        {
            int.TryParse(e.LoginResponse.m_Level.toString(), out loginLevel);
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    checkUploadDownloadButtons();
                    // The level decides which core items show and which checks apply.
                    if (Visible)
                        refreshButton_Click(null, null);
                }));
            }
        }

        /// <summary>
        /// A config list reply (after a core Save or a login) replaces every item of ControllerConfig,
        /// so the core grid is filled again from the new items, as Refresh or an active search fills it.
        /// </summary>
        void remoteConnection_ConfigListRespEvent(object sender, ConfigListRespEventArgs e)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    // Search and Refresh fill the grid of currentTab.
                    string tab = currentTab;
                    currentTab = tabCore;
                    if (searchActive)
                        searchButton_Click(null, null);
                    else
                        refreshButton_Click(null, null);
                    currentTab = tab;
                }));
            }
        }

        /// <summary>
        /// Satellite list reply: the names fill satelliteSelection in list order, so an index there
        /// is an index into satEntryListItems.
        /// </summary>
        void remoteConnection_SatListRespEvent(object sender, SatListRespEventArgs e)
        {
            // A window closed for real stays subscribed; it has no handle then.
            if (!IsHandleCreated || e.SatListResp == null || e.SatListResp.m_SatEntryList == null)
                return;
            List<SatEntryList.Items> items = new List<SatEntryList.Items>(e.SatListResp.m_SatEntryList.m_Items);
            Invoke(new MethodInvoker(delegate
            {
                satEntryListItems = items;
                satelliteSelection.Items.Clear();
            }));
            for (int i = 0; i < items.Count; i++)
            {
                SatelliteItemAdder adder = new SatelliteItemAdder();
                adder.owner = this;
                adder.name = items[i].m_Name.toString();
                Invoke(new MethodInvoker(adder.AddToSelection));
            }
            Invoke(new MethodInvoker(delegate
            {
                if (currentTab == tabTarget)
                    selectCurrentSatellite();
            }));
        }

        /// <summary>
        /// Sends the entries as one config.update, leaving out disallowedConfigChange; an empty
        /// batch is not sent.
        /// </summary>
        private void sendConfigUpdate(FormDataType data)
        {
            FormDataType allowed = new FormDataType();
            for (int i = 0; i < data.m_Data.Count; i++)
            {
                if (data.m_Data[i].m_Name.toString() != disallowedConfigChange)
                {
                    FormDataType.Data entry = allowed.createData(true);
                    entry.m_Name.setValue(data.m_Data[i].m_Name.toString());
                    entry.m_Value.setValue(data.m_Data[i].m_Value.toString());
                }
            }
            if (allowed.m_Data.Count == 0)
                return;
            remoteConnection.configSaveCheck = true;
            remoteConnection.SendConfigUpdate(allowed);
            remoteConnection.configSaveCheck = false;
        }

        #endregion

        #region Target

        /// <summary>
        /// Fills the combo box with the item's choices and selects its live controller value; an
        /// unknown value leaves SelectedIndex at -1. The Tag keeps the item for the change handler.
        /// </summary>
        private void populateTargetComboBox(ComboBox box, ConfigurationItemProperty item)
        {
            box.Items.Clear();
            box.Items.AddRange(item.Choices.Distinct().ToArray());
            box.SelectedIndex = box.Items.IndexOf(item.Value.ToString());
            box.Tag = item.ItemName;
        }

        /// <summary>
        /// Shows the second source row and keeps the third hidden. A click (sender not null) is a
        /// change to the profile.
        /// </summary>
        private void addSecondSrcButton_Click(object sender, EventArgs e)
        {
            primaryLabel.Text = "Primary Source";
            secLabel1.Visible = true;
            secLabel2.Visible = true;
            secLabel3.Visible = true;
            secLabel4.Visible = true;
            SignalSourceScan2.Visible = true;
            SignalSourceCoarse2.Visible = true;
            SignalSourceFine2.Visible = true;
            addSecondSrcButton.Visible = false;
            addThirdSrcButton.Visible = true;

            terLabel1.Visible = false;
            terLabel2.Visible = false;
            terLabel3.Visible = false;
            terLabel4.Visible = false;
            SignalSourceScan3.Visible = false;
            SignalSourceCoarse3.Visible = false;
            SignalSourceFine3.Visible = false;

            if (sender != null)
                markTargetChanged();
        }

        private void addThirdSrcButton_Click(object sender, EventArgs e)
        {
            terLabel1.Visible = true;
            terLabel2.Visible = true;
            terLabel3.Visible = true;
            terLabel4.Visible = true;
            SignalSourceScan3.Visible = true;
            SignalSourceCoarse3.Visible = true;
            SignalSourceFine3.Visible = true;
            addThirdSrcButton.Visible = false;

            if (sender != null)
                markTargetChanged();
        }

        private void markTargetChanged()
        {
            targetSaveNeeded = true;
            saveButton.Enabled = true;
            undoButton.Enabled = true;
        }

        /// <summary>
        /// Lists the profiles in set order, so an index here is a set index. The selection stays
        /// where it was if still valid, else goes to the active profile (curconfigset), else the
        /// first.
        /// </summary>
        private void populateProfileSelection()
        {
            profileSelection.Items.Clear();
            for (int i = 0; i < tarConfigCurrent.m_CsSets.Count; i++)
            {
                profileSelection.Items.Add(tarConfigCurrent.m_CsSets[i].m_CsName.getValue());
            }

            int index = previousProfileIndex;
            if (index < 0 || index >= profileSelection.Items.Count)
                index = profileSelection.Items.IndexOf(currentConfigSet.Value ?? "");
            if (index < 0 && profileSelection.Items.Count > 0)
                index = 0;
            profileSelection.SelectedIndex = index;
            previousProfileIndex = index;
        }

        private void populateTargetPropertyGrid()
        {
            if (tarConfigCurrent.m_CsSets.Count == 0)
                return;
            if (profileSelection.SelectedIndex < 0)
                profileSelection.SelectedIndex = 0;
            if (searchActive)
                targetPropertyGrid.SelectedObject = returnConfigCollection(tarConfigCurrent,
                    profileSelection.SelectedIndex, 0, searchTextbox.Text.ToString());
            else
                targetPropertyGrid.SelectedObject = returnConfigCollection(tarConfigCurrent,
                    profileSelection.SelectedIndex, 0);
            targetPropertyGrid.Refresh();
        }

        /// <summary>
        /// Shows the satellite the antenna is on, and selects the satellite of the selected profile
        /// by its TLE catalogue number (-1 when none matches).
        /// </summary>
        private void selectCurrentSatellite()
        {
            currentSatelliteTB.Text = satnameDetails.Value;
            satelliteSelection.SelectedIndex = -1;
            if (profileSelection.SelectedIndex < 0 || profileSelection.SelectedIndex >= tarConfigCurrent.m_CsSets.Count)
                return;
            string noradId = profilePairValue(tarConfigCurrent.m_CsSets[profileSelection.SelectedIndex], "SatTLENoradID");
            for (int i = 0; i < satEntryListItems.Count && i < satelliteSelection.Items.Count; i++)
            {
                if (satEntryListItems[i].m_Id.toString() == noradId)
                {
                    satelliteSelection.SelectedIndex = i;
                    break;
                }
            }
        }

        private string profilePairValue(ConfigSet set, string itemName)
        {
            for (int i = 0; i < set.m_CsPairs.Count; i++)
            {
                if (set.m_CsPairs[i].m_CsItemConfig.getValue() == itemName)
                    return set.m_CsPairs[i].m_CsItemValue.getValue();
            }
            return null;
        }

        /// <summary>
        /// Writes the value into the first pair of that item in the set; false when the set has no
        /// such item.
        /// </summary>
        private bool setProfilePair(ConfigSet set, string itemName, string value)
        {
            for (int i = 0; i < set.m_CsPairs.Count; i++)
            {
                if (set.m_CsPairs[i].m_CsItemConfig.getValue() == itemName)
                {
                    set.m_CsPairs[i].m_CsItemValue.setValue(value);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies the chosen satellite's TLE data into the selected profile. Called with null
        /// arguments from the roll-back of an added profile, which is not a change.
        /// </summary>
        private void satelliteSelection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (satelliteSelection.SelectedIndex < 0 || satelliteSelection.SelectedIndex >= satEntryListItems.Count ||
                profileSelection.SelectedIndex < 0 || profileSelection.SelectedIndex >= tarConfigCurrent.m_CsSets.Count)
                return;
            SatEntryList.Items sat = satEntryListItems[satelliteSelection.SelectedIndex];
            ConfigSet set = tarConfigCurrent.m_CsSets[profileSelection.SelectedIndex];
            setProfilePair(set, "SatTLENoradID", sat.m_Id.toString());
            setProfilePair(set, "SatTLELine1", sat.m_Tleline1.toString());
            setProfilePair(set, "SatTLELine2", sat.m_Tleline2.toString());

            populateTargetPropertyGrid();
            if (sender != null)
                markTargetChanged();
        }

        private void profileSelection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            previousProfileIndex = profileSelection.SelectedIndex;
            populateTargetPropertyGrid();
            selectCurrentSatellite();
        }

        /// <summary>
        /// Adds a copy of the selected profile under a new name. It is kept only if saved; leaving
        /// the tab first rolls it back (tabControl_Selecting).
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            if (currentTab != tabTarget || profileSelection.SelectedIndex < 0)
                return;
            string name = "New Profile";
            for (int n = 2; profileSelection.Items.Contains(name); n++)
                name = "New Profile " + n;

            ConfigSet source = tarConfigCurrent.m_CsSets[profileSelection.SelectedIndex];
            ConfigSetFile.CsSets newSet = tarConfigCurrent.createCsSets(true);
            newSet.m_CsName.setValue(name);
            for (int i = 0; i < source.m_CsPairs.Count; i++)
            {
                ConfigSet.CsPairs pair = newSet.createCsPairs(true);
                pair.m_CsItemConfig.setValue(source.m_CsPairs[i].m_CsItemConfig.getValue());
                pair.m_CsItemValue.setValue(source.m_CsPairs[i].m_CsItemValue.getValue());
            }

            preNewSatelliteIndex = satelliteSelection.SelectedIndex;
            newProfileIndex = tarConfigCurrent.m_CsSets.Count - 1;
            targetSaveNeeded_ProfileAdd = true;
            previousProfileIndex = newProfileIndex;
            populateProfileSelection();
            populateTargetPropertyGrid();
            selectCurrentSatellite();
            saveButton.Enabled = true;
        }

        /// <summary>
        /// Target grid edits go into the selected profile only; Save sends the profiles.
        /// </summary>
        private void targetPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            string itemName = ((CustomPropertyDescriptor)e.ChangedItem.PropertyDescriptor).ItemName.ToString();
            setProfilePair(tarConfigCurrent.m_CsSets[profileSelection.SelectedIndex], itemName, e.ChangedItem.Value.ToString());
            markTargetChanged();
        }

        /// <summary>
        /// The acquisition sources show the controller's live values, so a choice is sent at once
        /// (and listed in acqListChanges for Undo) as well as written into the selected profile.
        /// </summary>
        private void SignalSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            if (box.SelectedIndex < 0 || profileSelection.SelectedIndex < 0)
                return;
            string itemName = box.Tag.ToString();
            string value = box.SelectedItem.ToString();
            setProfilePair(tarConfigCurrent.m_CsSets[profileSelection.SelectedIndex], itemName, value);

            FormDataType configToUpdate = new FormDataType();
            configToUpdate.createData(true);
            configToUpdate.m_Data[0].m_Name.setValue(itemName);
            configToUpdate.m_Data[0].m_Value.setValue(value);
            sendConfigUpdate(configToUpdate);
            acqListChanges.CoreList.Add(itemName);
            markTargetChanged();
        }

        #endregion

        #region Feed

        /// <summary>
        /// Fills the feed grid for the selected node from the worker thread (autoConfigRespEvent).
        /// </summary>
        private void autoConfigWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            FeedIndexReader reader = new FeedIndexReader();
            reader.owner = this;
            reader.curFeedIndex = -1;
            Invoke(new MethodInvoker(delegate
            {
                if (feedTreeView.SelectedNode != null)
                    reader.ReadSelectedIndex();
            }));
            if (reader.curFeedIndex < 0)
                return;
            Invoke(new MethodInvoker(delegate
            {
                showFeed(feedTreeView.Nodes[reader.curFeedIndex].Text);
            }));
        }

        private void showFeed(string feedName)
        {
            if (searchActive)
                feedPropertyGrid.SelectedObject = returnAutoConfigCollection(feedConfigCurrent, feedName, searchTextbox.Text.ToString());
            else
                feedPropertyGrid.SelectedObject = returnAutoConfigCollection(feedConfigCurrent, feedName);
            feedPropertyGrid.Refresh();
        }

        /// <summary>
        /// A feed picked by the user; selections made in code fill the grid themselves.
        /// </summary>
        private void feedTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
                showFeed(e.Node.Text);
        }

        /// <summary>
        /// Feed edits go into the selected feed's set; Save sends the autoconfig file.
        /// </summary>
        private void feedPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            string itemName = ((CustomPropertyDescriptor)e.ChangedItem.PropertyDescriptor).ItemName.ToString();
            string feedName = feedTreeView.SelectedNode.Text;
            if (feedName == customFeedName)
                feedName = customFeedToReplace;
            foreach (AcTargetSet.AcConfigSets feedSet in feedConfigCurrent.m_AcSensorBased[0].m_AcConfigSets)
            {
                if (feedSet.m_AcTargetValue.toString() == feedName)
                {
                    foreach (AcConfigSet.AcSetPairs pair in feedSet.m_AcSetPairs)
                    {
                        if (pair.m_AcItemConfig.toString() == itemName)
                        {
                            pair.m_AcItemValue.setValue(e.ChangedItem.Value.ToString());
                            break;
                        }
                    }
                    break;
                }
            }
            feedSaveNeeded = true;
            saveButton.Enabled = true;
            undoButton.Enabled = true;
        }

        #endregion
    }
}
