/*
 * Edits automatic-configuration rules. A target is a controller setting or a data-source variable,
 * and each of its rules pairs a target value with values for a list of controller settings. All
 * rules live in autoConfigObjectList, one entry per target, and the right-hand editing grid shows
 * only one entry at a time. redrawGrid loads an entry into the grid, and commitCurrentGridInfo
 * writes the grid back into the entry at currentIndex. Rules come in from the remote through
 * AutoConfigResponse or from a file through the import button, and go out to the remote through
 * the save button or to a file through the download button. The remote connection must be assigned
 * before any grid is built, since nearly every method looks names up in its ControllerConfig and
 * dataSource lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using XMLObjectCS;
using System.Threading;

namespace Selriren.DRALEDOR.VisualControls
{
    /// <summary>
    /// Form with two grids side by side. dataGridView2, on the left, lists the targets that have
    /// rules as buttons; dataGridView, on the right, edits one target with its item rows and value
    /// columns.
    /// </summary>
    public class AutoConfig : Form
    {
        /// <summary>
        /// Raised after a user close has been turned into a hide, so the owner can react while this
        /// instance and its rules stay alive.
        /// </summary>
        public event FormClosingEventHandler FormClosingEvent;
        /// <summary>
        /// Supplies every name lookup and the request and save calls; set it through
        /// DRALEDORRemoteConnection before the form builds a grid.
        /// </summary>
        private DRALEDORRemote remoteConnection;
        public event DataGridViewDataErrorEventHandler DataError;
        /// <summary>
        /// Holds one entry per controller setting and per data-source variable, created once by the
        /// first generateInitalCol call. Entries are never added or removed afterwards; only their
        /// Values, Items and ConfVal change.
        /// </summary>
        private List<AutoConfigObject> autoConfigObjectList = new List<AutoConfigObject>();
        /// <summary>
        /// Index of the entry shown in the editing grid. commitCurrentGridInfo writes into this
        /// index, so it must still point at the old entry whenever a commit runs.
        /// </summary>
        private int currentIndex = 0;
        /// <summary>
        /// Name in header cell [0,0] when the grid was last loaded. Empty means nothing is loaded,
        /// and redrawGrid then skips committing the previous grid.
        /// </summary>
        private string currentVar = "";
        private int guideGridIndex = 0;
        /// <summary>
        /// True until the first generateInitalCol call has created the entries; later calls only
        /// rebuild grid cells.
        /// </summary>
        private bool inital = true;
        private bool _active = false;
        //columns and rows to be used within the selected configuration view.  Defualts 3 columns and rows
        private int activeGridColumn = 2;
        private int activeGridRow = 2;
        /// <summary>
        /// While true, the grid event handlers do nothing, so the bulk clears in the Get button
        /// handler cause no cell rebuilding.
        /// </summary>
        private bool overrideNoChange = false;
        private List<int> ItemColumns;
        private List<List<int>> ItemColumnsItems;
        /// <summary>
        /// Mirrors the last connection status; the Get button and the Load handler send a request
        /// only while it is true.
        /// </summary>
        private bool rConnected = false;
        private bool windowShown = false;

        public bool windowActive = false;

        public string configName;
        public string configLabel;
        public string configType;
        public string configMaxVal;
        public string configMinVal;
        public string configDoc;
        public string configCategory;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Button saveButton;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private DataGridView dataGridView2;
        private Button clearRowButton;
        private Button clearColumnButton;
        private Button clearItemButton;
        private Button clearAllButton;
        private Button getACbutton;
        private Button button1;
        private Button importACbutton;
        private Button downloadACbutton;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;

        /// <summary>
        /// Builds the controls, then hooks the editing grid's dirty-state handler and the guide
        /// grid's click and dirty-state handlers, which the layout code does not wire.
        /// </summary>
        public AutoConfig()
        {
            InitializeComponent();
            ItemColumns = new List<int>();
            ItemColumnsItems = new List<List<int>>();
            splitContainer1.SplitterDistance = 55;

            this.dataGridView.CurrentCellDirtyStateChanged += new EventHandler(dataGridView_CurrentCellDirtyStateChanged);
            this.dataGridView2.CellContentClick += new DataGridViewCellEventHandler(dataGridView2_CellContentClick);
            this.dataGridView2.CurrentCellDirtyStateChanged += new EventHandler(dataGridView2_CurrentCellDirtyStateChanged);
        }

        private void DataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
        }

        /// <summary>
        /// A click on a filled guide button loads that entry. The name is written into the editing
        /// grid's header cell, and the entry with that name is found and handed to redrawGrid.
        /// Clicks on the column header (row -1) are ignored.
        /// </summary>
        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (dataGridView2[e.ColumnIndex, e.RowIndex].Value != null && dataGridView2[e.ColumnIndex, e.RowIndex].Value != "")
                {
                    guideGridIndex = dataGridView2.CurrentCell.RowIndex;
                    // Writing the header can already redraw through CellValueChanged when [0,0] is
                    // the editing grid's current cell. In that case the redrawGrid call below
                    // finds currentVar equal and only refreshes currentIndex.
                    dataGridView[0, 0].Value = dataGridView2.CurrentCell.Value;
                    int temp1 = 0;
                    for (; temp1 < autoConfigObjectList.Count; temp1++)
                    {
                        if (autoConfigObjectList[temp1].Name == dataGridView2[e.ColumnIndex, e.RowIndex].Value.ToString())
                        {
                            break;
                        }
                    }
                    redrawGrid(temp1);
                }
            }
        }

        private void dataGridView2_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every set, whatever the value, runs generateInitalCol(""). That adds two more columns
        /// and a row to whatever the editing grid already holds, and sets the header cell to empty.
        /// </summary>
        private bool active
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;
                generateInitalCol("");
            }
        }

        /// <summary>
        /// Only a user close is cancelled and turned into Hide, so the form and its rules are kept
        /// for the next show. Closes for any other reason go ahead. Subscribers to FormClosingEvent
        /// receive the already-cancelled arguments.
        /// </summary>
        private void SatList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                if (FormClosingEvent != null)
                {
                    FormClosingEvent(sender, e);
                }
            }
        }

        /// <summary>
        /// Subscribes to the connection's status events each time it is set; assign it once, before
        /// the form builds any grid.
        /// </summary>
        public DRALEDORRemote DRALEDORRemoteConnection
        {
            set
            {
                remoteConnection = value;
                remoteConnection.ConnectStatusEvent += new ConnectStatusEventHandler(remoteConnection_ConnectStatusEvent);

            }
        }

        /// <summary>
        /// Only the exact status text "Connected" marks the link as up; every other status marks it
        /// down.
        /// </summary>
        void remoteConnection_ConnectStatusEvent(object sender, ConnectStatusEventArgs e)
        {
            if (e.ConnectStatus.Equals("Connected"))
            {
                rConnected = true;
            }
            else
            {
                rConnected = false;
            }
        }

        /// <summary>
        /// The remote may deliver on a non-UI thread. Invoke runs UpdateAutoConfig on the UI thread
        /// and blocks the caller until it finishes, because the grids may only be touched from the
        /// thread that created them.
        /// </summary>
        public AutoConfigRespEventArgs AutoConfigResponse
        {
            set
            {
                if (this.InvokeRequired)
                {
                    MethodInvoker mi = delegate
                    {
                        UpdateAutoConfig(value.AutoConfigResp);
                    };
                    this.Invoke(mi);
                }
                else
                {
                    UpdateAutoConfig(value.AutoConfigResp);
                }
            }
        }

        /// <summary>
        /// Copies a received rule set into the entries and rebuilds the guide list. Config-based
        /// targets are matched to ControllerConfig by ItemName and stored under its Name;
        /// sensor-based targets are matched to dataSource by VariableName and stored under its
        /// Label. Each matched target's per-set pairs are pivoted into per-item rows. Names that
        /// match nothing are gathered, sorted and de-duplicated. Entries not named in the response
        /// keep their old rules.
        /// </summary>
        private void UpdateAutoConfig(DRALEDORRemProtCli.AutoConfigResp autoConfig)
        {
            if (dataGridView.Columns.Count < 1) //case on loss of connection
                generateInitalCol("");

            // The Get button clears every column before it sends its request, so the reply finds
            // an empty grid; the starting layout above is rebuilt before any rules are read.
            List<int> connectionClosedIndex = new List<int>();
            // Names from the response that match no known item: config-based ones go here,
            // sensor-based ones go into returnItemSensor.
            List<string> returnItemConfig = new List<string>();
            List<string> returnItemSensor = new List<string>();
            String tempManager;
            if (autoConfig.m_AutoConfigFile != null)
            {
                // Example: a config-based target with set "10" {x=1, y=2} and set "20" {y=3}
                // becomes Values ["10","20"] with Items x ["1",""] and y ["2","3"], one entry per
                // set in each row.
                for (int i = 0; i < autoConfig.m_AutoConfigFile.m_AcConfigBased.Count; i++)
                {
                    tempManager = ""; //signifies that item does not exist within current conneciton

                    // Linear scan in which the first ControllerConfig entry whose ItemName equals
                    // the target's name wins. Its display Name is the key the entries are stored
                    // under.
                    for (int j = 0; j < remoteConnection.ControllerConfig.Count; j++)
                    {
                        if (autoConfig.m_AutoConfigFile.m_AcConfigBased[i].m_AcTargetName.toString() ==
                            remoteConnection.ControllerConfig[j].ItemName)
                        {
                            tempManager = remoteConnection.ControllerConfig[j].Name;
                            break;
                        }
                    }

                    // An unmatched target is only reported; none of its sets are read.
                    if (tempManager == "")
                    {
                        returnItemConfig.Add(autoConfig.m_AutoConfigFile.m_AcConfigBased[i].m_AcTargetName.toString());
                    }
                    else
                    {
                        // Only the first entry with that display name is updated; the break at the
                        // end of this block stops the scan.
                        for (int j = 0; j < autoConfigObjectList.Count; j++)
                        {
                            if (tempManager == autoConfigObjectList[j].Name.ToString())
                            {
                                List<string> tempValues = new List<string>();
                                // Values takes one target value per set, in the order the sets
                                // arrive. That order fixes the column positions of every item
                                // value built below.
                                for (int k = 0; k < autoConfig.m_AutoConfigFile.m_AcConfigBased[i].m_AcConfigSets.Count; k++)
                                {
                                    tempValues.Add(autoConfig.m_AutoConfigFile.m_AcConfigBased[i].m_AcConfigSets[k].m_AcTargetValue.toString());
                                }
                                autoConfigObjectList[j].Values = tempValues.ToArray();

                                List<List<string>> tempCategory = new List<List<string>>();
                                List<List<string>> tempItemValues = new List<List<string>>();

                                for (int k = 0; k < autoConfig.m_AutoConfigFile.m_AcConfigBased[i].m_AcConfigSets.Count; k++)
                                {
                                    List<string> setItemNames = new List<string>();
                                    List<string> setItemValues = new List<string>();

                                    // A pair whose item is unknown is reported and dropped from
                                    // its set. The set then keeps only mapped names, with each
                                    // value at the same position as its name.
                                    for (int u = 0; u < autoConfig.m_AutoConfigFile.m_AcConfigBased[i].m_AcConfigSets[k].m_AcSetPairs.Count; u++)
                                    {
                                        String tempM = "";
                                        for (int z = 0; z < remoteConnection.ControllerConfig.Count; z++)
                                        {
                                            if (autoConfig.m_AutoConfigFile.m_AcConfigBased[i].m_AcConfigSets[k].m_AcSetPairs[u].m_AcItemConfig.toString() ==
                                                remoteConnection.ControllerConfig[z].ItemName)
                                            {
                                                tempM = remoteConnection.ControllerConfig[z].Name;
                                                break;
                                            }
                                        }
                                        if (tempM == "")
                                        {
                                            returnItemConfig.Add(autoConfig.m_AutoConfigFile.m_AcConfigBased[i].m_AcConfigSets[k].m_AcSetPairs[u].m_AcItemConfig.toString());
                                        }
                                        else
                                        {
                                            setItemNames.Add(tempM);
                                            setItemValues.Add(autoConfig.m_AutoConfigFile.m_AcConfigBased[i].m_AcConfigSets[k].m_AcSetPairs[u].m_AcItemValue.toString());
                                        }
                                    }
                                    // A set in which no pair matched a known item is still added
                                    // empty, so item values stay aligned with Values.
                                    tempCategory.Add(setItemNames);
                                    tempItemValues.Add(setItemValues);
                                }

                                // Collects each item name once, in the order it first appears
                                // across the sets; repeats within a set or across sets are
                                // skipped.
                                List<string> itemNames = new List<string>();
                                for (int k = 0; k < tempCategory.Count; k++)
                                {
                                    for (int u = 0; u < tempCategory[k].Count; u++)
                                    {
                                        Boolean isNewName = true;
                                        for (int z = 0; z < itemNames.Count; z++)
                                        {
                                            if (itemNames[z] == tempCategory[k][u])
                                            {
                                                isNewName = false;
                                                break;
                                            }
                                        }
                                        if (isNewName)
                                        {
                                            itemNames.Add(tempCategory[k][u]);
                                        }
                                    }
                                }

                                List<AutoConfigObjectItem> autoConfigObjectItemList = new List<AutoConfigObjectItem>();
                                // For each name, walks every set and takes that name's value in
                                // it, or "" when the set lacks the name. Every item's Values array
                                // therefore has exactly one entry per set, lining up with Values.
                                for (int u = 0; u < itemNames.Count; u++)
                                {
                                    List<String> tempAddList = new List<string>();
                                    for (int k = 0; k < tempCategory.Count; k++)
                                    {
                                        string itemValue = "";
                                        for (int z = 0; z < tempCategory[k].Count; z++)
                                        {
                                            if (itemNames[u] == tempCategory[k][z])
                                            {
                                                itemValue = tempItemValues[k][z];
                                                break;
                                            }
                                        }
                                        tempAddList.Add(itemValue);
                                    }
                                    AutoConfigObjectItem autoConfigObjectItemTemp = new AutoConfigObjectItem(itemNames[u], tempAddList.ToArray());
                                    autoConfigObjectItemList.Add(autoConfigObjectItemTemp);
                                }
                                // Items replaces the earlier rows wholesale, so items absent from
                                // the response disappear from this entry.
                                autoConfigObjectList[j].Items = autoConfigObjectItemList;
                                break;
                            }
                        }

                    }
                }
                // Same steps for sensor-based targets, except that the target is looked up in
                // dataSource by VariableName and stored under its Label. The items inside each
                // pair are still controller settings.
                for (int i = 0; i < autoConfig.m_AutoConfigFile.m_AcSensorBased.Count; i++)
                {
                    tempManager = ""; //signifies that item does not exist within current conneciton

                    for (int j = 0; j < remoteConnection.dataSource.Count; j++)
                    {
                        if (autoConfig.m_AutoConfigFile.m_AcSensorBased[i].m_AcTargetName.toString() ==
                            remoteConnection.dataSource[j].VariableName)
                        {
                            tempManager = remoteConnection.dataSource[j].Label;
                            break;
                        }
                    }

                    if (tempManager == "")
                    {
                        returnItemSensor.Add(autoConfig.m_AutoConfigFile.m_AcSensorBased[i].m_AcTargetName.toString());
                    }
                    else
                    {
                        for (int j = 0; j < autoConfigObjectList.Count; j++)
                        {
                            if (tempManager == autoConfigObjectList[j].Name.ToString())
                            {
                                List<string> tempValues = new List<string>();
                                for (int k = 0; k < autoConfig.m_AutoConfigFile.m_AcSensorBased[i].m_AcConfigSets.Count; k++)
                                {
                                    tempValues.Add(autoConfig.m_AutoConfigFile.m_AcSensorBased[i].m_AcConfigSets[k].m_AcTargetValue.toString());
                                }
                                autoConfigObjectList[j].Values = tempValues.ToArray();

                                List<List<string>> tempCategory = new List<List<string>>();
                                List<List<string>> tempItemValues = new List<List<string>>();

                                for (int k = 0; k < autoConfig.m_AutoConfigFile.m_AcSensorBased[i].m_AcConfigSets.Count; k++)
                                {
                                    List<string> setItemNames = new List<string>();
                                    List<string> setItemValues = new List<string>();

                                    for (int u = 0; u < autoConfig.m_AutoConfigFile.m_AcSensorBased[i].m_AcConfigSets[k].m_AcSetPairs.Count; u++)
                                    {
                                        String tempM = "";
                                        for (int z = 0; z < remoteConnection.ControllerConfig.Count; z++)
                                        {
                                            if (autoConfig.m_AutoConfigFile.m_AcSensorBased[i].m_AcConfigSets[k].m_AcSetPairs[u].m_AcItemConfig.toString() ==
                                                remoteConnection.ControllerConfig[z].ItemName)
                                            {
                                                tempM = remoteConnection.ControllerConfig[z].Name;
                                                break;
                                            }
                                        }
                                        if (tempM == "")
                                        {
                                            // Unknown pair items under a sensor target are
                                            // reported in the sensor list, not the config list.
                                            returnItemSensor.Add(autoConfig.m_AutoConfigFile.m_AcSensorBased[i].m_AcConfigSets[k].m_AcSetPairs[u].m_AcItemConfig.toString());
                                        }
                                        else
                                        {
                                            setItemNames.Add(tempM);
                                            setItemValues.Add(autoConfig.m_AutoConfigFile.m_AcSensorBased[i].m_AcConfigSets[k].m_AcSetPairs[u].m_AcItemValue.toString());
                                        }
                                    }
                                    tempCategory.Add(setItemNames);
                                    tempItemValues.Add(setItemValues);
                                }

                                List<string> itemNames = new List<string>();
                                for (int k = 0; k < tempCategory.Count; k++)
                                {
                                    for (int u = 0; u < tempCategory[k].Count; u++)
                                    {
                                        Boolean isNewName = true;
                                        for (int z = 0; z < itemNames.Count; z++)
                                        {
                                            if (itemNames[z] == tempCategory[k][u])
                                            {
                                                isNewName = false;
                                                break;
                                            }
                                        }
                                        if (isNewName)
                                        {
                                            itemNames.Add(tempCategory[k][u]);
                                        }
                                    }
                                }

                                List<AutoConfigObjectItem> autoConfigObjectItemList = new List<AutoConfigObjectItem>();
                                for (int u = 0; u < itemNames.Count; u++)
                                {
                                    List<String> tempAddList = new List<string>();
                                    for (int k = 0; k < tempCategory.Count; k++)
                                    {
                                        string itemValue = "";
                                        for (int z = 0; z < tempCategory[k].Count; z++)
                                        {
                                            if (itemNames[u] == tempCategory[k][z])
                                            {
                                                itemValue = tempItemValues[k][z];
                                                break;
                                            }
                                        }
                                        tempAddList.Add(itemValue);
                                    }
                                    AutoConfigObjectItem autoConfigObjectItemTemp = new AutoConfigObjectItem(itemNames[u], tempAddList.ToArray());
                                    autoConfigObjectItemList.Add(autoConfigObjectItemTemp);
                                }
                                autoConfigObjectList[j].Items = autoConfigObjectItemList;
                                break;
                            }
                        }

                    }
                }
            }
            // Lists each unmatched name once, config names before sensor names.
            String notificationString = "";
            if (returnItemConfig.Count > 0)
            {
                // Sorting puts equal names next to each other. The loop then drops a name whenever
                // the next one equals it, and advances i only otherwise: ["b","a","b"] sorts to
                // ["a","b","b"] and ends as ["a","b"].
                returnItemConfig.Sort();
                for (int i = 0; i < returnItemConfig.Count - 1; )
                {
                    if (returnItemConfig[i] == returnItemConfig[i + 1])
                        returnItemConfig.RemoveAt(i);
                    else
                        i++;
                }
                for (int i = 0; i < returnItemConfig.Count; i++)
                {
                    notificationString += "\n Item Config. Change on [" + returnItemConfig[i] + "]";
                }

            }
            if (returnItemSensor.Count > 0)
            {
                returnItemSensor.Sort();
                for (int i = 0; i < returnItemSensor.Count - 1; )
                {
                    if (returnItemSensor[i] == returnItemSensor[i + 1])
                        returnItemSensor.RemoveAt(i);
                    else
                        i++;
                }
                for (int i = 0; i < returnItemSensor.Count; i++)
                {
                    notificationString += "\n Item Sensor Change on [" + returnItemSensor[i] + "]";
                }

            }
            if (notificationString.Length > 1)
            {
            }

            // The guide list is rebuilt from scratch so that it shows exactly the entries that now
            // have Values.
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            generateGuideCol();
        }


        private void autoConfig_Shown(object sender, EventArgs e)
        {
            windowShown = true;
            if (rConnected)
            {
                if (!backgroundWorker1.IsBusy)
                {
                }
            }
        }

        private void DRALEDORRemoteConnection_ConnectStatusEvent(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Commits each edit as soon as the cell turns dirty, so CellValueChanged fires at once,
        /// even for combo box choices that would otherwise stay uncommitted until focus leaves the
        /// cell. Editing the last filled column (activeGridColumn - 1) appends one more column,
        /// whose cells ColumnAdded then fills, so a spare column keeps trailing the data.
        /// </summary>
        private void dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        { 
            if (!overrideNoChange)
            {
                dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                int row = dataGridView.CurrentCellAddress.Y;
                int column = dataGridView.CurrentCellAddress.X;
                if (dataGridView.Columns.Count > 0)
                {
                    if (dataGridView.CurrentCell.ColumnIndex == activeGridColumn - 1)
                    {
                        DataGridViewColumn dataGridViewColumnComboBox = new DataGridViewColumn();
                        DataGridViewCell dataGridViewCellComboBox = new DataGridViewComboBoxCell();
                        dataGridViewColumnComboBox.CellTemplate = dataGridViewCellComboBox;
                        dataGridViewColumnComboBox.Visible = true;
                        dataGridViewColumnComboBox.Width = 200;
                        dataGridView.Columns.Add(dataGridViewColumnComboBox);
                    }
                }
            }
        }

        /// <summary>
        /// Handles two kinds of change, judged by the grid's current cell rather than by the
        /// event's row and column. A new target name in [0,0] loads that target's rules. A new item
        /// name in column 0 refills the rest of that row from the matching controller setting.
        /// </summary>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int locationInConfig;
            if (!overrideNoChange)
            {
                if (dataGridView.CurrentCell != null)
                {
                    if (dataGridView.CurrentCell.ColumnIndex == 0 && dataGridView.CurrentCell.RowIndex == 0)
                    {
                        for (int k = 0; k < autoConfigObjectList.Count; k++)
                        {
                            // An empty name never matches, so clearing the header loads nothing; a
                            // name with no entry leaves the grid as it is.
                            if (autoConfigObjectList[k].Name == dataGridView.CurrentCell.Value.ToString() &&
                                autoConfigObjectList[k].Name != "")
                            {
                                redrawGrid(k);
                                break;
                            }
                        }
                    }
                    else if (dataGridView.CurrentCell.ColumnIndex == 0 && dataGridView.CurrentCell.RowIndex != 0)
                    {
                        bool foundConfigBool = false;
                        locationInConfig = 0;
                        locationInConfig = 0;
                        // Finds the chosen setting by display name; a cell with no value never
                        // matches.
                        for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
                        {
                            if (dataGridView.CurrentCell.Value != null)
                            {
                                if (dataGridView.CurrentCell.Value.ToString() == remoteConnection.ControllerConfig[i].Name.ToString())
                                {
                                    foundConfigBool = true;
                                    locationInConfig = i;
                                    break;
                                }
                            }
                        }
                        if (foundConfigBool)
                        {
                            // ChoiceList settings get combo cells listing their choices, preset to
                            // the setting's current value; every other type gets a text cell
                            // holding the current value. Columns 1 to activeGridColumn - 1 of the
                            // row are overwritten, so any values already typed there are replaced.
                            if (remoteConnection.ControllerConfig[locationInConfig].Type.ToString() == "Selriren.DRALEDOR.DRALEDORRemProtCli.ChoiceList")
                            {
                                for (int i = 1; i < activeGridColumn; i++)
                                {
                                    DataGridViewComboBoxCell comboTemp = new DataGridViewComboBoxCell();
                                    List<string> stringArray = new List<string>();
                                    for (int j = 0; j < remoteConnection.ControllerConfig[locationInConfig].Choices.Length; j++)
                                    {
                                        stringArray.Add(remoteConnection.ControllerConfig[locationInConfig].Choices[j].ToString());
                                    }
                                    string[] stringArrayTemp = stringArray.ToArray();
                                    comboTemp.Value = remoteConnection.ControllerConfig[locationInConfig].Value.ToString();
                                    comboTemp.Items.AddRange(stringArrayTemp);
                                    dataGridView[dataGridView.CurrentCell.ColumnIndex + i,
                                        dataGridView.CurrentCell.RowIndex] = comboTemp;
                                }
                            }
                            else
                            {
                                for (int i = 1; i < activeGridColumn; i++)
                                {
                                    DataGridViewTextBoxCell cellTemp = new DataGridViewTextBoxCell();
                                    cellTemp.Value=remoteConnection.ControllerConfig[locationInConfig].Value.ToString();
                                    dataGridView[dataGridView.CurrentCell.ColumnIndex + i,
                                        dataGridView.CurrentCell.RowIndex] = cellTemp;
                                }
                            }
                        }
                        else
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads entry index into the editing grid when the header name differs from currentVar. It
        /// first commits the grid into the old currentIndex, then rebuilds the starting layout and
        /// the guide list, then adds one column per target value and one row per item. When the
        /// header already equals currentVar, only currentVar and currentIndex are refreshed, so a
        /// second call for the same name passes without a rebuild.
        /// </summary>
        private void redrawGrid(int index)
        {
            if (currentVar != dataGridView[0, 0].Value.ToString())
            {
                if (currentVar != "")
                {
                    // Must run before currentIndex changes below; otherwise the old grid would be
                    // written into the new entry.
                    commitCurrentGridInfo();
                }
                currentVar = dataGridView[0, 0].Value.ToString();
                dataGridView.Rows.Clear();
                dataGridView.Columns.Clear();
                // The grid has just been cleared, so the fill counters return to the starting
                // layout before generateInitalCol builds it again.
                activeGridColumn = 2;
                activeGridRow = 2;
                generateInitalCol(currentVar);
                currentIndex = index;
                dataGridView2.Rows.Clear();
                dataGridView2.Columns.Clear();
                generateGuideCol();
                // An entry that has never held rules has null Values and is shown with only the
                // starting layout.
                if (autoConfigObjectList[index].Values != null)
                {
                    // Each added column fires ColumnAdded, which advances activeGridColumn. Header
                    // i lands in column i + 1, so with two values the headers sit in columns 1 and
                    // 2, and the last added column, 3, stays as the spare.
                    for (int i = 0; i < autoConfigObjectList[index].Values.Length; i++)
                    {
                        DataGridViewColumn dataGridViewColumn = new DataGridViewColumn();
                        DataGridViewCell dataGridViewCell = new DataGridViewTextBoxCell();
                        dataGridViewColumn.CellTemplate = dataGridViewCell;
                        dataGridViewColumn.Visible = true;
                        dataGridViewColumn.Width = 200;
                        dataGridView.Columns.Add(dataGridViewColumn);
                        dataGridView[i + 1, 0].Value = autoConfigObjectList[index].Values[i];
                    }
                    for (int i = 0; i < autoConfigObjectList[index].Items.Count; i++)
                    {
                        // Rows.Add fires RowsAdded, which lays out cells at activeGridRow; the
                        // cells of row i + 1 are then replaced here with cells built for this
                        // item.
                        dataGridView.Rows.Add(); 
                        DataGridViewComboBoxCell guideViewRowHead = new DataGridViewComboBoxCell();
                        List<string> stringList = new List<string>();
                        // Row-name combos offer every named controller setting, sorted;
                        // data-source labels are left out because item rows name settings only.
                        for (int j = 0; j < remoteConnection.ControllerConfig.Count; j++)
                        {
                            if (remoteConnection.ControllerConfig[j].Name.ToString()!="")
                            {
                                stringList.Add(remoteConnection.ControllerConfig[j].Name.ToString());
                            }
                        }
                        String[] stringArray = stringList.ToArray();
                        Array.Sort(stringArray);
                        guideViewRowHead.Items.AddRange(stringArray);
                        dataGridView[0, i + 1] = guideViewRowHead;
                        dataGridView[0, i + 1].Value = autoConfigObjectList[index].Items[i].Name;
                        for (int j = 0; j < autoConfigObjectList[index].Values.Length; j++)
                        {
                            // Rows with an empty name get plain text cells. Named rows are matched
                            // to a setting so that ChoiceList settings get combo cells.
                            if(dataGridView[0, i+1].Value!=null&&dataGridView[0, i+1].Value.ToString()!="")
                            {
                                int j2 = 0;
                                for (; j2 < remoteConnection.ControllerConfig.Count; j2++)
                                {
                                    if (autoConfigObjectList[index].Items[i].Name
                                        == remoteConnection.ControllerConfig[j2].Name.ToString())
                                    {
                                        break;
                                    }
                                }
                                if (remoteConnection.ControllerConfig[j2].Type.ToString() == "Selriren.DRALEDOR.DRALEDORRemProtCli.ChoiceList")
                                {
                                    DataGridViewComboBoxCell guideViewRow = new DataGridViewComboBoxCell();
                                    List<string> stringArray2 = new List<string>();
                                    for (int k = 0; k < remoteConnection.ControllerConfig[j2].Choices.Length; k++)
                                    {
                                        stringArray2.Add(remoteConnection.ControllerConfig[j2].Choices[k].ToString());
                                    }
                                    String[] stringArray3 = stringArray2.ToArray();
                                    guideViewRow.Items.AddRange(stringArray3);
                                    dataGridView[j + 1, i + 1] = guideViewRow;
                                    // Only on the first value column is the spare last column also
                                    // filled, with the setting's current value from the
                                    // connection, so each item row shows its live value beside its
                                    // rule values.
                                    if (j == 0)
                                    {
                                        DataGridViewComboBoxCell guideViewColumn = new DataGridViewComboBoxCell();
                                        guideViewColumn.Items.AddRange(stringArray3);
                                        dataGridView[dataGridView.Columns.Count - 1, i + 1] = guideViewColumn;
                                        dataGridView[dataGridView.Columns.Count - 1, i + 1].Value=
                                            remoteConnection.ControllerConfig[j2].Value;
                                    }
                                }
                                else
                                {
                                    DataGridViewTextBoxCell guideViewRow = new DataGridViewTextBoxCell();
                                    dataGridView[j + 1, i + 1] = guideViewRow;
                                    if (j == 0)
                                    {
                                        DataGridViewTextBoxCell guideViewColumn = new DataGridViewTextBoxCell();
                                        dataGridView[dataGridView.Columns.Count - 1, i + 1]= guideViewColumn;
                                        dataGridView[dataGridView.Columns.Count - 1, i + 1].Value=
                                            remoteConnection.ControllerConfig[j2].Value;
                                    }
                                }
                            }
                            else
                            {
                                DataGridViewTextBoxCell guideViewRow = new DataGridViewTextBoxCell();
                                dataGridView[j+1, i + 1] = guideViewRow;
                            }
                            // Stored value for this item in set j. It relies on Items[i].Values
                            // having one entry per set, which UpdateAutoConfig, the importer and
                            // commitCurrentGridInfo all build.
                            dataGridView[j+1, i+1].Value = autoConfigObjectList[index].Items[i].Values[j];
                            
                        }
                    }
                }
            }
            else
            {
                currentVar = dataGridView[0, 0].Value.ToString();

                currentIndex = index;
            }
        }

        /// <summary>
        /// Adds the two starting columns, column 0 for names and column 1 for the first value, plus
        /// one row, and makes header cell [1,0] a bold text cell. With only one or two columns
        /// present, ColumnAdded does nothing, so these columns get no further filling.
        /// </summary>
        private void addBlankConfigItem()
        {
            DataGridViewColumn dataGridViewColumnComboBox = new DataGridViewColumn();
            DataGridViewColumn dataGridViewColumnValue = new DataGridViewColumn();
            DataGridViewCell dataGridViewCellComboBox = new DataGridViewComboBoxCell();
            DataGridViewCell dataGridViewCellBox = new DataGridViewTextBoxCell();
            dataGridViewColumnComboBox.CellTemplate = dataGridViewCellComboBox;
            dataGridViewColumnComboBox.Visible = true;
            dataGridViewColumnComboBox.Width = 200;
            dataGridView.Columns.Add(dataGridViewColumnComboBox);
            dataGridViewColumnValue.CellTemplate = dataGridViewCellBox;
            dataGridViewColumnValue.Visible = true;
            dataGridViewColumnValue.Width = 200;
            dataGridView.Columns.Add(dataGridViewColumnValue);
            dataGridView.Rows.Add();
            DataGridViewTextBoxCell blankTextCell = new DataGridViewTextBoxCell();
            blankTextCell.Style.Font = new Font(dataGridView.Font, FontStyle.Bold);
            dataGridView[1, 0] = blankTextCell;
        }

        /// <summary>
        /// Fills the guide grid with one button row per entry that has at least one target value.
        /// It then refreshes the item-name combo in row 1 of the editing grid. Callers clear the
        /// guide grid first, since this method only adds.
        /// </summary>
        private void generateGuideCol()
        {
            DataGridViewColumn dataGridViewColumnComboBox = new DataGridViewColumn();
            DataGridViewCell dataGridViewCellComboBox = new DataGridViewButtonCell();
            dataGridViewColumnComboBox.CellTemplate = dataGridViewCellComboBox;
            dataGridViewColumnComboBox.Width = 200;
            dataGridViewColumnComboBox.Visible = true;
            dataGridViewColumnComboBox.HeaderText = "Configured Items";
            dataGridView2.Columns.Add(dataGridViewColumnComboBox);
            int confCount = 0;
            List<string> confContainer = new List<string>();
            List<Boolean> confItem = new List<Boolean>();
            for (int i = 0; i < autoConfigObjectList.Count; i++)
            {
                if (autoConfigObjectList[i].Values != null && autoConfigObjectList[i].Values.Length > 0)
                {
                    // Each entry gets a row of its own: a value set in the new-row placeholder is
                    // not kept (Mono drops it).
                    dataGridView2.Rows.Add();
                    confContainer.Add(autoConfigObjectList[i].Name);
                    // ConfVal true marks entries stored as config-based targets; their rows get a
                    // red background below.
                    if (autoConfigObjectList[i].ConfVal)
                    {
                        confItem.Add(true);
                    }
                    else
                    {
                        confItem.Add(false);
                    }
                    confCount++;
                }
            }

            int l = 0;
            // l advances only on non-empty names and indexes both the rows and confItem.
            foreach (String s in confContainer)
            {
                if (s != "" && s != null)
                {
                    dataGridView2[0, l].Value = s;
                    if(confItem[l])
                        dataGridView2[0, l].Style.BackColor = Color.Red;
                    l++;
                }
            }

            // Clears the default selection of the first row, so no entry looks picked.
            dataGridView2.Rows[0].Selected = false;

            // Row 1 of the editing grid gets a fresh combo of sorted, non-empty setting names;
            // generateInitalCol or redrawGrid has already given the grid that row.
            List<string> tempList = new List<string>();
            for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
            {
                if (remoteConnection.ControllerConfig[i].Name.ToString() != "")
                {
                    tempList.Add(remoteConnection.ControllerConfig[i].Name.ToString());
                }
            }
            DataGridViewComboBoxCell guideViewRowHead = new DataGridViewComboBoxCell();
            String[] strrr = tempList.ToArray();
            Array.Sort(strrr);
            guideViewRowHead.Items.AddRange(strrr);
            dataGridView[0, 1] = guideViewRowHead;
        }

        /// <summary>
        /// Once the grid has more than its starting two rows, each addition gets a column-0 combo
        /// of sorted setting names at activeGridRow and empty text cells in columns 1 to
        /// activeGridColumn - 1, and activeGridRow moves on. The count check keeps the starting
        /// rows from being handled here.
        /// </summary>
        private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (!overrideNoChange)
            {
                if (dataGridView.Rows.Count > 2)
                {
                    List<string> tempList = new List<string>();
                    for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
                    {
                        if (remoteConnection.ControllerConfig[i].Name.ToString() != "")
                        {
                            tempList.Add(remoteConnection.ControllerConfig[i].Name.ToString());
                        }
                    }
                    DataGridViewComboBoxCell comboRow = new DataGridViewComboBoxCell();
                    String[] stringArray = tempList.ToArray();
                    Array.Sort(stringArray);
                    comboRow.Items.AddRange(stringArray);
                    dataGridView[0, activeGridRow] = comboRow;
                    for (int i = 1; i < activeGridColumn; i++)
                    {
                        DataGridViewTextBoxCell tempTextCell = new DataGridViewTextBoxCell();
                        dataGridView[i, activeGridRow] = tempTextCell;
                    }
                    activeGridRow++;
                }
            }
        }

        /// <summary>
        /// Fills the newly added column at activeGridColumn. Row 0 gets a bold text header. Each
        /// item row gets a cell matching its setting, a combo for ChoiceList settings or text
        /// otherwise, preset to the setting's current value, and rows without a known setting get
        /// empty text. The check for more than two columns skips the two starting columns from
        /// addBlankConfigItem.
        /// </summary>
        private void dataGridView_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            if (!overrideNoChange)
            {
                if (dataGridView.Columns.Count > 2)
                {
                    DataGridViewTextBoxCell tempTextCell = new DataGridViewTextBoxCell();
                    tempTextCell.Style.Font = new Font(dataGridView.Font, FontStyle.Bold);
                    dataGridView[activeGridColumn, 0] = tempTextCell;
                    // The last row is left out of the loop and handled after it; with rows 0 to 3,
                    // the loop covers rows 1 and 2.
                    for (int i = 1; i < dataGridView.Rows.Count - 1; i++)
                    {
                        Boolean foundTemp = false;
                        int index = 0;
                        for (index = 0; index < remoteConnection.ControllerConfig.Count; index++)
                        {
                            if (dataGridView[0, i].Value != null)
                            {
                                if (dataGridView[0, i].Value.ToString() == remoteConnection.ControllerConfig[index].Name.ToString())
                                {
                                    foundTemp = true;
                                    break;
                                }
                            }
                        }
                        if (foundTemp)
                        {
                            if (remoteConnection.ControllerConfig[index].Type.ToString() == "Selriren.DRALEDOR.DRALEDORRemProtCli.ChoiceList")
                            {
                                DataGridViewComboBoxCell comboTemp = new DataGridViewComboBoxCell();
                                List<string> stringArray = new List<string>();
                                for (int j = 0; j < remoteConnection.ControllerConfig[index].Choices.Length; j++)
                                {
                                    stringArray.Add(remoteConnection.ControllerConfig[index].Choices[j].ToString());
                                }
                                string[] stringArrayTemp = stringArray.ToArray();
                                comboTemp.Value = remoteConnection.ControllerConfig[index].Value.ToString();
                                comboTemp.Items.AddRange(stringArrayTemp);
                                dataGridView[activeGridColumn, i] = comboTemp;
                            }
                            else
                            {
                                DataGridViewTextBoxCell cellTemp = new DataGridViewTextBoxCell();
                                cellTemp.Value = remoteConnection.ControllerConfig[index].Value.ToString();
                                dataGridView[activeGridColumn, i] = cellTemp;
                            }
                        }
                        else
                        {
                            DataGridViewTextBoxCell cellTemp = new DataGridViewTextBoxCell();
                            dataGridView[activeGridColumn, i] = cellTemp;
                        }
                    }
                    DataGridViewTextBoxCell cellTempa = new DataGridViewTextBoxCell();
                    dataGridView[activeGridColumn,  dataGridView.Rows.Count-1] = cellTempa;
                    activeGridColumn++;
                }
            }
        }

        /// <summary>
        /// Lays out the starting grid. addBlankConfigItem supplies two columns and a row. A bold
        /// header combo in [0,0] lists every non-empty setting name and data-source label, sorted
        /// together, and is set to value. A combo of setting names only goes in [0,1]. On the first
        /// call only, it also creates the entries: settings first with ConfVal true, then data
        /// sources with ConfVal false, all with null Values and Items.
        /// </summary>
        private void generateInitalCol(String value)
        {
            

            addBlankConfigItem();

            DataGridViewComboBoxCell comboRowHead = new DataGridViewComboBoxCell();
            DataGridViewComboBoxCell comboRow = new DataGridViewComboBoxCell();
            List<string> stringList = new List<string>();

            for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
            {

                // Empty names still get entries here, though the combos below leave them out.
                AutoConfigObject tempAutoConfigObject = new AutoConfigObject(
                    remoteConnection.ControllerConfig[i].Name.ToString(),
                    null,
                    true,
                    null);
                if (inital)
                    autoConfigObjectList.Add(tempAutoConfigObject);
            }
            for (int i = 0; i < remoteConnection.dataSource.Count; i++)
            {
                AutoConfigObject tempAutoConfigObject = new AutoConfigObject(
                    remoteConnection.dataSource[i].Label.ToString(),
                    null,
                    false,
                    null);
                if (inital)
                    autoConfigObjectList.Add(tempAutoConfigObject);

            }
            if (inital)
            {
                inital = false;
            }

            for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
            {
                if (remoteConnection.ControllerConfig[i].Name.ToString() != "")
                {
                    stringList.Add(remoteConnection.ControllerConfig[i].Name.ToString());
                }
            }

            String[] stringArray = stringList.ToArray();
            Array.Sort(stringArray);

            comboRow.Items.AddRange(stringArray);

            // stringList already holds the setting names, so appending the labels makes the header
            // list the union of both. comboRow took its items from the earlier array and stays
            // settings-only.
            for (int i = 0; i < remoteConnection.dataSource.Count; i++)
            {
                if (remoteConnection.dataSource[i].Label.ToString()!="")
                {
                    stringList.Add(remoteConnection.dataSource[i].Label.ToString());
                }
            }
            String[] stringArray2 = stringList.ToArray();
            Array.Sort(stringArray2);

            comboRowHead.Items.AddRange(stringArray2);
            comboRowHead.Style.Font = new Font(dataGridView.Font, FontStyle.Bold);
            dataGridView[0, 0] = comboRowHead;
            dataGridView[0, 0].Value = value;

            dataGridView[0, 1] = comboRow;
        }

        /// <summary>
        /// Runs on a worker thread: it waits 2.5 seconds, then clicks the Get button on the UI
        /// thread through Invoke, since the click handler touches the grids.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Thread.Sleep(2500);
            this.Invoke(new MethodInvoker(() => { getACbutton.PerformClick(); }));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            active = true;
        }

        /// <summary>
        /// Writes the editing grid back when it holds anything, then turns every entry with rules
        /// into an AutoConfigFile and sends it to the remote. Entries are split into config-based
        /// and sensor-based by whether their name matches a controller setting, not by ConfVal.
        /// This is the inverse of UpdateAutoConfig: Values ["10","20"] with x ["1",""] and y
        /// ["2","3"] become set "10" {x=1, y=2} and set "20" {y=3}, and empty values make no pair.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            bool blankAC = false;

            // blankAC ends true when the header is empty, or when there are item rows and some
            // body cell differs from the empty string literal, as any null cell does. The grid is
            // then committed, provided something is loaded.
            if (dataGridView[0, 0].Value != "")
            {
                if (dataGridView.Rows.Count > 2)
                {
                    for (int i = 1; i < dataGridView.Rows.Count; i++)//rows
                    {
                        for (int j = 1; j < dataGridView.Columns.Count; j++)//column
                        {

                            if (dataGridView[j, i].Value != "")
                            {
                                blankAC = true;
                            }

                        }

                    }
                }
            }
            else
            {
                blankAC = true;
            }

            if (blankAC && currentVar != "")
            {
                commitCurrentGridInfo();
            }

                DRALEDORRemProtCli.AutoConfigFile createNewACF = new DRALEDORRemProtCli.AutoConfigFile();
                // An entry is written only when it has at least one item row and that first row
                // has Values; an entry with target values but no items sends nothing.
                for (int repeat = 0; repeat < autoConfigObjectList.Count; repeat++)
                {
                    Boolean isConfig = false;
                    for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
                    {
                        if (remoteConnection.ControllerConfig[i].Name.ToString() == autoConfigObjectList[repeat].Name)
                            isConfig = true;
                    }
                    if (isConfig)
                    {
                        if (autoConfigObjectList[repeat].Items != null && autoConfigObjectList[repeat].Items.Count > 0)
                        {
                            if (autoConfigObjectList[repeat].Items[0].Values != null)
                            {
                                DRALEDORRemProtCli.AutoConfigFile.AcConfigBased tempACB = createNewACF.createAcConfigBased(true);
                                String tempIndexName = "";
                                // The target is written by its ItemName, the same key
                                // UpdateAutoConfig matches received targets against; an unmatched
                                // name is written as empty.
                                for (int j = 0; j < remoteConnection.ControllerConfig.Count; j++)
                                {
                                    if (autoConfigObjectList[repeat].Name == remoteConnection.ControllerConfig[j].Name)
                                    {
                                        tempIndexName = remoteConnection.ControllerConfig[j].ItemName;
                                        break;
                                    }
                                }
                                tempACB.m_AcTargetName.setValue(tempIndexName);
                                // One config set per target value i, and inside it one pair for
                                // each item whose value in set i is neither null nor empty.
                                for (int i = 0; i < autoConfigObjectList[repeat].Values.Length; i++)
                                {
                                    AcTargetSet.AcConfigSets tempACS = tempACB.createAcConfigSets(true);
                                    tempACS.m_AcTargetValue.setValue(autoConfigObjectList[repeat].Values[i]);
                                    for (int j = 0; j < autoConfigObjectList[repeat].Items.Count; j++)
                                    {
                                        if (autoConfigObjectList[repeat].Items[j].Values[i] != null &&
                                            autoConfigObjectList[repeat].Items[j].Values[i] != "")
                                        {
                                            AcConfigSet.AcSetPairs tempACSP = tempACS.createAcSetPairs(true);
                                            String tempValue = "";
                                            for (int z = 0; z < remoteConnection.ControllerConfig.Count; z++)
                                            {
                                                if (autoConfigObjectList[repeat].Items[j].Name == remoteConnection.ControllerConfig[z].Name)
                                                {
                                                    tempValue = remoteConnection.ControllerConfig[z].ItemName;
                                                    break;
                                                }
                                            }

                                            tempACSP.m_AcItemConfig.setValue(tempValue);
                                            tempACSP.m_AcItemValue.setValue(autoConfigObjectList[repeat].Items[j].Values[i]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (autoConfigObjectList[repeat].Items != null && autoConfigObjectList[repeat].Items.Count > 0)
                        {
                            if (autoConfigObjectList[repeat].Items[0].Values != null)
                            {
                                // Sensor targets are written under the dataSource VariableName
                                // found by label; the pairs inside still name controller settings
                                // by ItemName.
                                AutoConfigFile.AcSensorBased tempACB = createNewACF.createAcSensorBased(true);
                                String tempIndexName = "";
                                for (int j = 0; j < remoteConnection.dataSource.Count; j++)
                                {
                                    if (autoConfigObjectList[repeat].Name == remoteConnection.dataSource[j].Label)
                                    {
                                        tempIndexName = remoteConnection.dataSource[j].VariableName;
                                        break;
                                    }
                                }
                                tempACB.m_AcTargetName.setValue(tempIndexName);
                                for (int i = 0; i < autoConfigObjectList[repeat].Values.Length; i++)
                                {
                                    AcTargetSet.AcConfigSets tempACS = tempACB.createAcConfigSets(true);
                                    tempACS.m_AcTargetValue.setValue(autoConfigObjectList[repeat].Values[i]);
                                    for (int j = 0; j < autoConfigObjectList[repeat].Items.Count; j++)
                                    {
                                        if (autoConfigObjectList[repeat].Items[j].Values[i] != null &&
                                            autoConfigObjectList[repeat].Items[j].Values[i] != "")
                                        {
                                            AcConfigSet.AcSetPairs tempACSP = tempACS.createAcSetPairs(true);
                                            String tempValue = "";

                                            for (int z = 0; z < remoteConnection.ControllerConfig.Count; z++)
                                            {
                                                if (autoConfigObjectList[repeat].Items[j].Name == remoteConnection.ControllerConfig[z].Name)
                                                {
                                                    tempValue = remoteConnection.ControllerConfig[z].ItemName;
                                                    break;
                                                }
                                            }

                                            tempACSP.m_AcItemConfig.setValue(tempValue);
                                            tempACSP.m_AcItemValue.setValue(autoConfigObjectList[repeat].Items[j].Values[i]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The file holds every entry with rules, not only the one on screen.
                remoteConnection.SendAutoConfigSave(createNewACF);
            

        }

        /// <summary>
        /// Asks the remote for its rules; the reply arrives later through AutoConfigResponse.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            remoteConnection.SendAutoConfigReq();
        }

        /// <summary>
        /// Reads the editing grid back into the entry at currentIndex. Header cells from column 1
        /// become Values up to the first null header, whose column index becomes tempColumnBreak.
        /// Each item row between the header and the last row then yields its name and columns 1 to
        /// tempColumnBreak - 1, with null cells stored as "". Example: headers "10", "20", null in
        /// columns 1 to 3 give Values ["10","20"] and two values per item.
        /// </summary>
        private void commitCurrentGridInfo()
        {
            List<string> tempStore = new List<string>();
            int tempColumnBreak = 0;
            for (int i = 1; i < dataGridView.Columns.Count; i++)
            {
                if (dataGridView[i, 0].Value != null)
                    tempStore.Add(dataGridView[i, 0].Value.ToString());
                else
                {
                    tempColumnBreak = i;
                    break;
                }
            }
            autoConfigObjectList[currentIndex].Values = tempStore.ToArray();

            List<AutoConfigObjectItem> tempAOOIList = new List<AutoConfigObjectItem>();
            // The last row is left out, so it is never read as an item.
            for (int i = 1; i < dataGridView.Rows.Count - 1; i++)
            {
                String tempCategory = "";
                List<string> tempItems = new List<string>();
                for (int j = 0; j < tempColumnBreak; j++)
                {
                    if(dataGridView[j,i].Value!=null)
                    {
                        if (j == 0)
                            tempCategory = dataGridView[j, i].Value.ToString();
                        else
                            tempItems.Add(dataGridView[j, i].Value.ToString());
                    }
                    else
                    {
                        // A row with no item name stops at once and is not stored.
                        if (j == 0)
                            break;
                        tempItems.Add("");
                    }
                }
                if (dataGridView[0, i].Value == null)
                    continue;
                AutoConfigObjectItem tempAOOI = new AutoConfigObjectItem(tempCategory, tempItems.ToArray());
                tempAOOIList.Add(tempAOOI);
            }

            // Replaces the entry's items wholesale, so rows removed from the grid are gone from
            // the entry too.
            autoConfigObjectList[currentIndex].Items = tempAOOIList;
        }

        /// <summary>
        /// Wired to the Get button. While connected, it empties both grids and every entry's rules
        /// with the grid handlers silenced, then asks the remote for its rules. The reply rebuilds
        /// the grid through UpdateAutoConfig, which finds no columns and lays out the starting grid
        /// again. When not connected, nothing happens.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {

            if (rConnected)
            {
                overrideNoChange = true;
                dataGridView.Rows.Clear();
                dataGridView.Columns.Clear();
                dataGridView2.Rows.Clear();
                dataGridView2.Columns.Clear();
                for (int i = 0; i < autoConfigObjectList.Count; i++)
                {
                    List<AutoConfigObjectItem> tempAOOI = new List<AutoConfigObjectItem>();
                    string[] tempStr = new String[0];
                    autoConfigObjectList[i].Items = tempAOOI;
                    autoConfigObjectList[i].Values = tempStr;
                }
                overrideNoChange = false;
                // Emptying currentVar keeps the next redrawGrid from committing the cleared grid
                // into the previous entry.
                currentVar = "";
                // Invoke called on the UI thread runs the delegate at once, so the request goes
                // out before the counters below are reset; the reply comes back later through
                // AutoConfigResponse.
                this.Invoke(new MethodInvoker(() => { remoteConnection.SendAutoConfigReq(); }));
                activeGridRow = 2;
                activeGridColumn = 2;
            }
            else
            {
            }
        }

        /// <summary>
        /// Empties the current cell unless it is the header [0,0]; the change then goes through the
        /// usual CellValueChanged handling.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (dataGridView.CurrentCell.ColumnIndex == 0 && dataGridView.CurrentCell.RowIndex == 0)
            {
            }
            else
            {
                dataGridView.CurrentCell.Value = "";
            }
        }

        /// <summary>
        /// Removes the current row unless it is header row 0 or the last row, then moves
        /// activeGridRow back by one so RowsAdded keeps filling the right row.
        /// </summary>
        private void clearRowButton_Click(object sender, EventArgs e)
        {
            if (dataGridView.CurrentCell.RowIndex == 0)
            {
            }
            else
            {
                if (dataGridView.CurrentCell.RowIndex == dataGridView.Rows.Count - 1)
                    return;
                dataGridView.Rows.Remove(dataGridView.Rows[dataGridView.CurrentCell.RowIndex]);
                activeGridRow--;
            }
        }

        /// <summary>
        /// Removes the current column unless it is the name column 0 or the spare last column, then
        /// moves activeGridColumn back by one so ColumnAdded keeps filling the right column.
        /// </summary>
        private void clearColumnButton_Click(object sender, EventArgs e)
        {
            if (dataGridView.CurrentCell.ColumnIndex == 0)
            {
            }
            else
            {
                if (dataGridView.CurrentCell.ColumnIndex == dataGridView.Columns.Count - 1)
                    return;
                dataGridView.Columns.Remove(dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex]);
                activeGridColumn--;
            }
        }

        /// <summary>
        /// Wipes every entry's rules and both grids, then rebuilds the starting layout and a guide
        /// list that is now empty, since no entry has target values. The fill counters are reset
        /// after the rebuild; with only two columns and rows present, the handlers skipped that
        /// rebuild anyway.
        /// </summary>
        private void clearAllButton_Click(object sender, EventArgs e)
        {
            dataGridView.Rows.Clear();
            dataGridView.Columns.Clear();
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            for (int i = 0; i < autoConfigObjectList.Count; i++)
            {
                List<AutoConfigObjectItem> tempAOOI = new List<AutoConfigObjectItem>();
                string[] tempStr = new String[0];
                autoConfigObjectList[i].Items = tempAOOI;
                autoConfigObjectList[i].Values = tempStr;
            }
            generateInitalCol("");
            generateGuideCol();
            activeGridRow = 2;
            activeGridColumn = 2;
        }

        /// <summary>
        /// Wipes the rules of the entries whose name equals the header cell, then rebuilds both
        /// grids; the guide list then shows only the remaining entries with rules.
        /// </summary>
        private void clearItemButton_Click(object sender, EventArgs e)
        {
            string itemName = dataGridView[0, 0].Value.ToString();
            dataGridView.Rows.Clear();
            dataGridView.Columns.Clear();
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            for (int i = 0; i < autoConfigObjectList.Count; i++)
            {
                if (itemName == autoConfigObjectList[i].Name)
                {
                    List<AutoConfigObjectItem> tempAOOI = new List<AutoConfigObjectItem>();
                    string[] tempStr = new String[0];
                    autoConfigObjectList[i].Items = tempAOOI;
                    autoConfigObjectList[i].Values = tempStr;
                }
            }
            generateInitalCol("");
            generateGuideCol();
            activeGridRow = 2;
            activeGridColumn = 2;
        }

        /// <summary>
        /// Loads rules from a user-chosen file and replaces all current rules. The text is split at
        /// every '&gt;' into tag fragments, and each fragment at '"', so index 1 holds a tag's
        /// first quoted attribute and index 3 its second; this matches the layout the download
        /// button writes. Per target it gathers the target values and one value list per item, then
        /// stores them into the matching entry at the closing tag.
        /// </summary>
        private void importACbutton_Click(object sender, EventArgs e)
        {
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                dataGridView.Rows.Clear();
                dataGridView.Columns.Clear();
                dataGridView2.Rows.Clear();
                dataGridView2.Columns.Clear();
                for (int i = 0; i < autoConfigObjectList.Count; i++)
                {
                    List<AutoConfigObjectItem> tempAOOI = new List<AutoConfigObjectItem>();
                    string[] tempStr = new String[0];
                    autoConfigObjectList[i].Items = tempAOOI;
                    autoConfigObjectList[i].Values = tempStr;
                }
                generateInitalCol("");
                generateGuideCol();
                activeGridRow = 2;
                activeGridColumn = 2;
                currentVar = "";

                List<AutoConfigObject> cleared = new List<AutoConfigObject>();



                StreamReader sr = new StreamReader(openFileDialog1.FileName);
                String xmlStr = sr.ReadToEnd();
                sr.Close();

                // Counts the sets seen so far in the current target; it sizes the padding that
                // keeps every item list at one entry per set.
                int amtOfSets = 0;

                String[] splitDelimeters = xmlStr.Split('>');

                String currentLocation = "";
                String tempLocation2 = "";
                List<string> tempLocation1 = new List<string>();
                List<string> tempLocation1B = new List<string>();
                List<List<string>> tempItemLocation1 = new List<List<string>>();
                List<List<string>> tempItemLocationB = new List<List<string>>();
                List<AutoConfigObjectItem> tempItemLocation3 = new List<AutoConfigObjectItem>();


                List<String> tempName1 = new List<string>();
                tempName1.Add("");

                AutoConfigObjectItem tempName2 = new AutoConfigObjectItem("", tempName1.ToArray());

                foreach (String c in splitDelimeters)
                {
                    
                    String[] speechSplitDelimeters = c.Split('"');
                    // A target's opening tag resets the per-target lists. Its name is mapped to a
                    // setting's display name through ItemName, or to a data-source label through
                    // VariableName; an unknown name leaves currentLocation empty.
                    if (c.Contains("<ac.config.based") || c.Contains("<ac.sensor.based"))
                    {
                        currentLocation = "";
                        tempLocation1.Clear();
                        tempItemLocation3.Clear();
                        tempLocation1B.Clear();
                        tempItemLocation1.Clear();
                        String tempNameManager = "";
                        if (c.Contains("<ac.config.based"))
                        {

                            Boolean foundIt = true;
                            for (int b = 0; b < remoteConnection.ControllerConfig.Count; b++)
                            {
                                if (speechSplitDelimeters[1] == remoteConnection.ControllerConfig[b].ItemName)
                                {
                                    tempNameManager = remoteConnection.ControllerConfig[b].Name;
                                    foundIt = false;
                                    break;
                                }
                            }
                            if (foundIt)
                            {
                            }

                        }
                        else
                        {
                            Boolean foundIt = true;
                            for (int b = 0; b < remoteConnection.dataSource.Count; b++)
                            {
                                if (speechSplitDelimeters[1] == remoteConnection.dataSource[b].VariableName)
                                {
                                    tempNameManager = remoteConnection.dataSource[b].Label;
                                    foundIt = false;
                                    break;
                                }
                            }
                            if (foundIt)
                            {
                            }
                        }
                        currentLocation = tempNameManager;
                        amtOfSets = 0;
                    }
                    else if (c.Contains("<ac.config.sets"))
                    {
                        tempLocation1.Add(speechSplitDelimeters[1]);
                        amtOfSets++;
                    }
                    else if (c.Contains("<ac.set.pairs"))
                    {
                        // A pair item already seen in this target gets its value appended to its
                        // list. A new item first gets amtOfSets - 1 empty strings, so its value
                        // lands at the current set's position: an item first seen in the third set
                        // starts as ["","",v].
                        Boolean foundIt = false;
                        for (int i = 0; i < tempLocation1B.Count; i++)
                        {
                            if (speechSplitDelimeters[1] == tempLocation1B[i])
                            {
                                foundIt = true;
                                tempItemLocation1[i].Add(speechSplitDelimeters[3]);
                            }
                        }
                        if (!foundIt)
                        {
                            tempLocation1B.Add(speechSplitDelimeters[1]);
                            List<string> tempList = new List<string>();


                            for (int i = 1; i < amtOfSets; i++)
                            {
                                tempList.Add("");
                            }
                            tempList.Add(speechSplitDelimeters[3]);
                            tempItemLocation1.Add(tempList);
                        }
                    }
                    else if (c.Contains("</ac.config.sets"))
                    {
                        // At the end of each set, every list still one entry short gets a single
                        // "", so an item missing from a set keeps its place. Example: set 1 {x=1,
                        // y=2} and set 2 {y=3} leave x ["1",""] and y ["2","3"].
                        for (int i = 0; i < tempLocation1B.Count; i++)
                        {
                            int tempCount = tempItemLocation1[i].Count;
                            if (tempCount < amtOfSets)
                            {
                                tempItemLocation1[i].Add("");
                            }
                        }
                    }
                    else if (c.Contains("</ac.config.based"))
                    {
                        // The first entry named currentLocation takes the gathered rules and is
                        // marked config-based. Item names unknown to ControllerConfig are dropped,
                        // and if none remain, the entry's rules stay as they were reset at the
                        // start of this method.
                        for (int i = 0; i < autoConfigObjectList.Count; i++)
                        {
                            if (autoConfigObjectList[i].Name == currentLocation)
                            {

                                autoConfigObjectList[i].ConfVal = true;

                                List<AutoConfigObjectItem> aCOI = new List<AutoConfigObjectItem>();
                                for (int k = 0; k < tempLocation1B.Count; k++)
                                {
                                    String resultString = "";
                                    for (int p = 0; p < remoteConnection.ControllerConfig.Count; p++)
                                    {
                                        if (tempLocation1B[k] == remoteConnection.ControllerConfig[p].ItemName)
                                        {
                                            resultString = remoteConnection.ControllerConfig[p].Name;
                                            break;
                                        }
                                    }
                                    if (resultString == "")
                                    {

                                    }
                                    else
                                    {
                                        AutoConfigObjectItem aaa = new AutoConfigObjectItem(resultString, tempItemLocation1[k].ToArray());
                                        aCOI.Add(aaa);
                                    }
                                }
                                if (aCOI.Count > 0)
                                {
                                    autoConfigObjectList[i].Values = tempLocation1.ToArray();
                                    autoConfigObjectList[i].Items = aCOI;
                                }
                                
                                break;
                            }
                        }
                    }
                    else if (c.Contains("</ac.sensor.based"))
                    {
                        // Same as the config-based end tag, except that the entry is marked
                        // sensor-based.
                        for (int i = 0; i < autoConfigObjectList.Count; i++)
                        {
                            if (autoConfigObjectList[i].Name == currentLocation)
                            {

                                autoConfigObjectList[i].ConfVal = false;

                                List<AutoConfigObjectItem> aCOI = new List<AutoConfigObjectItem>();
                                for (int k = 0; k < tempLocation1B.Count; k++)
                                {
                                    String resultString = "";
                                    for (int p = 0; p < remoteConnection.ControllerConfig.Count; p++)
                                    {
                                        if (tempLocation1B[k] == remoteConnection.ControllerConfig[p].ItemName)
                                        {
                                            resultString = remoteConnection.ControllerConfig[p].Name;
                                            break;
                                        }
                                    }
                                    if (resultString == "")
                                    {

                                    }
                                    else
                                    {
                                        AutoConfigObjectItem aaa = new AutoConfigObjectItem(resultString, tempItemLocation1[k].ToArray());
                                        aCOI.Add(aaa);
                                    }
                                }
                                if (aCOI.Count > 0)
                                {
                                    autoConfigObjectList[i].Values = tempLocation1.ToArray();
                                    autoConfigObjectList[i].Items = aCOI;
                                }
                                
                                break;
                            }
                        }
                    }

                }
                // The guide list built at the start showed no rules, so it is rebuilt now that the
                // entries are filled.
                dataGridView2.Rows.Clear();
                dataGridView2.Columns.Clear();
                generateGuideCol();
            }
        }

        /// <summary>
        /// Writes every entry with target values to a user-chosen file in the tag layout the import
        /// button parses. Each entry becomes one target element, config-based or sensor-based
        /// according to ConfVal, with one sets element per target value and one pair per item that
        /// has a non-empty value in that set.
        /// </summary>
        private void downloadACbutton_Click(object sender, EventArgs e)
        {
            saveFileDialog1.RestoreDirectory = true;

            saveFileDialog1.FileName = "draledor.autoconfig.conf";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                String saveStr = "<auto.config.file >";
                String selectedFilePath = saveFileDialog1.FileName;
                Selriren.DRALEDOR.VisualControls.Properties.Settings.Default.Save();

                for (int i = 0; i < autoConfigObjectList.Count; i++)
                {
                    if (autoConfigObjectList[i].Values != null && autoConfigObjectList[i].Values.Length > 0)
                    {
                        // ConfVal picks both the element and the lookup list: setting entries are
                        // written by ItemName, data-source entries by VariableName, and an
                        // unmatched name is written as empty.
                        if (autoConfigObjectList[i].ConfVal)
                        {
                            saveStr += "<ac.config.based  ac.target.name=\"";

                            String tempStr = "";
                            for (int j = 0; j < remoteConnection.ControllerConfig.Count; j++)
                            {
                                if (autoConfigObjectList[i].Name == remoteConnection.ControllerConfig[j].Name)
                                {
                                    tempStr = remoteConnection.ControllerConfig[j].ItemName;
                                    break;
                                }
                            }
                            saveStr += tempStr;
                            saveStr += "\">";
                        }
                        else
                        {
                            saveStr += "<ac.sensor.based  ac.target.name=\"";

                            String tempStr = "";
                            for (int j = 0; j < remoteConnection.dataSource.Count; j++)
                            {
                                if (autoConfigObjectList[i].Name == remoteConnection.dataSource[j].Label)
                                {
                                    tempStr = remoteConnection.dataSource[j].VariableName;
                                    break;
                                }
                            }
                            saveStr += tempStr;

                            saveStr += "\">";
                        }

                        for (int j = 0; j < autoConfigObjectList[i].Values.Length; j++)
                        {
                            saveStr += "<ac.config.sets  ac.target.value=\"";
                            saveStr += autoConfigObjectList[i].Values[j];
                            saveStr += "\">";
                            for (int k = 0; k < autoConfigObjectList[i].Items.Count; k++)
                            {
                                // Empty or null values make no pair, just as in the save to the
                                // remote; on import, the padding restores their places.
                                if (autoConfigObjectList[i].Items[k].Values[j] != "" && autoConfigObjectList[i].Items[k].Values[j] != null)
                                {
                                    saveStr += "<ac.set.pairs ac.item.config=\"";
                                    String tempStr = "";
                                    for (int l = 0; l < remoteConnection.ControllerConfig.Count; l++)
                                    {
                                        if (autoConfigObjectList[i].Items[k].Name == remoteConnection.ControllerConfig[l].Name)
                                        {
                                            tempStr = remoteConnection.ControllerConfig[l].ItemName;
                                            break;
                                        }
                                    }
                                    saveStr += tempStr;


                                    saveStr += "\" ac.item.value=\"";
                                    saveStr += autoConfigObjectList[i].Items[k].Values[j];
                                    saveStr += "\"/>";
                                }
                            }
                            saveStr += "</ac.config.sets>";
                        }
                        if (autoConfigObjectList[i].ConfVal)
                        {
                            saveStr += "</ac.config.based>";
                        }
                        else
                        {
                            saveStr += "</ac.sensor.based>";
                        }
                    }
                }
                saveStr += "</auto.config.file>";
                // The using block closes the writer even if Write throws.
                using (StreamWriter outputFile = new StreamWriter(selectedFilePath))
                {
                    outputFile.Write(saveStr);
                }
                
            }
        }

        /// <summary>
        /// Returns the display names of settings whose Category text equals category, in
        /// ControllerConfig order; an unknown category gives an empty list.
        /// </summary>
        private List<string> getCategoryConfigItems(string category)
        {
            List<string> temp = new List<string>();
            for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
            {
                if (remoteConnection.ControllerConfig[i].Category.ToString() == category)
                {
                    temp.Add(remoteConnection.ControllerConfig[i].Name.ToString());
                }
            }
            return temp;
        }

        /// <summary>
        /// Asks the remote for rules when the form first loads, provided it is already connected.
        /// </summary>
        private void AutoConfig_Load(object sender, EventArgs e)
        {
            if (rConnected)
                remoteConnection.SendAutoConfigReq();
        }

        /// <summary>
        /// Disposes the designer components only when called through Dispose rather than from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a fixed top panel of buttons above a fixed split, with the guide grid
        /// on the left and the editing grid on the right. It also wires the grid, button and form
        /// events that the rest of the class relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoConfig));
            this.dataGridView = new DataGridView();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.saveButton = new Button();
            this.splitContainer1 = new SplitContainer();
            this.downloadACbutton = new Button();
            this.importACbutton = new Button();
            this.button1 = new Button();
            this.getACbutton = new Button();
            this.clearAllButton = new Button();
            this.clearRowButton = new Button();
            this.clearColumnButton = new Button();
            this.clearItemButton = new Button();
            this.splitContainer2 = new SplitContainer();
            this.dataGridView2 = new DataGridView();
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.BackgroundColor = Color.White;
            this.dataGridView.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Location = new Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.Size = new Size(695, 457);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView.ColumnAdded += new DataGridViewColumnEventHandler(this.dataGridView_ColumnAdded);
            this.dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridView_RowsAdded);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // saveButton
            // 
            this.saveButton.Location = new Point(3, 3);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(75, 23);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.downloadACbutton);
            this.splitContainer1.Panel1.Controls.Add(this.importACbutton);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.getACbutton);
            this.splitContainer1.Panel1.Controls.Add(this.clearAllButton);
            this.splitContainer1.Panel1.Controls.Add(this.clearRowButton);
            this.splitContainer1.Panel1.Controls.Add(this.clearColumnButton);
            this.splitContainer1.Panel1.Controls.Add(this.clearItemButton);
            this.splitContainer1.Panel1.Controls.Add(this.saveButton);
            this.splitContainer1.Panel1MinSize = 50;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(902, 516);
            this.splitContainer1.SplitterDistance = 55;
            this.splitContainer1.TabIndex = 1;
            // 
            // downloadACbutton
            // 
            this.downloadACbutton.Location = new Point(352, 29);
            this.downloadACbutton.Name = "downloadACbutton";
            this.downloadACbutton.Size = new Size(152, 23);
            this.downloadACbutton.TabIndex = 10;
            this.downloadACbutton.Text = "Download Automatic Config.";
            this.downloadACbutton.UseVisualStyleBackColor = true;
            this.downloadACbutton.Click += new EventHandler(this.downloadACbutton_Click);
            // 
            // importACbutton
            // 
            this.importACbutton.Location = new Point(352, 3);
            this.importACbutton.Name = "importACbutton";
            this.importACbutton.Size = new Size(152, 23);
            this.importACbutton.TabIndex = 9;
            this.importACbutton.Text = "Import Automatic Config.";
            this.importACbutton.UseVisualStyleBackColor = true;
            this.importACbutton.Click += new EventHandler(this.importACbutton_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(797, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(102, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Clear Cell";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click_1);
            // 
            // getACbutton
            // 
            this.getACbutton.Location = new Point(207, 3);
            this.getACbutton.Name = "getACbutton";
            this.getACbutton.Size = new Size(139, 23);
            this.getACbutton.TabIndex = 7;
            this.getACbutton.Text = "Get Automatic Config.";
            this.getACbutton.UseVisualStyleBackColor = true;
            this.getACbutton.Click += new EventHandler(this.button3_Click);
            // 
            // clearAllButton
            // 
            this.clearAllButton.Location = new Point(558, 3);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new Size(125, 23);
            this.clearAllButton.TabIndex = 6;
            this.clearAllButton.Text = "Clear ALL Settings";
            this.clearAllButton.UseVisualStyleBackColor = true;
            this.clearAllButton.Click += new EventHandler(this.clearAllButton_Click);
            // 
            // clearRowButton
            // 
            this.clearRowButton.Location = new Point(689, 32);
            this.clearRowButton.Name = "clearRowButton";
            this.clearRowButton.Size = new Size(102, 23);
            this.clearRowButton.TabIndex = 5;
            this.clearRowButton.Text = "Clear Row";
            this.clearRowButton.UseVisualStyleBackColor = true;
            this.clearRowButton.Click += new EventHandler(this.clearRowButton_Click);
            // 
            // clearColumnButton
            // 
            this.clearColumnButton.Location = new Point(689, 3);
            this.clearColumnButton.Name = "clearColumnButton";
            this.clearColumnButton.Size = new Size(102, 23);
            this.clearColumnButton.TabIndex = 4;
            this.clearColumnButton.Text = "Clear Column";
            this.clearColumnButton.UseVisualStyleBackColor = true;
            this.clearColumnButton.Click += new EventHandler(this.clearColumnButton_Click);
            // 
            // clearItemButton
            // 
            this.clearItemButton.Location = new Point(558, 32);
            this.clearItemButton.Name = "clearItemButton";
            this.clearItemButton.Size = new Size(125, 23);
            this.clearItemButton.TabIndex = 3;
            this.clearItemButton.Text = "Clear Item Settings";
            this.clearItemButton.UseVisualStyleBackColor = true;
            this.clearItemButton.Click += new EventHandler(this.clearItemButton_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.dataGridView2);
            this.splitContainer2.Panel2.Controls.Add(this.dataGridView);
            this.splitContainer2.Size = new Size(902, 457);
            this.splitContainer2.SplitterDistance = 203;
            this.splitContainer2.TabIndex = 0;
            // 
            // dataGridView2
            // 
            this.dataGridView2.BackgroundColor = Color.White;
            this.dataGridView2.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.Location = new Point(0, 0);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new Size(203, 457);
            this.dataGridView2.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // AutoConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(902, 516);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AutoConfig";
            this.Text = "Automatic Configuration";
            this.FormClosing += new FormClosingEventHandler(this.SatList_FormClosing);
            this.Load += new EventHandler(this.AutoConfig_Load);
            this.Resize += new EventHandler(this.AutoConfig_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Rules for one target. Name is the setting's display name or the data-source label, and
        /// Values holds one target value per set. ConfVal is true for setting targets
        /// (config-based) and false for data-source targets (sensor-based). Items holds one row per
        /// controller setting, with a value per set. Values and Items stay null until rules are
        /// first assigned.
        /// </summary>
        class AutoConfigObject
        {
            public AutoConfigObject(string name, string[] values, Boolean confVal, List<AutoConfigObjectItem> items)
            {
                Name = name;
                Values = values;
                ConfVal = confVal;
                Items = items;
            }

            public string Name { get; set; }
            public string[] Values { get; set; }
            public Boolean ConfVal { get; set; }
            public List<AutoConfigObjectItem> Items { get; set; }
        }

        /// <summary>
        /// One item row: Name is a controller setting's display name, and Values runs parallel to
        /// the owning entry's Values, with "" where that set has no pair for the setting.
        /// </summary>
        class AutoConfigObjectItem
        {
            public AutoConfigObjectItem(string name, string[] values)
            {
                Name = name;
                Values = values;
            }

            public string Name { get; set; }
            public string[] Values { get; set; }
        }

        /// <summary>
        /// Puts both splitters back at their fixed distances after every resize, the same values
        /// the layout code sets.
        /// </summary>
        private void AutoConfig_Resize(object sender, EventArgs e)
        {
            splitContainer1.SplitterDistance = 55;
            splitContainer2.SplitterDistance = 203;
        }
    }
}
