/*
 * Handles the profile, signal and feed parts of the controller configuration form: removing a
 * profile, deleting a signal, checking edits made in the signal property grid, and building and
 * showing per-feed auto-configuration data. Profile and signal deletions rebuild a new file
 * without the chosen entry and send it through remoteConnection. The grid edit handler checks each
 * change against the matching remoteConnection.ControllerConfig definition, writes accepted values
 * into sigConfigCurrent, and turns on save and undo. The feed helpers merge the controller's "Feed
 * Specific" items with values from an earlier file, then turn one feed's pairs back into grid
 * properties, with an optional keyword filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Selriren.DRALEDOR.DRALEDORRemProtCli;

namespace DRALEDORRemote
{
    public partial class Configuration : Form
    {
        /// <summary>
        /// Removes the selected profile by building a new ConfigSetFile from every other profile
        /// and replacing tarConfigCurrent with it, so the new file holds one profile fewer.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        {
            // An index of -1 means no profile is chosen, so the method stops before any dialog.
            if (profileSelection.SelectedIndex == -1)
            {
                MessageBox.Show(this, "Please select a Profile you wish to Remove.");
                return;
            }
            // Refusing the removal when only one item is listed means this path can never leave
            // the controller with zero profiles.
            if (profileSelection.Items.Count == 1)
            {
                MessageBox.Show(this, "You must maintain atleast one profile on the Controller.");
                return;
            }
            DialogResult deleteProfile = MessageBox.Show(this, "Are you sure you wish to Delete the Profile, \"" + profileSelection.Text.ToString() + "\"?", "Delete Profile", MessageBoxButtons.YesNo);
            if (deleteProfile == DialogResult.Yes)
            {
                ConfigSetFile configCurrent = new ConfigSetFile();
                // The skip below compares m_CsSets positions with combo box positions, so it
                // relies on profileSelection listing the profiles in the same order as
                // tarConfigCurrent.m_CsSets. For example, with three profiles and SelectedIndex 1,
                // sets 0 and 2 are copied into the new file.
                for (int i = 0; i < tarConfigCurrent.m_CsSets.Count; i++)
                {
                    if (i != profileSelection.SelectedIndex)
                    {
                        ConfigSetFile.CsSets configSet = configCurrent.createCsSets(true);
                        // The name and both pair fields are assigned directly from the old set
                        // rather than through setValue as in the signal deletion.
                        configSet.m_CsName = tarConfigCurrent.m_CsSets[i].m_CsName;
                        for (int j = 0; j < tarConfigCurrent.m_CsSets[i].m_CsPairs.Count; j++)
                        {
                            ConfigSet.CsPairs configPair = configSet.createCsPairs(true);
                            configPair.m_CsItemConfig = tarConfigCurrent.m_CsSets[i].m_CsPairs[j].m_CsItemConfig;
                            configPair.m_CsItemValue = tarConfigCurrent.m_CsSets[i].m_CsPairs[j].m_CsItemValue;
                        }
                    }
                }
                // The pending target edits are dropped, because the rebuilt file takes the place
                // of whatever was being edited.
                targetSaveNeeded = false;
                tarConfigCurrent = configCurrent;
                populateProfileSelection();
                // Both the combo box and previousProfileIndex are cleared, so nothing still points
                // at a position that may now belong to another profile.
                profileSelection.SelectedIndex = -1;
                previousProfileIndex = -1;
                // The save goes first so the following request returns the list with the profile
                // already removed, and that reply becomes the undo baseline, as after Save.
                // Selecting "" leaves no active profile chosen.
                remoteConnection.SendConfigSetSave(tarConfigCurrent);
                updateOldTar = true;
                remoteConnection.SendConfigSetReq();
                remoteConnection.SendConfigSetSelect("");

            }
        }

        /// <summary>
        /// Any mouse button shows the clicked signal's properties, found by the node's position in
        /// the tree. Only a right click at login level 4 or higher can also open the delete menu.
        /// </summary>
        private void sigTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            signalPropertyGrid.SelectedObject = returnConfigCollection(sigConfigCurrent, e.Node.Index, 1);
            signalPropertyGrid.Refresh();

            if (loginLevel >= 4)
            {
                // Actions to the right-click of the Signal names
                if (e.Button == MouseButtons.Right)
                {
                    // Only delete if it is not the first two (None or RSL)
                    if (e.Node.Text != "None" && e.Node.Text != "RSL")
                    {
                        // Select the node that was Right-Clicked
                        sigTreeView.SelectedNode = e.Node;
                        // Save the clicked node and index off for later use
                        clickedNode = e.Node.Text;
                        // The name is what deleteMenuItem_Click matches against. The delete
                        // handler uses this name, not the index.
                        clickedNodeIndex = e.Node.Index;

                        // Create a new context Menu
                        ContextMenu m = new ContextMenu();
                        // Create the delete menu item pressed
                        MenuItem deleteItem = new MenuItem("Delete");
                        // Create link to actual action
                        deleteItem.Click += new EventHandler(deleteMenuItem_Click);
                        // Add the menu item to the context menu
                        m.MenuItems.Add(deleteItem);
                        // Show the context menu where mouse right-clicked
                        m.Show(sigTreeView, e.Location);
                    }
                }

            }
        }

        /// <summary>
        /// Deletes the right-clicked signal by copying every set whose name differs from
        /// clickedNode into a new file. Every set with that name is left out. The result is saved
        /// to the controller at once, and the tree and grid are rebuilt from it.
        /// </summary>
        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult conf = MessageBox.Show(this, "This will delete the signal from the source file.  Are you sure you wish to proceed?", "Please Confirm Deletion", MessageBoxButtons.OKCancel);
            if (conf == DialogResult.OK)
            {
                ConfigSetFile configCurrent = new ConfigSetFile();
                for (int i = 0; i < sigConfigCurrent.m_CsSets.Count; i++)
                {
                    if (sigConfigCurrent.m_CsSets[i].m_CsName.toString() != clickedNode)
                    {
                        ConfigSetFile.CsSets configSet = configCurrent.createCsSets(true);
                        // Name and pair values are moved as strings through toString and setValue,
                        // so the new sets take text values from the old file.
                        configSet.m_CsName.setValue(sigConfigCurrent.m_CsSets[i].m_CsName.toString());
                        for (int j = 0; j < sigConfigCurrent.m_CsSets[i].m_CsPairs.Count; j++)
                        {
                            ConfigSet.CsPairs configPair = configSet.createCsPairs(true);
                            configPair.m_CsItemConfig.setValue(sigConfigCurrent.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.toString());
                            configPair.m_CsItemValue.setValue(sigConfigCurrent.m_CsSets[i].m_CsPairs[j].m_CsItemValue.toString());
                        }
                    }
                }
                // The current file and sigConfigOld are both set from the result. The deletion
                // therefore becomes the new undo baseline, and undo cannot bring the signal back.
                sigConfigCurrent = returnConfigSetFile(configCurrent, 1);
                sigConfigOld = returnConfigSetFile(configCurrent, 1);
                remoteConnection.SendSigConfigSetSave(sigConfigCurrent);
                // The tree is rebuilt from sigConfigCurrent, so node positions match m_CsSets
                // positions again. Other handlers index sets by node position.
                sigTreeView.Nodes.Clear();
                for (int i = 0; i < sigConfigCurrent.m_CsSets.Count; i++)
                {
                    sigTreeView.Nodes.Add(sigConfigCurrent.m_CsSets[i].m_CsName.getValue());
                }
                // This needs at least one remaining set. The right-click guard keeps "None" and
                // "RSL" from ever being offered for deletion.
                sigTreeView.SelectedNode = sigTreeView.Nodes[0];
                signalPropertyGrid.SelectedObject = returnConfigCollection(sigConfigCurrent, 0, 1);
                signalPropertyGrid.Refresh();
            }
        }

        /// <summary>
        /// Checks a grid edit, then writes the accepted text into the matching pair of the signal
        /// set selected in the tree. A rejected edit puts back e.OldValue, refreshes the grid and
        /// returns, so sigConfigCurrent stays unchanged.
        /// </summary>
        private void signalPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Record the changed Item Name for lookup
            String itemName = ((CustomPropertyDescriptor)e.ChangedItem.PropertyDescriptor).ItemName.ToString();
            // The raw text is used as-is unless the numeric check below replaces it with a
            // normalized value.
            String itemValue = e.ChangedItem.Value.ToString();

            // These keep their start values when no controller item has this ItemName. In that
            // case entryType stays "" and no range check runs.
            Int32 matchIndex = -1;
            String entryType = "";

            // Users at level 9 or above skip all read-only and range checks.
            if (loginLevel < 9)
            {
                // Lookup the item in the configuration at index i
                for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
                {
                    // Look if the changed item is our match in the collection
                    if (remoteConnection.ControllerConfig[i].ItemName.ToString() == itemName)
                    {
                        // If the item is read-only from controller
                        if (remoteConnection.ControllerConfig[i].ReadOnlyAtController)
                        {
                            // Inform the user they cannot change the value and revert the change they made
                            MessageBox.Show(this, "The Configuration item \"" + remoteConnection.ControllerConfig[i].Name.ToString() + "\" cannot be changed at your current user level and can only be viewed.");
                            e.ChangedItem.PropertyDescriptor.SetValue(signalPropertyGrid.SelectedObject, e.OldValue);
                            signalPropertyGrid.Refresh();
                            return;
                        }
                        else
                        {
                            // The type is chosen from the first matching definition. A
                            // "System.String" item with a non-empty minVal is treated as numeric
                            // ("Integer"), one with an empty minVal as free text, and any other
                            // type as "Choice". Only the numeric kind is checked further.
                            matchIndex = i;
                            if (remoteConnection.ControllerConfig[i].Type.ToString() == "System.String")
                            {
                                if (remoteConnection.ControllerConfig[i].minVal != "")
                                    entryType = "Integer";
                                else
                                    entryType = "String";
                            }
                            else
                                entryType = "Choice";
                        }
                        // The search stops at the first definition with this ItemName, so later
                        // entries with the same name are never looked at.
                        break;
                    }
                }

                if (entryType == "Integer")
                {
                    double v;
                    // Double.TryParse only decides whether the text is numeric. The range test
                    // below uses float values parsed again from the same text.
                    Boolean success = Double.TryParse(e.ChangedItem.Value.ToString(), out v);

                    if (success)
                    {
                        float value;
                        float.TryParse(e.ChangedItem.Value.ToString(), out value);
                        float minValue;
                        // If minVal or maxVal does not parse, float.TryParse leaves it at 0, which
                        // narrows the allowed range at that end.
                        float.TryParse(remoteConnection.ControllerConfig[matchIndex].minVal.ToString(), out minValue);
                        float maxValue;
                        float.TryParse(remoteConnection.ControllerConfig[matchIndex].maxVal.ToString(), out maxValue);
                        {
                            // Both limits are inclusive. With minVal "0" and maxVal "100", "100"
                            // is accepted, "150" is rejected and reverted, and "12.50" is stored
                            // as "12.5" because the parsed float is written back as text.
                            if ((value >= minValue) && (value <= maxValue))
                            {
                                itemValue = value.ToString();
                            }
                            else
                            {
                                MessageBox.Show(this, "Value is out of range.\nConfig Name = " + remoteConnection.ControllerConfig[matchIndex].Name.ToString() +
                                    "\nMax Value = " + maxValue.ToString() + "\nMin Value = " + minValue.ToString());
                                e.ChangedItem.PropertyDescriptor.SetValue(signalPropertyGrid.SelectedObject, e.OldValue);
                                signalPropertyGrid.Refresh();
                                return;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "Value is invalid.\nConfig Name = " + remoteConnection.ControllerConfig[matchIndex].Name.ToString() +
                            "\nType is numeric only");
                        e.ChangedItem.PropertyDescriptor.SetValue(signalPropertyGrid.SelectedObject, e.OldValue);
                        signalPropertyGrid.Refresh();
                        return;
                    }
                }
            }

            // Only the first pair whose config name equals itemName gets the new value. If no pair
            // in the selected set has that name, nothing is stored.
            for (int i = 0; i < sigConfigCurrent.m_CsSets[sigTreeView.SelectedNode.Index].m_CsPairs.Count; i++)
            {
                if (sigConfigCurrent.m_CsSets[sigTreeView.SelectedNode.Index].m_CsPairs[i].m_CsItemConfig.getValue() == itemName)
                {
                    sigConfigCurrent.m_CsSets[sigTreeView.SelectedNode.Index].m_CsPairs[i].m_CsItemValue.setValue(itemValue);
                    break;
                }
            }

            // Turning on save and undo and setting signalSaveNeeded marks the signal file as
            // holding edits not yet sent.
            if (sigConfigCurrent != sigConfigOld)
            {
                saveButton.Enabled = true;
                undoButton.Enabled = true;
                signalSaveNeeded = true;
            }
        }

        /// <summary>
        /// Builds a new AutoConfigFile with one "FeedType" target and one config set per entry in
        /// feedChoices. Each set is first filled with every "Feed Specific" controller item at its
        /// current controller value. When autoConfig is given, each feed also takes the extra pairs
        /// and the old values that the earlier file held for the same feed name.
        /// </summary>
        private AutoConfigFile returnAutoConfigSetFile(AutoConfigFile autoConfig, String removalTarget)
        {
            AutoConfigFile configCurrent = new AutoConfigFile();
            AutoConfigFile.AcSensorBased acSensorBased = configCurrent.createAcSensorBased(true);
            // Set the AcTargetName
            acSensorBased.m_AcTargetName.setValue("FeedType");
            // The custom feed is stored under customFeedToReplace, so the removal target is mapped
            // the same way. Otherwise it would never equal the feedName values compared below.
            if (removalTarget == customFeedName)
                removalTarget = customFeedToReplace;

            for (int i = 0; i < feedChoices.Count; i++)
            {
                String feedName;
                // For example, if feedChoices is {"A", customFeedName} and customFeedToReplace is
                // "X", the new file gets sets "A" and "X".
                if (feedChoices[i].ToString() == customFeedName)
                    feedName = customFeedToReplace;
                else
                    feedName = feedChoices[i];
                AcTargetSet.AcConfigSets feedEntryConfig = acSensorBased.createAcConfigSets(true);
                feedEntryConfig.m_AcTargetValue.setValue(feedName);
                for (int j = 0; j < remoteConnection.ControllerConfig.Count; j++)
                {
                    if (remoteConnection.ControllerConfig[j].Category == "Feed Specific")
                    {
                        AcConfigSet.AcSetPairs feedPair = feedEntryConfig.createAcSetPairs(true);
                        feedPair.m_AcItemConfig.setValue(remoteConnection.ControllerConfig[j].ItemName.ToString());
                        feedPair.m_AcItemValue.setValue(remoteConnection.ControllerConfig[j].Value.ToString());
                    }
                }
                // Now we need to place the old, pre-existing values on our newly created file
                if (autoConfig != null)
                {
                    // The old file is searched for its "FeedType" target by name. If it has none,
                    // k stays -1 and no old pairs are carried over.
                    int k = -1;
                    for (int j = 0; j < autoConfig.m_AcSensorBased.Count; j++)
                    {
                        if (((AcTargetSet)autoConfig.m_AcSensorBased[j]).m_AcTargetName.toString() == "FeedType")
                        {
                            k = j;
                            break;
                        }
                    }

                    // Validity check
                    if (k != -1)
                    {
                        for (int s = 0; s < ((AcTargetSet)autoConfig.m_AcSensorBased[k]).m_AcConfigSets.Count; s++)
                        {
                            // Only the first old set with this feed name is used, because of the
                            // break that follows. The feed named by removalTarget takes none of
                            // its old extra pairs here.
                            if (((AcConfigSet)((AcTargetSet)autoConfig.m_AcSensorBased[k]).m_AcConfigSets[s]).m_AcTargetValue.toString() == feedName && removalTarget != feedName)
                            {
                                for (int p = 0; p < ((AcConfigSet)((AcTargetSet)autoConfig.m_AcSensorBased[k]).m_AcConfigSets[s]).m_AcSetPairs.Count; p++)
                                {
                                    Boolean valueBool = true;
                                    // This index i relies on exactly one config set having been
                                    // created per feed, in loop order. An old pair is added only
                                    // if no pair with the same config name is already in this
                                    // feed's set.
                                    for (int l = 0; l < ((AcConfigSet)((AcTargetSet)configCurrent.m_AcSensorBased[0]).m_AcConfigSets[i]).m_AcSetPairs.Count; l++)
                                    {
                                        if (((AcItemPair)((AcConfigSet)((AcTargetSet)autoConfig.m_AcSensorBased[k]).m_AcConfigSets[s]).m_AcSetPairs[p]).m_AcItemConfig.toString() == ((AcItemPair)((AcConfigSet)((AcTargetSet)configCurrent.m_AcSensorBased[0]).m_AcConfigSets[i]).m_AcSetPairs[l]).m_AcItemConfig.toString())
                                        {
                                            valueBool = false;
                                            break;
                                        }
                                    }
                                    if (valueBool)
                                    {
                                        AcConfigSet.AcSetPairs acConfigPair = feedEntryConfig.createAcSetPairs(true);
                                        acConfigPair.m_AcItemConfig.setValue(((AcItemPair)((AcConfigSet)((AcTargetSet)autoConfig.m_AcSensorBased[k]).m_AcConfigSets[s]).m_AcSetPairs[p]).m_AcItemConfig.toString());
                                        acConfigPair.m_AcItemValue.setValue(((AcItemPair)((AcConfigSet)((AcTargetSet)autoConfig.m_AcSensorBased[k]).m_AcConfigSets[s]).m_AcSetPairs[p]).m_AcItemValue.toString());
                                    }
                                }
                            break;
                            }
                        }
                    }
                }
            }
            // Second pass: for every new feed set whose name matches an old set, values of items
            // already present are replaced with the old values. This pass does not check
            // removalTarget, so it applies to every matching feed name.
            if (autoConfig != null)
            {
                int k = -1;
                for (int i = 0; i < autoConfig.m_AcSensorBased.Count; i++)
                {
                    if (((AcTargetSet)autoConfig.m_AcSensorBased[i]).m_AcTargetName.toString() == "FeedType")
                    {
                        k = i;
                        break;
                    }
                }
                if (k != -1)
                {
                    for (int i = 0; i < ((AcTargetSet)autoConfig.m_AcSensorBased[k]).m_AcConfigSets.Count; i++)
                    {
                        for (int j = 0; j < ((AcTargetSet)configCurrent.m_AcSensorBased[0]).m_AcConfigSets.Count; j++)
                        {
                            if (((AcConfigSet)((AcTargetSet)autoConfig.m_AcSensorBased[k]).m_AcConfigSets[i]).m_AcTargetValue.toString() == ((AcConfigSet)((AcTargetSet)configCurrent.m_AcSensorBased[0]).m_AcConfigSets[j]).m_AcTargetValue.toString())
                            {
                                for (int s = 0; s < ((AcConfigSet)((AcTargetSet)autoConfig.m_AcSensorBased[k]).m_AcConfigSets[i]).m_AcSetPairs.Count; s++)
                                {
                                    for (int l = 0; l < ((AcConfigSet)((AcTargetSet)configCurrent.m_AcSensorBased[0]).m_AcConfigSets[j]).m_AcSetPairs.Count; l++)
                                    {
                                        if (((AcItemPair)((AcConfigSet)((AcTargetSet)autoConfig.m_AcSensorBased[k]).m_AcConfigSets[i]).m_AcSetPairs[s]).m_AcItemConfig.toString() == ((AcItemPair)((AcConfigSet)((AcTargetSet)configCurrent.m_AcSensorBased[0]).m_AcConfigSets[j]).m_AcSetPairs[l]).m_AcItemConfig.toString())
                                        {
                                            ((AcItemPair)((AcConfigSet)((AcTargetSet)configCurrent.m_AcSensorBased[0]).m_AcConfigSets[j]).m_AcSetPairs[l]).m_AcItemValue.setValue(((AcItemPair)((AcConfigSet)((AcTargetSet)autoConfig.m_AcSensorBased[k]).m_AcConfigSets[i]).m_AcSetPairs[s]).m_AcItemValue.toString());
                                            // Only the first new pair with the matching config
                                            // name takes the old value.
                                            break;
                                        }
                                    }
                                }
                            // After the first new set with the same feed name has been updated,
                            // the search moves on to the next old set.
                            break;
                            }
                        }
                    }
                }
            }
            return configCurrent;
        }

        /// <summary>
        /// Turns the pairs of the feed set named feedType into grid properties. Each pair is joined
        /// to controller definitions by ItemName: the file supplies the value and the definition
        /// supplies everything else. It reads only m_AcSensorBased[0], which is the single
        /// "FeedType" target that returnAutoConfigSetFile builds.
        /// </summary>
        private ConfigurationCollection returnAutoConfigCollection(AutoConfigFile configFile, String feedType)
        {
            // The custom feed is stored under customFeedToReplace, so lookups must use that name.
            if (feedType == customFeedName)
                feedType = customFeedToReplace;

            ConfigurationCollection confCollection = new ConfigurationCollection();
            // If no set has this feed name, the returned collection is empty. If several do, all
            // of them add entries.
            for (int i = 0; i < ((AcTargetSet)configFile.m_AcSensorBased[0]).m_AcConfigSets.Count; i++)
            {
                if (((AcConfigSet)((AcTargetSet)configFile.m_AcSensorBased[0]).m_AcConfigSets[i]).m_AcTargetValue.toString() == feedType)
                {
                    for (int j = 0; j < ((AcConfigSet)((AcTargetSet)configFile.m_AcSensorBased[0]).m_AcConfigSets[i]).m_AcSetPairs.Count; j++)
                    {
                        for (int k = 0; k < remoteConnection.ControllerConfig.Count; k++)
                        {
                            // Pairs with no matching definition are left out. A pair matching
                            // several definitions adds one property for each.
                            if (((AcItemPair)((AcConfigSet)((AcTargetSet)configFile.m_AcSensorBased[0]).m_AcConfigSets[i]).m_AcSetPairs[j]).m_AcItemConfig.toString() == remoteConnection.ControllerConfig[k].ItemName.ToString())
                            {
                                // Choices.Distinct() drops repeated choice strings before they
                                // reach the grid.
                                ConfigurationItemProperty its = new ConfigurationItemProperty(remoteConnection.ControllerConfig[k].ItemName, remoteConnection.ControllerConfig[k].Name, remoteConnection.ControllerConfig[k].Category, remoteConnection.ControllerConfig[k].Description, ((AcItemPair)((AcConfigSet)((AcTargetSet)configFile.m_AcSensorBased[0]).m_AcConfigSets[i]).m_AcSetPairs[j]).m_AcItemValue.toString(), remoteConnection.ControllerConfig[k].Type, remoteConnection.ControllerConfig[k].VisualReadOnly, remoteConnection.ControllerConfig[k].Visible, remoteConnection.ControllerConfig[k].maxVal, remoteConnection.ControllerConfig[k].minVal, remoteConnection.ControllerConfig[k].Choices.Distinct().ToList(), remoteConnection.ControllerConfig[k].ItemGroup, remoteConnection.ControllerConfig[k].ReadOnlyAtController);
                                confCollection.Add(its);
                            }
                        }
                    }
                }
            }
            return confCollection;
        }

        /// <summary>
        /// Works like the two-argument overload, but it keeps only controller items whose display
        /// Name contains one of the keywords, ignoring case. The list of controller indices already
        /// added makes each controller item appear at most once, even when it matches several
        /// keywords.
        /// </summary>
        private ConfigurationCollection returnAutoConfigCollection(AutoConfigFile configFile, String feedType, String keyword)
        {
            // Create object to store our keyword(s)
            List<String> keywords = new List<String>();

            // Check to see if we have a string of keywords separated by a semi-colon
            if (keyword.Contains(';'))
            {
                // For example, "Speed; Gain" becomes "Speed" and "Gain" after trimming. A single
                // keyword without a semicolon is not trimmed.
                String[] knownKeys = keyword.Split(';');
                for (int i = 0; i < knownKeys.Length; i++)
                {
                    keywords.Add(knownKeys[i].Trim());
                }
            }
            else
                // Add the one keyword to our list
                keywords.Add(keyword);

            // This list holds the ControllerConfig indices already turned into properties.
            List<int> duplicate = new List<int>();

            if (feedType == customFeedName)
                feedType = customFeedToReplace;

            ConfigurationCollection confCollection = new ConfigurationCollection();
            for (int i = 0; i < ((AcTargetSet)configFile.m_AcSensorBased[0]).m_AcConfigSets.Count; i++)
            {
                if (((AcConfigSet)((AcTargetSet)configFile.m_AcSensorBased[0]).m_AcConfigSets[i]).m_AcTargetValue.toString() == feedType)
                {
                    for (int j = 0; j < ((AcConfigSet)((AcTargetSet)configFile.m_AcSensorBased[0]).m_AcConfigSets[i]).m_AcSetPairs.Count; j++)
                    {
                        for (int k = 0; k < remoteConnection.ControllerConfig.Count; k++)
                        {
                            String checkName = remoteConnection.ControllerConfig[k].Name.ToString();

                            foreach (String knownKeyword in keywords)
                            {
                                // The match is against Name, not ItemName. An empty keyword, such
                                // as the one left by a trailing semicolon, matches every name
                                // because IndexOf returns 0 for an empty string.
                                if (checkName.IndexOf(knownKeyword, StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    // The empty-list branch and the else branch below do the same
                                    // pair check. The else branch first makes sure k is not yet in
                                    // the list.
                                    if (duplicate.Count == 0)
                                    {
                                        if (((AcItemPair)((AcConfigSet)((AcTargetSet)configFile.m_AcSensorBased[0]).m_AcConfigSets[i]).m_AcSetPairs[j]).m_AcItemConfig.toString() == remoteConnection.ControllerConfig[k].ItemName.ToString())
                                        {
                                            ConfigurationItemProperty its = new ConfigurationItemProperty(remoteConnection.ControllerConfig[k].ItemName, remoteConnection.ControllerConfig[k].Name, remoteConnection.ControllerConfig[k].Category, remoteConnection.ControllerConfig[k].Description, ((AcItemPair)((AcConfigSet)((AcTargetSet)configFile.m_AcSensorBased[0]).m_AcConfigSets[i]).m_AcSetPairs[j]).m_AcItemValue.toString(), remoteConnection.ControllerConfig[k].Type, remoteConnection.ControllerConfig[k].VisualReadOnly, remoteConnection.ControllerConfig[k].Visible, remoteConnection.ControllerConfig[k].maxVal, remoteConnection.ControllerConfig[k].minVal, remoteConnection.ControllerConfig[k].Choices.Distinct().ToList(), remoteConnection.ControllerConfig[k].ItemGroup, remoteConnection.ControllerConfig[k].ReadOnlyAtController);
                                            confCollection.Add(its);
                                            duplicate.Add(k);
                                        }
                                    }
                                    else
                                    {
                                        // This flag stays true only while k has not been added,
                                        // and it lets the pair check run.
                                        Boolean foundDuplicate = true;
                                        foreach (int knownIndex in duplicate)
                                        {
                                            if (knownIndex == k)
                                            {
                                                foundDuplicate = false;
                                                break;
                                            }
                                        }
                                        if (foundDuplicate)
                                        {
                                            if (((AcItemPair)((AcConfigSet)((AcTargetSet)configFile.m_AcSensorBased[0]).m_AcConfigSets[i]).m_AcSetPairs[j]).m_AcItemConfig.toString() == remoteConnection.ControllerConfig[k].ItemName.ToString())
                                            {
                                                ConfigurationItemProperty its = new ConfigurationItemProperty(remoteConnection.ControllerConfig[k].ItemName, remoteConnection.ControllerConfig[k].Name, remoteConnection.ControllerConfig[k].Category, remoteConnection.ControllerConfig[k].Description, ((AcItemPair)((AcConfigSet)((AcTargetSet)configFile.m_AcSensorBased[0]).m_AcConfigSets[i]).m_AcSetPairs[j]).m_AcItemValue.toString(), remoteConnection.ControllerConfig[k].Type, remoteConnection.ControllerConfig[k].VisualReadOnly, remoteConnection.ControllerConfig[k].Visible, remoteConnection.ControllerConfig[k].maxVal, remoteConnection.ControllerConfig[k].minVal, remoteConnection.ControllerConfig[k].Choices.Distinct().ToList(), remoteConnection.ControllerConfig[k].ItemGroup, remoteConnection.ControllerConfig[k].ReadOnlyAtController);
                                                confCollection.Add(its);
                                                // Recording k here means a later keyword or pair can
                                                // never add the same controller item again. A name
                                                // containing both "Speed" and "Gain" therefore
                                                // appears once.
                                                duplicate.Add(k);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                                
                    }
                }
            }
            return confCollection;
        }
    }
}
