/*
 * Handles the configuration window's tab switching, its toolbar buttons and edits in the core
 * property grid, across four tabs: core, target, signal and feed. The core grid is filled from
 * remoteConnection.ControllerConfig. The other three grids are filled from working sets
 * (tarConfigCurrent, sigConfigCurrent, feedConfigCurrent), each kept beside a baseline held in the
 * matching ...Old field. currentTab is set when a tab is selected, and Save, Search, Refresh and
 * Undo each branch on it, while searchActive carries the name filter across tab switches and undo.
 * Core edits are checked, sent through sendConfigUpdate and recorded in coreListChanges so Undo
 * can reset them.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Selriren.DRALEDOR.DRALEDORRemProtCli; // RemProtLib function

namespace DRALEDORRemote
{
    public partial class Configuration : Form
    {
        #region Event Handlers

        /// <summary>
        /// Runs when a tab is about to be shown. It drops or keeps the search filter, offers to
        /// discard an unsaved new profile, and lets saveChecker veto the switch. It then makes the
        /// chosen tab current and fills its grid. Setting e.Cancel keeps the user on the previous
        /// tab.
        /// </summary>
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // responseRequest is a one-shot flag. When it is set, it is cleared and searchActive
            // survives this one switch; on any other switch the search filter is dropped.
            if (responseRequest)
                responseRequest = false;
            else
                searchActive = false;

            // The non-short-circuit & evaluates both sides. The prompt appears only when a new
            // profile is unsaved and the selected index is not the target tab (index 1).
            if (targetSaveNeeded_ProfileAdd & tabControl.SelectedIndex != 1)
            {
                DialogResult test = MessageBox.Show(this,
                    "There was a new Profile added that has not been saved.  The new profile will be removed, are you sure you wish to Continue?",
                    @"Please Confirm", MessageBoxButtons.OKCancel);
                
                // Cancel keeps the unsaved profile and stops the switch before saveChecker runs.
                if (test == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                // To discard the profile, the first profile and the satellite chosen before the
                // add are selected again. The satellite handler is then run by hand with null
                // arguments, so its effects apply as if the user had committed that choice.
                profileSelection.SelectedIndex = 0;
                satelliteSelection.SelectedIndex = preNewSatelliteIndex;
                satelliteSelection_SelectionChangeCommitted(null, null);
                // The working target set is rebuilt from the saved baseline, which drops the added
                // profile. The profile list, grid and satellite selection are then refilled from
                // it, in that order.
                tarConfigCurrent = returnConfigSetFile(tarConfigOld, 0);
                targetSaveNeeded_ProfileAdd = false;
                saveButton.Enabled = false;

                populateProfileSelection();
                populateTargetPropertyGrid();
                selectCurrentSatellite();
            }

            // When saveChecker returns true, the switch is cancelled and no tab state changes. The
            // null check covers calls made with no event arguments.
            if (saveChecker())
            {
                if (e != null)
                    e.Cancel = true;
            }
            else
            {
                
                if (tabControl.SelectedIndex == 0)
                {
                    // Entering a tab clears that tab's save-needed flag and makes it currentTab,
                    // which every toolbar button branches on. The core grid needs no refill here.
                    coreSaveNeeded = false;

                    currentTab = tabCore;
                }
                else if (tabControl.SelectedIndex == 1)
                {
                    // The target tab can be entered only when the working set holds at least one
                    // set; otherwise the switch is cancelled.
                    if (tarConfigCurrent.m_CsSets.Count > 0)
                    {
                        targetSaveNeeded = false;

                        currentTab = tabTarget;

                        populateProfileSelection();
                        populateTargetPropertyGrid();
                        selectCurrentSatellite();
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (tabControl.SelectedIndex == 2)
                {
                    if (sigConfigCurrent.m_CsSets.Count > 0)
                    {
                        signalSaveNeeded = false;
                        currentTab = tabSignal;

                        #region Select Current Signal Input Source On Tree

                        // The first node is the default. The loop replaces it with the node whose
                        // text equals the current signal source value, so an unknown source leaves
                        // the first node selected.
                        sigTreeView.SelectedNode = sigTreeView.Nodes[0];
                        for (int i = 0; i < sigTreeView.Nodes.Count; i++)
                        {
                            if (sigTreeView.Nodes[i].Text.ToString() == currentSignalSource.Value.ToString())
                            {
                                sigTreeView.SelectedNode = sigTreeView.Nodes[i];
                                break;
                            }
                        }

                        #endregion

                        // Signal sets are read with type 1. The grid is filled only when the first
                        // set has pairs, and when searchActive is set the search box text filters
                        // it.
                        if (sigConfigCurrent.m_CsSets.Count > 0)
                        {
                            if (sigConfigCurrent.m_CsSets[0].m_CsPairs.Count > 0)
                            {
                                if (searchActive)
                                    signalPropertyGrid.SelectedObject = returnConfigCollection(sigConfigCurrent,
                                        sigTreeView.SelectedNode.Index, 1, searchTextbox.Text);
                                else
                                    signalPropertyGrid.SelectedObject =
                                        returnConfigCollection(sigConfigCurrent, sigTreeView.SelectedNode.Index, 1);
                                signalPropertyGrid.Refresh();
                            }
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (tabControl.SelectedIndex == 3)
                {
                    if (feedConfigCurrent.m_AcSensorBased.Count > 0)
                    {
                        // The feed node is matched by the current feed type name. In 4.6m mode,
                        // the name customFeedToReplace is looked up as customFeedName instead.
                        string tmpName = feedType.Value.ToString();
                        // if 4.6m configuration we replace the custom feed choice to be used for 5.4m compatibility
                        if (use46mFeedChoices)
                            if (tmpName == customFeedToReplace)
                                tmpName = customFeedName;
                        feedSaveNeeded = false;
                        currentTab = tabFeed;
                        // The feed tree is rebuilt from feedChoices on every entry, so its nodes
                        // follow the current choice list. As with the signal tree, it falls back
                        // to the first node when no name matches.
                        feedTreeView.Nodes.Clear();

                        for (int x = 0; x < feedChoices.Count; x++)
                        {
                            feedTreeView.Nodes.Add(feedChoices[x]);
                        }
                        
                        feedTreeView.SelectedNode = feedTreeView.Nodes[0];
                        for (int i = 0; i < feedTreeView.Nodes.Count; i++)
                        {
                            if (feedTreeView.Nodes[i].Text.ToString() == tmpName)
                            {
                                feedTreeView.SelectedNode = feedTreeView.Nodes[i];
                                break;
                            }
                        }

                        if (feedTreeView.SelectedNode.Index < 0)
                            feedTreeView.SelectedNode = feedTreeView.Nodes[0];

                        if (searchActive)
                            feedPropertyGrid.SelectedObject = returnAutoConfigCollection(feedConfigCurrent,
                                feedTreeView.SelectedNode.Text.ToString(), searchTextbox.Text.ToString());
                        else
                            feedPropertyGrid.SelectedObject = returnAutoConfigCollection(feedConfigCurrent,
                                feedTreeView.SelectedNode.Text.ToString());
                        feedPropertyGrid.Refresh();
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // Reached only after a switch that was not cancelled, so the upload and download
                // buttons are updated for the new tab.
                checkUploadDownloadButtons();
            }
        }

        /// <summary>
        /// Save acts on currentTab only. Each branch first sends SendPutConfigFile("current",
        /// null), then sends that tab's set where there is one, and then requests the matching
        /// lists from the controller again.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (currentTab == tabCore)
            {
                remoteConnection.SendPutConfigFile("current", null);

                // The core change list is cleared because those edits are now saved. Undo resets
                // only items named in this list, so after Save it has nothing to reset.
                coreListChanges.CoreList.Clear();

                coreSaveNeeded = false;

                remoteConnection.SendConfigListReq();

            }
            else if (currentTab == tabTarget)
            {
                remoteConnection.SendPutConfigFile("current", null);

                acqListChanges.CoreList.Clear();

                // updateOldTar is set, but tarConfigOld is not rebuilt here, unlike the signal and
                // feed branches, which rebuild their baseline at once.
                remoteConnection.SendConfigSetSave(tarConfigCurrent);
                updateOldTar = true;

                targetSaveNeeded = false;
                targetSaveNeeded_ProfileAdd = false;

                remoteConnection.SendConfigSetReq();
                // After the sets are requested, the profile shown in profileSelection is selected
                // again by its name.
                remoteConnection.SendConfigSetSelect(profileSelection.SelectedItem.ToString());
            }
            else if (currentTab == tabSignal)
            {
                remoteConnection.SendPutConfigFile("current", null);
                remoteConnection.SendSigConfigSetSave(sigConfigCurrent);
                updateOldSig = true;

                signalSaveNeeded = false;

                // The undo baseline is rebuilt from the saved working set, so a later Undo returns
                // to this state.
                sigConfigOld = returnConfigSetFile(sigConfigCurrent, 1);

                remoteConnection.SendSigConfigSetReq();
                // The config set named by currentConfigSet is selected after the signal sets are
                // requested.
                remoteConnection.SendConfigSetSelect(currentConfigSet.Value.ToString());
            }
            else if (currentTab == tabFeed)
            {
                remoteConnection.SendPutConfigFile("current", null);
                remoteConnection.SendAutoConfigSave(feedConfigCurrent);
                updateOldFeed = true;

                feedSaveNeeded = false;

                // As in the signal branch, the feed undo baseline is rebuilt from the saved
                // working set.
                feedConfigOld = returnAutoConfigSetFile(feedConfigCurrent, "");

                remoteConnection.SendAutoConfigReq();
            }

            // Both buttons are disabled for every tab, since nothing is left to save or undo.
            undoButton.Enabled = false;
            saveButton.Enabled = false;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// An empty search box behaves like Refresh and clears the filter. Otherwise the text is
        /// split on ';' into trimmed terms: "azimuth; offset" gives "azimuth" and "offset". A core
        /// row is shown if its Name contains any term, ignoring case.
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e)
        {
            if (searchTextbox.Text == "")
            {
                refreshButton_Click(null, null);
            }
            else
            {
                List<string> searchItems = new List<string>();
                List<int> alreadyAddedRows = new List<int>();

                // Without a ';', the whole text is one term and is not trimmed. With one, a
                // trailing ';' adds an empty term, and IndexOf returns 0 for an empty string, so
                // that term matches every name.
                if (searchTextbox.Text.Contains(';'))
                {
                    string [] searchcommands = searchTextbox.Text.Split(';');
                    for (int i = 0; i < searchcommands.Length; i++)
                    {
                        searchItems.Add(searchcommands[i].Trim());
                    }
                }
                else
                    searchItems.Add(searchTextbox.Text);


                // searchActive is set before the grid is filled, so Undo and later tab switches
                // keep applying the filter.
                searchActive = true;

                if (currentTab == tabCore)
                {
                    // The core grid always gets a new collection built from ControllerConfig, not
                    // a filtered copy of the previous one.
                    coreControllerConfig = new ConfigurationCollection();

                    for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
                    {
                        // && binds tighter than ||, so rows in the three tab-specific categories
                        // are never shown, and below login level 9 rows in the SystemSet group are
                        // hidden too. For example, an item with ItemGroup "SystemSet" appears at
                        // level 9 but not at level 5.
                        if (loginLevel < 9 &&
                            remoteConnection.ControllerConfig[i].Category != "Signal Source Specific" &&
                            remoteConnection.ControllerConfig[i].Category != "Target Specific" &&
                            remoteConnection.ControllerConfig[i].Category != "Feed Specific" &&
                            remoteConnection.ControllerConfig[i].ItemGroup != "SystemSet" || 
                            loginLevel >= 9 &&
                            remoteConnection.ControllerConfig[i].Category != "Signal Source Specific" &&
                            remoteConnection.ControllerConfig[i].Category != "Target Specific" &&
                            remoteConnection.ControllerConfig[i].Category != "Feed Specific")
                        {
                            string tmpString = remoteConnection.ControllerConfig[i].Name.ToString();

                            foreach (string searchString in searchItems)
                            {
                                if (tmpString.IndexOf(searchString,
                                        StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    // alreadyAddedRows holds the indexes already placed in the
                                    // grid, so a row matching two terms is added once. Rows keep
                                    // the order of ControllerConfig.
                                    bool addRowToSearchFilter = true;
                                    foreach (int row_index in alreadyAddedRows)
                                    {
                                        if (row_index == i)
                                        {
                                            addRowToSearchFilter = false;
                                            break;
                                        }
                                    }

                                    if (addRowToSearchFilter)
                                    {
                                        coreControllerConfig.Add(remoteConnection.ControllerConfig[i]);
                                        alreadyAddedRows.Add(i);
                                    }
                                }
                            }
                        }
                    }
                    corePropertyGrid.SelectedObject = coreControllerConfig;
                    corePropertyGrid.Refresh();
                }
                else if (currentTab == tabTarget)
                {
                    // A negative index means no profile is selected, so the first is used. The
                    // target, signal and feed tabs get the full search text, not the split terms.
                    if (profileSelection.SelectedIndex < 0)
                        profileSelection.SelectedIndex = 0;
                    targetPropertyGrid.SelectedObject = returnConfigCollection(tarConfigCurrent,
                        profileSelection.SelectedIndex, 0, searchTextbox.Text.ToString());
                    targetPropertyGrid.Refresh();
                }
                else if (currentTab == tabSignal)
                {
                    // A negative node index falls back to the first node before the set is looked
                    // up.
                    if (sigTreeView.SelectedNode.Index < 0)
                        sigTreeView.SelectedNode = sigTreeView.Nodes[0];
                    signalPropertyGrid.SelectedObject = returnConfigCollection(sigConfigCurrent,
                        sigTreeView.SelectedNode.Index, 1, searchTextbox.Text.ToString());
                    signalPropertyGrid.Refresh();
                }
                else if (currentTab == tabFeed)
                {
                    if (feedTreeView.SelectedNode.Index < 0)
                        feedTreeView.SelectedNode = feedTreeView.Nodes[0];
                    feedPropertyGrid.SelectedObject = returnAutoConfigCollection(feedConfigCurrent,
                        feedTreeView.SelectedNode.Text, searchTextbox.Text.ToString());
                    feedPropertyGrid.Refresh();
                }
            }
        }

        /// <summary>
        /// Clears the search filter and its text, then refills the current tab's grid with every
        /// row the login level allows. Core rows follow the same category and SystemSet rule as
        /// Search.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            searchActive = false;
            searchTextbox.Text = "";

            if (currentTab == tabCore)
            {
                coreControllerConfig = new ConfigurationCollection();

                for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
                {
                    if (loginLevel < 9 &&
                        remoteConnection.ControllerConfig[i].Category != "Signal Source Specific" &&
                        remoteConnection.ControllerConfig[i].Category != "Target Specific" &&
                        remoteConnection.ControllerConfig[i].Category != "Feed Specific" &&
                        remoteConnection.ControllerConfig[i].ItemGroup != "SystemSet" ||
                        loginLevel >= 9 &&
                        remoteConnection.ControllerConfig[i].Category != "Signal Source Specific" &&
                        remoteConnection.ControllerConfig[i].Category != "Target Specific" &&
                        remoteConnection.ControllerConfig[i].Category != "Feed Specific")
                        coreControllerConfig.Add(remoteConnection.ControllerConfig[i]);
                }
                corePropertyGrid.SelectedObject = coreControllerConfig;
                corePropertyGrid.Refresh();
            }
            else if (currentTab == tabTarget)
            {
                if (profileSelection.SelectedIndex < 0)
                    profileSelection.SelectedIndex = 0;
                targetPropertyGrid.SelectedObject = returnConfigCollection(tarConfigCurrent,
                    profileSelection.SelectedIndex, 0);
                targetPropertyGrid.Refresh();
            }
            else if (currentTab == tabSignal)
            {
                if (sigTreeView.SelectedNode.Index < 0)
                    sigTreeView.SelectedNode = sigTreeView.Nodes[0];
                signalPropertyGrid.SelectedObject =
                    returnConfigCollection(sigConfigCurrent, sigTreeView.SelectedNode.Index, 1);
                signalPropertyGrid.Refresh();
            }
            else if (currentTab == tabFeed)
            {
                if (feedTreeView.SelectedNode.Index < 0)
                    feedTreeView.SelectedNode = feedTreeView.Nodes[0];
                feedPropertyGrid.SelectedObject = returnAutoConfigCollection(feedConfigCurrent,
                    feedTreeView.SelectedNode.Text);
                feedPropertyGrid.Refresh();
            }
        }

        /// <summary>
        /// Puts the current tab back to its saved state while keeping any active search filter.
        /// Search terms are split the same way as in Search.
        /// </summary>
        private void undoButton_Click(object sender, EventArgs e)
        {
            List<string> searchItems = new List<string>();
            List<int> alreadyAddedRows = new List<int>();

            if (searchTextbox.Text.Contains(';'))
            {
                string[] searchcommands = searchTextbox.Text.Split(';');
                for (int i = 0; i < searchcommands.Length; i++)
                {
                    searchItems.Add(searchcommands[i].Trim());
                }
            }
            else
                searchItems.Add(searchTextbox.Text);

            if (currentTab == tabCore)
            {
                // updateConfigFile gathers name/value entries for the reset core items so they go
                // out in one sendConfigUpdate call after the loop. updateCount indexes the entry
                // that createData(true) has just added.
                FormDataType updateConfigFile = new FormDataType();
                int updateCount = 0;

                coreControllerConfig = new ConfigurationCollection();

                for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
                {
                    for (int j = 0; j < coreListChanges.CoreList.Count; j++)
                    {
                        // An item named in coreListChanges is reset with ResetToOriginal, and its
                        // restored value is written into the next entry for the controller.
                        if (coreListChanges.CoreList.Contains(remoteConnection.ControllerConfig[i].ItemName))
                        {
                            remoteConnection.ControllerConfig[i].ResetToOriginal();
                            updateConfigFile.createData(true);
                            updateConfigFile.m_Data[updateCount].m_Name.setValue(
                                remoteConnection.ControllerConfig[i].ItemName);
                            updateConfigFile.m_Data[updateCount].m_Value.setValue(
                                remoteConnection.ControllerConfig[i].Value.ToString());
                            updateCount++;
                        }
                    }
                    
                    // Whether or not it was reset, each row is added to the rebuilt grid under the
                    // same visibility rule as Search. When searchActive is set, a row is added
                    // only if its Name contains a term, and only once.
                    if (loginLevel < 9 && 
                             remoteConnection.ControllerConfig[i].Category != "Signal Source Specific" &&
                             remoteConnection.ControllerConfig[i].Category != "Target Specific" &&
                             remoteConnection.ControllerConfig[i].Category != "Feed Specific" &&
                             remoteConnection.ControllerConfig[i].ItemGroup != "SystemSet" ||
                             loginLevel >= 9 &&
                             remoteConnection.ControllerConfig[i].Category != "Signal Source Specific" &&
                             remoteConnection.ControllerConfig[i].Category != "Target Specific" &&
                             remoteConnection.ControllerConfig[i].Category != "Feed Specific")
                    {
                        if (searchActive)
                        {
                            string tmpString = remoteConnection.ControllerConfig[i].Name.ToString();

                            foreach (string searchString in searchItems)
                            {
                                if (tmpString.IndexOf(searchString,
                                        StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    bool addRowToSearchFilter = true;
                                    foreach (int row_index in alreadyAddedRows)
                                    {
                                        if (row_index == i)
                                        {
                                            addRowToSearchFilter = false;
                                            break;
                                        }
                                    }

                                    if (addRowToSearchFilter)
                                    {
                                        coreControllerConfig.Add(remoteConnection.ControllerConfig[i]);
                                        alreadyAddedRows.Add(i);
                                    }
                                }
                            }
                        }
                        else
                            coreControllerConfig.Add(remoteConnection.ControllerConfig[i]);
                    }
                }

                // The reset values are sent before the change list is cleared and the grid is
                // shown. updateConfigFile is passed even when no item was reset.
                sendConfigUpdate(updateConfigFile);

                coreListChanges.CoreList.Clear();

                corePropertyGrid.SelectedObject = coreControllerConfig;
                corePropertyGrid.Refresh();

                coreSaveNeeded = false;
            }
            else if (currentTab == tabTarget)
            {
                // Target items recorded in acqListChanges are reset and sent in the same way as
                // core items, and that list is cleared afterwards.
                FormDataType updateConfigFile = new FormDataType();
                int updateCount = 0;

                coreControllerConfig = new ConfigurationCollection();

                for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
                {
                    for (int j = 0; j < acqListChanges.CoreList.Count; j++)
                    {
                        if (acqListChanges.CoreList.Contains(remoteConnection.ControllerConfig[i].ItemName))
                        {
                            remoteConnection.ControllerConfig[i].ResetToOriginal();
                            updateConfigFile.createData(true);
                            updateConfigFile.m_Data[updateCount].m_Name.setValue(
                                remoteConnection.ControllerConfig[i].ItemName);
                            updateConfigFile.m_Data[updateCount].m_Value.setValue(
                                remoteConnection.ControllerConfig[i].Value.ToString());
                            updateCount++;
                        }
                    }
                }

                // The working target set and the profile list are rebuilt as a copy of the saved
                // baseline, and the grid is filled from it. This discards any unsaved profile
                // edits and any added, unsaved profile.
                tarConfigCurrent = returnConfigSetFile(tarConfigOld, 0);
                populateProfileSelection();
                if (profileSelection.SelectedIndex < 0)
                    profileSelection.SelectedIndex = 0;
                // The grid is given tarConfigOld itself, while tarConfigCurrent was rebuilt from
                // it separately just above.
                if (this.searchActive)
                    targetPropertyGrid.SelectedObject = returnConfigCollection(tarConfigOld,
                        profileSelection.SelectedIndex, 0, searchTextbox.Text.ToString());
                else
                    targetPropertyGrid.SelectedObject =
                        returnConfigCollection(tarConfigOld, profileSelection.SelectedIndex, 0);
                targetPropertyGrid.Refresh();

                sendConfigUpdate(updateConfigFile);

                acqListChanges.CoreList.Clear();

                targetSaveNeeded = false;
                targetSaveNeeded_ProfileAdd = false;
            }
            else if (currentTab == tabSignal)
            {
                // The signal grid is refilled from the baseline sigConfigOld. sigConfigCurrent is
                // then rebuilt from it, so further edits start from the saved state.
                if (sigTreeView.SelectedNode.Index < 0)
                    sigTreeView.SelectedNode = sigTreeView.Nodes[0];
                if (searchActive)
                    signalPropertyGrid.SelectedObject = returnConfigCollection(sigConfigOld,
                        sigTreeView.SelectedNode.Index, 1, searchTextbox.Text.ToString());
                else
                    signalPropertyGrid.SelectedObject =
                        returnConfigCollection(sigConfigOld, sigTreeView.SelectedNode.Index, 1);
                signalPropertyGrid.Refresh();

                sigConfigCurrent = returnConfigSetFile(sigConfigOld, 1);
                signalSaveNeeded = false;
            }
            else if (currentTab == tabFeed)
            {
                // Feed undo follows the same order: the grid is filled from feedConfigOld, then
                // the working set is rebuilt from it.
                if (feedTreeView.SelectedNode.Index < 0)
                    feedTreeView.SelectedNode = feedTreeView.Nodes[0];
                if (searchActive)
                    feedPropertyGrid.SelectedObject = returnAutoConfigCollection(feedConfigOld,
                        feedTreeView.SelectedNode.Text.ToString(), searchTextbox.Text.ToString());
                else
                    feedPropertyGrid.SelectedObject = returnAutoConfigCollection(feedConfigOld,
                        feedTreeView.SelectedNode.Text.ToString());
                feedPropertyGrid.Refresh();

                feedConfigCurrent = returnAutoConfigSetFile(feedConfigOld, "");
                feedSaveNeeded = false;
            }
            undoButton.Enabled = false;
            saveButton.Enabled = false;
        }
        
        #endregion

        #region Core Event Handlers

        /// <summary>
        /// Handles an edit in the core grid. It builds a one-entry update named by the item's
        /// ItemName, checks the new value when the login level is below 9, and sends it with
        /// sendConfigUpdate. A rejected value is written back from e.OldValue and the grid is
        /// refreshed; at level 9 and above the text is sent unchecked.
        /// </summary>
        private void corePropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            FormDataType configToUpdate = new FormDataType();
            // m_Data[0] is the single entry that every branch writes the value into.
            configToUpdate.createData(true);
            configToUpdate.m_Data[0].m_Name.setValue(
                ((e.ChangedItem.PropertyDescriptor as CustomPropertyDescriptor).ItemName));

            int remoteindex = -1;
            string type = "";

            if (loginLevel < 9)
            {
                // The edited item is looked up in ControllerConfig by ItemName. If none matches,
                // type stays empty and the value is sent as entered through the final else branch.
                for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
                {
                    if (remoteConnection.ControllerConfig[i].ItemName.ToString() ==
                        ((e.ChangedItem.PropertyDescriptor as CustomPropertyDescriptor).ItemName.ToString()))
                    {
                        // Items marked ReadOnlyAtController cannot be changed below level 9. The
                        // old value is put back and nothing is sent or recorded.
                        if (remoteConnection.ControllerConfig[i].ReadOnlyAtController)
                        {
                            MessageBox.Show(this, "The Configuration item \"" + remoteConnection.ControllerConfig[i].Name.ToString() +
                                                  "\" cannot be changed at your current user level and can only be viewed.");
                            e.ChangedItem.PropertyDescriptor.SetValue(corePropertyGrid.SelectedObject, e.OldValue);
                            corePropertyGrid.Refresh();
                            return;
                        }
                        else
                        {
                            remoteindex = i;
                            // The kind decides the checks. The two manual position items are
                            // coordinates, and a System.String item with a non-empty minVal is
                            // numeric with a range. Other strings are free text, and any other
                            // type is a choice sent unchanged.
                            if (remoteConnection.ControllerConfig[i].ItemName.ToString() == "ManualLattitude")
                                type = "Lat";
                            else if (remoteConnection.ControllerConfig[i].ItemName.ToString() == "ManualLongitude")
                                type = "Long";
                            else if (remoteConnection.ControllerConfig[i].Type.ToString() == "System.String")
                            {
                                if (remoteConnection.ControllerConfig[i].minVal != "")
                                    type = "Integer";
                                else
                                    type = "String";
                            }
                            else
                                type = "Choice";
                        }
                        break;
                    }
                }

                if (type == "Lat")
                {
                    string enteredValue = e.ChangedItem.Value.ToString();
                    // Everything except digits, '.', ',' and '-' is stripped before parsing, so a
                    // hemisphere letter does not block the number: "45.5 n" gives "45.5".
                    string numericPart = Regex.Replace(enteredValue, "[^.0-9,-]", "");
                    float latVal;
                    if (float.TryParse(numericPart, out latVal))
                    {
                        // Only values from -90 to 90 pass this check; anything else is rejected
                        // and the old value is put back.
                        if (latVal >= -90 && latVal <= 90)
                        {
                            // A plain signed decimal takes its hemisphere from its sign. Any other
                            // text must name the hemisphere with a letter, and S is checked before
                            // N.
                            Regex rx = new Regex(@"^-?[0-9]*(?:\.[0-9]*)?$");
                            string varHemisphere;
                            if (rx.IsMatch(enteredValue))
                            {
                                if (latVal < 0) varHemisphere = " S"; else varHemisphere = " N";
                            }
                            else
                            {
                                if (enteredValue.Contains('S') || enteredValue.Contains('s')) varHemisphere = " S";
                                else if (enteredValue.Contains('N') || enteredValue.Contains('n')) varHemisphere = " N";
                                else
                                {
                                    MessageBox.Show(this, "Invalid Hemisphere Value");
                                    e.ChangedItem.PropertyDescriptor.SetValue(corePropertyGrid.SelectedObject,
                                        e.OldValue);
                                    corePropertyGrid.Refresh();
                                    return;
                                }
                            }

                            // The stored form is the magnitude to two decimals plus the
                            // hemisphere: "-33.8688" gives "33.87 S", "45.5 n" gives "45.50 N" and
                            // "5" gives "5.00 N". When a letter is given, Math.Abs drops the sign,
                            // so "-12 N" gives "12.00 N".
                            string newString = Math.Abs(latVal).ToString("##0.00") + varHemisphere;
                            configToUpdate.m_Data[0].m_Value.setValue(newString);
                            sendConfigUpdate(configToUpdate);
                        }
                        else
                        {
                            MessageBox.Show(this, "Invalid Latitude Value Range");
                            e.ChangedItem.PropertyDescriptor.SetValue(corePropertyGrid.SelectedObject, e.OldValue);
                            corePropertyGrid.Refresh();
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "Not a Valid Numerical Value");
                        e.ChangedItem.PropertyDescriptor.SetValue(corePropertyGrid.SelectedObject, e.OldValue);
                        corePropertyGrid.Refresh();
                    }
                }
                else if (type == "Long")
                {
                    // Longitude goes through the same steps as latitude, with a range of -180 to
                    // 180 and W before E. For example, "-122.4194" gives "122.42 W".
                    string enteredValue = e.ChangedItem.Value.ToString();
                    string numericPart = Regex.Replace(enteredValue, "[^.0-9,-]", "");
                    float longVal;
                    if (float.TryParse(numericPart, out longVal))
                    {
                        if (longVal >= -180 && longVal <= 180)
                        {
                            Regex rx = new Regex(@"^-?[0-9]*(?:\.[0-9]*)?$");
                            string varHemisphere;
                            if (rx.IsMatch(enteredValue))
                            {
                                if (longVal < 0) varHemisphere = " W"; else varHemisphere = " E";
                            }
                            else
                            {
                                if (enteredValue.Contains('W') || enteredValue.Contains('w')) varHemisphere = " W";
                                else if (enteredValue.Contains('E') || enteredValue.Contains('e')) varHemisphere = " E";
                                else
                                {
                                    MessageBox.Show(this, "Invalid Hemisphere Value");
                                    e.ChangedItem.PropertyDescriptor.SetValue(corePropertyGrid.SelectedObject,
                                        e.OldValue);
                                    corePropertyGrid.Refresh();
                                    return;
                                }
                            }

                            string newString = Math.Abs(longVal).ToString("##0.00") + varHemisphere;
                            configToUpdate.m_Data[0].m_Value.setValue(newString);
                            sendConfigUpdate(configToUpdate);
                        }
                        else
                        {
                            MessageBox.Show(this, "Invalid Longitude Value Range");
                            e.ChangedItem.PropertyDescriptor.SetValue(corePropertyGrid.SelectedObject, e.OldValue);
                            corePropertyGrid.Refresh();
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "Not a Valid Numerical Value");
                        e.ChangedItem.PropertyDescriptor.SetValue(corePropertyGrid.SelectedObject, e.OldValue);
                        corePropertyGrid.Refresh();
                    }
                }
                else if (type == "Integer")
                {
                    // The raw text is placed in the update before it is checked, and it is sent
                    // only if every check passes.
                    configToUpdate.m_Data[0].m_Value.setValue(e.ChangedItem.Value.ToString());
                    // double.TryParse only tests that the text is numeric; the range check then
                    // compares float values. A minVal or maxVal that fails to parse reads as 0.
                    bool success = double.TryParse(e.ChangedItem.Value.ToString(), out _);
                    if (success)
                    {
                        float.TryParse(e.ChangedItem.Value.ToString(), out var newVal);
                        float.TryParse(remoteConnection.ControllerConfig[remoteindex].minVal.ToString(), out var minVal);
                        float.TryParse(remoteConnection.ControllerConfig[remoteindex].maxVal.ToString(), out var maxVal);
                        // Both bounds are inclusive. With minVal "0" and maxVal "100", "100"
                        // passes, while "150" is rejected and the message lists both limits.
                        if (newVal >= minVal && newVal <= maxVal)
                        {
                            // Items whose Name contains "Scale Factor" or "ScaleFactor" also
                            // reject 0, even when 0 lies within their range.
                            if ((remoteConnection.ControllerConfig[remoteindex].Name.Contains("Scale Factor") || remoteConnection.ControllerConfig[remoteindex].Name.Contains("ScaleFactor")) && newVal == 0)
                            {
                                MessageBox.Show(this, "Value is invalid." + "\nConfig Name = " +
                                                      remoteConnection.ControllerConfig[remoteindex].Name.ToString() +
                                                      "\n0 is an invalid value for a Scale Factor.");
                                e.ChangedItem.PropertyDescriptor.SetValue(corePropertyGrid.SelectedObject, e.OldValue);
                                corePropertyGrid.Refresh();
                                return;
                            }
                            sendConfigUpdate(configToUpdate);
                        }
                        else
                        {
                            MessageBox.Show(this, "Value is out of range." + "\nConfig Name = " +
                                                  remoteConnection.ControllerConfig[remoteindex].Name.ToString() +
                                                  "\nMax Value = " + maxVal + "\nMin Value = " + minVal);
                            e.ChangedItem.PropertyDescriptor.SetValue(corePropertyGrid.SelectedObject, e.OldValue);
                            corePropertyGrid.Refresh();
                                    return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "Value is invalid." + "\nConfig Name = " + remoteConnection.ControllerConfig[remoteindex].Name.ToString() +
                                              "\nType is numeric only");
                        e.ChangedItem.PropertyDescriptor.SetValue(corePropertyGrid.SelectedObject, e.OldValue);
                        corePropertyGrid.Refresh();
                        return;
                    }
                }
                else
                {
                    configToUpdate.m_Data[0].m_Value.setValue(e.ChangedItem.Value.ToString());
                    sendConfigUpdate(configToUpdate);
                }
            }
            else
            {
                configToUpdate.m_Data[0].m_Value.setValue(e.ChangedItem.Value.ToString());
                sendConfigUpdate(configToUpdate);
            }

            // Reached by every branch that did not return. The core tab is marked as needing a
            // save, and the item's ItemName is added to coreListChanges, which Undo uses to reset
            // it.
            coreSaveNeeded = true;
            saveButton.Enabled = true;

            coreListChanges.CoreList.Add((e.ChangedItem.PropertyDescriptor as CustomPropertyDescriptor).ItemName.ToString());

            undoButton.Enabled = true;
        }

        #endregion
    }
}
