/*
 * Shows the controller's configuration on four tabs and keeps a current and a baseline copy of the
 * target, signal-source and feed config sets. SetRemoteConnection takes the connection and sends
 * general items straight to the core property grid. Items in the Target Specific, Signal Source
 * Specific and Feed Specific categories, and those in the SystemSet group, are kept out of that
 * grid. It then binds a few live variables, requests the config sets, satellite list and
 * auto-config, and subscribes to events. Replies arrive through configSetRespEvent,
 * sigConfigSetRespEvent and autoConfigRespEvent, which rebuild each file with returnConfigSetFile,
 * keep the first reply as the Old copy and every reply as the current one, and refresh the
 * selected tab on the UI thread. returnConfigCollection turns one set into property-grid items and
 * fills the target tab's combo boxes and source rows.
 */
using System;
using System.Collections.Generic;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;



namespace DRALEDORRemote
{
    public partial class Configuration : Form
    {
        
        #region MemberVar
        /// <summary>
        /// Tab names held as constants; currentTab below starts on tabCore.
        /// </summary>
        private const string tabCore = "Core";
        private const string tabTarget = "Target";
        private const string tabSignal = "Signal";
        private const string tabFeed = "Feed";
        private string currentTab = tabCore;
        private string configFilePath = "";
        private bool searchActive = false;
        public bool forceClose = false;
        private bool maintainFocus = false;
        /// <summary>
        /// Set to true on the UI thread by the target and signal reply handlers just before they
        /// call tabControl_Selecting directly with null arguments.
        /// </summary>
        private bool responseRequest = false;
        public int loginLevel = 0;

        //core tab
        private bool coreSaveNeeded = false;
        /// <summary>
        /// Assigned in SetRemoteConnection; every method in the remoteControl region reads its
        /// ControllerConfig list, so none of them may run before that call.
        /// </summary>
        private Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remoteConnection;
        private BackgroundWorker sleepWorker;
        /// <summary>
        /// Core-tab items: the connection's items outside the three per-tab categories and outside
        /// the SystemSet group, collected in SetRemoteConnection and shown in corePropertyGrid.
        /// </summary>
        private ConfigurationCollection coreControllerConfig;
        /// <summary>
        /// Created in the constructor with an empty CoreList, as is acqListChanges, so both lists
        /// exist from construction on.
        /// </summary>
        private CoreChangedList coreListChanges;
        private string disallowedConfigChange = "ControllerSerialNumber";
        /// <summary>
        /// Target config sets as last received, rebuilt against the Target Specific items by
        /// returnConfigSetFile; replaced on every configSetRespEvent.
        /// </summary>
        private ConfigSetFile tarConfigCurrent;
        /// <summary>
        /// Built from the first target reply after SetRemoteConnection, while updateOldTar is true;
        /// later replies leave it as it is.
        /// </summary>
        private ConfigSetFile tarConfigOld;
        /// <summary>
        /// Set true by SetRemoteConnection and cleared by the first configSetRespEvent, so only
        /// that reply fills tarConfigOld.
        /// </summary>
        private bool updateOldTar = false;
        private bool targetSaveNeeded = false;
        private bool targetSaveNeeded_ProfileAdd = false;
        /// <summary>
        /// Starts as an empty list in the constructor.
        /// </summary>
        private List<Selriren.DRALEDOR.DRALEDORRemProtCli.SatEntryList.Items> satEntryListItems;
        private List<string> sourceList;
        /// <summary>
        /// Profile and satellite indexes start at -1, a value no list position takes.
        /// </summary>
        private int previousProfileIndex = -1;
        private int newProfileIndex = -1;
        private int preNewSatelliteIndex = -1;
       
        //target tab
        private ControllerVariable currentConfigSet; 
        private CoreChangedList acqListChanges;

        /// <summary>
        /// Bound by name in SetRemoteConnection; its ValueChanged event writes the satellite name
        /// into currentSatelliteTB.
        /// </summary>
        private ControllerVariable satnameDetails;  

        //signal tab
        private ConfigSetFile sigConfigCurrent;
        /// <summary>
        /// Same pattern as the target copies: filled from the first signal reply while updateOldSig
        /// is true, while sigConfigCurrent is replaced on every reply.
        /// </summary>
        private ConfigSetFile sigConfigOld;
        private bool updateOldSig = false;
        private bool signalSaveNeeded = false;
        /// <summary>
        /// Bound to the controller variable CurrentSignalSource in SetRemoteConnection; null until
        /// then.
        /// </summary>
        private ControllerVariable currentSignalSource = null;

        //feed tab
        private bool updateOldFeed = false;
        private bool feedSaveNeeded = false;
        /// <summary>
        /// Feed copies follow the same rule: feedConfigOld from the first auto-config reply while
        /// updateOldFeed is true, feedConfigCurrent from every reply.
        /// </summary>
        private AutoConfigFile feedConfigCurrent;
        private AutoConfigFile feedConfigOld;
        /// <summary>
        /// Bound to the controller variable FeedType in SetRemoteConnection; null until then.
        /// </summary>
        private ControllerVariable feedType = null;
        private string clickedNode;
        private int clickedNodeIndex;
        /// <summary>
        /// Filled in SetRemoteConnection with one of two fixed lists, picked by use46mFeedChoices.
        /// </summary>
        private List<string> feedChoices;
        string autoconfigFilePath = "";
        /// <summary>
        /// Read only inside SetRemoteConnection, so it must be set before that call; changing it
        /// later does not rebuild feedChoices.
        /// </summary>
        public bool use46mFeedChoices = false;

        /// <summary>
        /// A new worker is created for each auto-config reply that arrives while the fourth tab is
        /// selected and the form is visible.
        /// </summary>
        private BackgroundWorker autoConfigWorker;

        //customize feed options for 46m mode
        private string customFeedToReplace = "X-LP";
        /// <summary>
        /// The 46m feed list puts this name in its second slot, where the standard list has X-LP,
        /// the value held in customFeedToReplace.
        /// </summary>
        private string customFeedName = "DBS";
        #endregion MemberVar

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox searchTextbox;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button undoButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage corePage;
        private System.Windows.Forms.Panel corePanel;
        private System.Windows.Forms.PropertyGrid corePropertyGrid;
        private System.Windows.Forms.TabPage targetPage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox SignalSourceFine1;
        private System.Windows.Forms.ComboBox SignalSourceCoarse1;
        private System.Windows.Forms.ComboBox SignalSourceScan1;
        private System.Windows.Forms.Label primaryLabel;
        private System.Windows.Forms.Panel targetSelectionPanel;
        private System.Windows.Forms.ComboBox satelliteSelection;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage signalPage;
        private System.Windows.Forms.PictureBox addSecondSrcButton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label secLabel4;
        private System.Windows.Forms.Label secLabel3;
        private System.Windows.Forms.Label secLabel2;
        private System.Windows.Forms.ComboBox SignalSourceFine2;
        private System.Windows.Forms.ComboBox SignalSourceCoarse2;
        private System.Windows.Forms.ComboBox SignalSourceScan2;
        private System.Windows.Forms.Label secLabel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PropertyGrid targetPropertyGrid;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PropertyGrid signalPropertyGrid;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TreeView sigTreeView;
        public System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Label terLabel4;
        private System.Windows.Forms.Label terLabel3;
        private System.Windows.Forms.Label terLabel2;
        private System.Windows.Forms.ComboBox SignalSourceFine3;
        private System.Windows.Forms.ComboBox SignalSourceCoarse3;
        private System.Windows.Forms.ComboBox SignalSourceScan3;
        private System.Windows.Forms.PictureBox addThirdSrcButton;
        private System.Windows.Forms.Label terLabel1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ComboBox profileSelection;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TabPage feedTab;
        private System.Windows.Forms.Panel feedPropertyGridPanel;
        private System.Windows.Forms.PropertyGrid feedPropertyGrid;
        private System.Windows.Forms.Panel feedTreeViewPanel;
        private System.Windows.Forms.TreeView feedTreeView;
        private System.Windows.Forms.Button genericDownloadButton;
        private System.Windows.Forms.Button genericUploadButton;
        private System.Windows.Forms.TextBox currentSatelliteTB;
        private System.Windows.Forms.Label label7;
        #endregion Controls

        #region initialize

        /// <summary>
        /// Builds the designer controls first, since the four property grids wired below are
        /// created there, then creates both change lists with an empty CoreList and routes wheel
        /// scrolling on every property grid to UseMouseWheel.
        /// </summary>
        public Configuration()
        {
            InitializeComponent();

            coreListChanges = new CoreChangedList();
            coreListChanges.CoreList = new List<string>();

            acqListChanges = new CoreChangedList();
            acqListChanges.CoreList = new List<string>();

            corePropertyGrid.MouseWheel += new System.Windows.Forms.MouseEventHandler(UseMouseWheel);
            targetPropertyGrid.MouseWheel += new System.Windows.Forms.MouseEventHandler(UseMouseWheel);
            signalPropertyGrid.MouseWheel += new System.Windows.Forms.MouseEventHandler(UseMouseWheel);
            feedPropertyGrid.MouseWheel += new System.Windows.Forms.MouseEventHandler(UseMouseWheel);

            satEntryListItems = new List<Selriren.DRALEDOR.DRALEDORRemProtCli.SatEntryList.Items>();
        }

        /// <summary>
        /// Must run before any reply reaches the public reply handlers, since they read
        /// remoteConnection, the Old and current files and the update flags set here. The order
        /// matters: the core collection is built and shown, the live variables are bound, empty
        /// files and the three update flags are prepared, feedChoices is set, and only then are the
        /// four requests sent.
        /// </summary>
        public void SetRemoteConnection(Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remote)
        {
            remoteConnection = remote;

            //create a new collection of config items for the core tab
            coreControllerConfig = new ConfigurationCollection();
        
            // Example: an item in category Target Specific, or any item whose ItemGroup is
            // SystemSet, is skipped; an item in any other category and another group goes into the
            // core collection.
            for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
            {
                if (remoteConnection.ControllerConfig[i].Category != "Signal Source Specific" && remoteConnection.ControllerConfig[i].Category != "Target Specific" && remoteConnection.ControllerConfig[i].Category != "Feed Specific" && remoteConnection.ControllerConfig[i].ItemGroup != "SystemSet")
                {
                    coreControllerConfig.Add(remoteConnection.ControllerConfig[i]);   
                }
            }

            corePropertyGrid.SelectedObject = coreControllerConfig;

            // All four variables are bound by name on the connection's data source before
            // BuildVariableRequests is called once.
            currentConfigSet = remoteConnection.dataSource.BindVariable("curconfigset");
            feedType = remoteConnection.dataSource.BindVariable("FeedType");
            currentSignalSource = remoteConnection.dataSource.BindVariable("CurrentSignalSource");

            satnameDetails = remoteConnection.dataSource.BindVariable("satnameDetails");
            satnameDetails.ValueChanged += new EventHandler(satnameDetails_ValueChanged);
            remoteConnection.BuildVariableRequests();

            //set the config set file objects
            sigConfigCurrent = new ConfigSetFile();
            sigConfigOld = new ConfigSetFile();

            tarConfigCurrent = new ConfigSetFile();
            tarConfigOld = new ConfigSetFile();

            feedConfigCurrent = new AutoConfigFile();
            feedConfigOld = new AutoConfigFile();

            // Each flag makes the first matching reply also fill its Old copy; the reply handler
            // clears the flag after that.
            updateOldSig = true;
            updateOldTar = true;
            updateOldFeed = true;

			//setup the feed choices; done before the requests below, as the feed reply builds its sets from them
			if (use46mFeedChoices)
				feedChoices = new List<string>() { "C-LP", customFeedName, "Ku-LP", "Ka-LP", "C-CP", "X-CP", "Ku-CP", "Ka-CP", "L", "S", "Q", "Ka (EXTENDED)" ,"C-CP (MOTORIZED)", "Ka-CP (MOTORIZED)","C-LP-2" };
			else
				feedChoices = new List<string>() { "C-LP", "X-LP", "Ku-LP", "Ka-LP", "C-CP", "X-CP", "Ku-CP", "Ka-CP", "L", "S", "Q", "Ka (EXTENDED)", "C-CP (MOTORIZED)", "Ka-CP (MOTORIZED)","C-LP-2" };

            // Subscribed before SendSatListReq is sent.
            remoteConnection.SatListRespEvent += new SatListRespEventHandler(remoteConnection_SatListRespEvent);

            //get the config sets
            remoteConnection.SendConfigSetReq();
            // The config-set, signal-config-set and auto-config replies are handled by
            // configSetRespEvent, sigConfigSetRespEvent and autoConfigRespEvent, which are public
            // and are not subscribed in this method.
            remoteConnection.SendSigConfigSetReq();
            remoteConnection.SendSatListReq();
            remoteConnection.SendAutoConfigReq();

            // These three handlers are subscribed only after all four requests have been sent.
            remoteConnection.ConnectStatusEvent += new ConnectStatusEventHandler(remoteConnection_ConnectStatusEvent);
            remoteConnection.LoginResponseEvent += new LoginResponseEventHandler(remoteConnection_LoginResponseEvent);
            remoteConnection.ConfigListRespEvent += new ConfigListRespEventHandler(remoteConnection_ConfigListRespEvent);
        }

        /// <summary>
        /// Copies the controller's satellite name text into currentSatelliteTB only while the form
        /// is visible; changes that arrive while it is hidden are not written to the box by this
        /// handler.
        /// </summary>
        void satnameDetails_ValueChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                currentSatelliteTB.Text = satnameDetails.Value.ToString();
            }
        }

        #endregion initialize

        #region remoteControl
        /// <summary>
        /// Rebuilds a received config-set file so each set holds exactly one pair per controller
        /// item of the chosen category, in controller order. Each pair starts with the controller's
        /// current value and is then overwritten by the received value for the same item name. The
        /// input file is only read; the result is a new file with new sets and pairs.
        /// </summary>
        private Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSetFile returnConfigSetFile (Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSetFile setFile,int configType)
        {
            Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSetFile validConfigSetFile = new Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSetFile();
            string catType = "Signal Source Specific";
            // configType 0 selects Target Specific; any other value falls back to Signal Source
            // Specific.
            if (configType == 0) { catType = "Target Specific"; } 
            
            // One output set per input set, in the same order and under the same name.
            for (int j = 0; j < setFile.m_CsSets.Count(); j++)
            {
            //for each config set in the response, make a new temp set
                Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSetFile.CsSets tempSet = new Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSetFile.CsSets();
                tempSet.m_CsName.setValue(setFile.m_CsSets[j].m_CsName.getValue());
                //for each config pair in the response, create a config pair for the temp set
                for (int cs = 0; cs < remoteConnection.ControllerConfig.Count; cs++)
                {
                    // Every new set first gets one pair per item in the category, carrying the
                    // controller's current value as the default.
                    if (remoteConnection.ControllerConfig[cs].Category == catType)
                    {
                        // createCsPairs(true) already adds the pair to tempSet.
                        Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSet.CsPairs tempPair = tempSet.createCsPairs(true);
                        tempPair.m_CsItemConfig.setValue(remoteConnection.ControllerConfig[cs].ItemName);
                        tempPair.m_CsItemValue.setValue(remoteConnection.ControllerConfig[cs].Value.ToString());
                    }
                }
    
                //add the temp set to the config file
                validConfigSetFile.AddChild(tempSet);
                validConfigSetFile.m_CsSets.Add(tempSet);

                //for pairs found in the response, if they match existing pairs, add the config value to the temp
                //first val = config item, second val=config value
                for (int k = 0; k < setFile.m_CsSets[j].m_CsPairs.Count; k++)
                {
                    // Reads the new set back as validConfigSetFile.m_CsSets[j], relying on the
                    // output holding its sets at the same positions as the input file.
                    for (int u = 0; u < validConfigSetFile.m_CsSets[j].m_CsPairs.Count; u++)
                    {
                        // Example: received pairs (A, 5) and (Z, 9) against template items A and
                        // B: A takes 5, B keeps the controller value, and Z is dropped because no
                        // template pair has that name.
                        if (setFile.m_CsSets[j].m_CsPairs[k].m_CsItemConfig.getValue() == validConfigSetFile.m_CsSets[j].m_CsPairs[u].m_CsItemConfig.getValue())
                        {
                            validConfigSetFile.m_CsSets[j].m_CsPairs[u].m_CsItemValue.setValue(setFile.m_CsSets[j].m_CsPairs[k].m_CsItemValue.getValue());
                            // Only the first template pair with a matching name is updated.
                            break;
                        }
                    }
                }
            }
            return validConfigSetFile;
        }

        /// <summary>
        /// Builds the property-grid items for set number index of setFile, taking every controller
        /// item of the chosen category. Along the way it fills the nine target signal-source combo
        /// boxes and shows or hides the second and third source rows. Item values come from the
        /// controller first and are then replaced by the set's own pairs.
        /// </summary>
        private ConfigurationCollection returnConfigCollection(Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSetFile setFile, int index, int configType)
        {
            ConfigurationCollection configCollection = new ConfigurationCollection();
            string catType = "Signal Source Specific";
            // normalMode starts true and normalMode3 false; each changes only when its Scan Signal
            // Source item is met under Target Specific. So a Signal Source Specific call keeps
            // both starting values and always takes the single-source layout below.
            bool normalMode = true;
            bool normalMode3 = false;
            if (configType == 0) 
            { 
                catType = "Target Specific"; 
            }

            //loop through all configuration items
            for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
            {
                if (remoteConnection.ControllerConfig[i].Category == catType)
                {
                    // Under Target Specific these nine names go to their combo boxes through
                    // populateTargetComboBox and are left out of the returned collection; under
                    // the other category every name test fails and all items reach the collection.
                    if (remoteConnection.ControllerConfig[i].Name == "Scan Signal Source 1" && catType == "Target Specific")
                    {
                        populateTargetComboBox(SignalSourceScan1, remoteConnection.ControllerConfig[i]);
                    }
                    else if (remoteConnection.ControllerConfig[i].Name == "Coarse Peak Signal Source 1" && catType == "Target Specific")
                    {
                        populateTargetComboBox(SignalSourceCoarse1, remoteConnection.ControllerConfig[i]);
                    }
                    else if (remoteConnection.ControllerConfig[i].Name == "Fine Peak Signal Source 1" && catType == "Target Specific")
                    {
                        populateTargetComboBox(SignalSourceFine1, remoteConnection.ControllerConfig[i]);
                    }
                    else if (remoteConnection.ControllerConfig[i].Name == "Scan Signal Source 2" && catType == "Target Specific")
                    {
                        populateTargetComboBox(SignalSourceScan2, remoteConnection.ControllerConfig[i]);
                        // The second row counts as in use only when the value is not None and its
                        // combo box ended up with a selection.
                        if (remoteConnection.ControllerConfig[i].Value.ToString() == "None" || SignalSourceScan2.SelectedIndex == -1)
                            normalMode = true;
                        else
                            normalMode = false;
                    }
                    else if (remoteConnection.ControllerConfig[i].Name == "Coarse Peak Signal Source 2" && catType == "Target Specific")
                    {
                        populateTargetComboBox(SignalSourceCoarse2, remoteConnection.ControllerConfig[i]);
                    }
                    else if (remoteConnection.ControllerConfig[i].Name == "Fine Peak Signal Source 2" && catType == "Target Specific")
                    {
                        populateTargetComboBox(SignalSourceFine2, remoteConnection.ControllerConfig[i]);
                    }
                    else if (remoteConnection.ControllerConfig[i].Name == "Scan Signal Source 3" && catType == "Target Specific")
                    {
                        populateTargetComboBox(SignalSourceScan3, remoteConnection.ControllerConfig[i]);
                        // Same test for the third row; if no Scan Signal Source 3 item is met,
                        // normalMode3 stays false and the third row opens whenever the second
                        // does.
                        if (remoteConnection.ControllerConfig[i].Value.ToString() == "None" || SignalSourceScan3.SelectedIndex == -1)
                            normalMode3 = true;
                        else
                            normalMode3 = false;

                    }
                    else if (remoteConnection.ControllerConfig[i].Name == "Coarse Peak Signal Source 3" && catType == "Target Specific")
                    {
                        populateTargetComboBox(SignalSourceCoarse3, remoteConnection.ControllerConfig[i]);
                    }
                    else if (remoteConnection.ControllerConfig[i].Name == "Fine Peak Signal Source 3" && catType == "Target Specific")
                    {
                        populateTargetComboBox(SignalSourceFine3, remoteConnection.ControllerConfig[i]);
                    }
                    else
                    {
                        // Every other item becomes a new property copied field by field, with
                        // repeated choices removed by Distinct.
                        ConfigurationItemProperty newProperty = new ConfigurationItemProperty( remoteConnection.ControllerConfig[i].ItemName, 
                            remoteConnection.ControllerConfig[i].Name,
                            remoteConnection.ControllerConfig[i].Category,
                            remoteConnection.ControllerConfig[i].Description,
                            remoteConnection.ControllerConfig[i].Value,
                            remoteConnection.ControllerConfig[i].Type,
                            remoteConnection.ControllerConfig[i].VisualReadOnly,
                            remoteConnection.ControllerConfig[i].Visible,
                            remoteConnection.ControllerConfig[i].maxVal,
                            remoteConnection.ControllerConfig[i].minVal,
                            remoteConnection.ControllerConfig[i].Choices.Distinct().ToList(),
                            remoteConnection.ControllerConfig[i].ItemGroup,
                            remoteConnection.ControllerConfig[i].ReadOnlyAtController
                             );
                        configCollection.Add(newProperty);
                    }
                }
            }
            // If the second source is in use, its row is opened through the same handler as its
            // add button, and the third row as well unless normalMode3 is set. Otherwise the
            // primary label reads Acquisition Source, the second and third rows are hidden and
            // only the second-row add button stays visible.
            if (!normalMode)
            {
                addSecondSrcButton_Click(null, null);
                if (!normalMode3)
                    addThirdSrcButton_Click(null, null); // move forward only if multiple sources exist
            }
            else
            {
                addSecondSrcButton.Visible = true;
                primaryLabel.Text = "Acquisition Source";

                secLabel1.Visible = false;
                secLabel2.Visible = false;
                secLabel3.Visible = false;
                secLabel4.Visible = false;
                SignalSourceScan2.Visible = false;
                SignalSourceCoarse2.Visible = false;
                SignalSourceFine2.Visible = false;

                addThirdSrcButton.Visible = false;

                addThirdSrcButton.Visible = false;


                terLabel1.Visible = false;
                terLabel2.Visible = false;
                terLabel3.Visible = false;
                terLabel4.Visible = false;
                SignalSourceScan3.Visible = false;
                SignalSourceCoarse3.Visible = false;
                SignalSourceFine3.Visible = false;
            }

            //add the set values from the config set file
            for (int j = 0; j < setFile.m_CsSets[index].m_CsPairs.Count; j++)
            {
                // setFile.m_CsSets[index] must exist. Each pair sets the value of the first
                // collection item with the same ItemName; pairs for combo-box items or unknown
                // names find no match and are ignored.
                for (int k = 0; k < configCollection.Count; k++)
                {
                    if (setFile.m_CsSets[index].m_CsPairs[j].m_CsItemConfig.toString() == configCollection[k].ItemName.ToString())
                    {
                        configCollection[k].Value = setFile.m_CsSets[index].m_CsPairs[j].m_CsItemValue.getValue();
                        break;
                    }
                }
            }

            return configCollection;
        }

        /// <summary>
        /// Same as the other overload, except that only items whose display name contains one of
        /// the keywords are taken.
        /// </summary>
        private ConfigurationCollection returnConfigCollection(Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSetFile setFile, int index, int configType,string keyword)
        {
            List<string> keywordList = new List<string>();
            List<int> indexToExclude = new List<int>();
            // Example: "Offset; Peak" gives the keywords Offset and Peak, each trimmed; a keyword
            // with no semicolon is used as given, without trimming.
            if (keyword.Contains(';')) {
                string[] items = keyword.Split(';');
                for (int i = 0; i < items.Length; i++) {
                    keywordList.Add(items[i].Trim());
                }
            } else {
                keywordList.Add(keyword);
            }
            ConfigurationCollection configCollection = new ConfigurationCollection();
            string catType = "Signal Source Specific";
            bool normalMode = true;
            bool normalMode3 = false;
            if (configType == 0) { catType = "Target Specific"; }

            //loop through all configuration items
            for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
            {
                if (remoteConnection.ControllerConfig[i].Category == catType)
                {
                    string itemName = remoteConnection.ControllerConfig[i].Name.ToString();
                    foreach (string word in keywordList) {
                        // Case-insensitive substring test; an empty keyword, such as the tail of
                        // "Peak;", matches every name because IndexOf returns 0 for an empty
                        // string.
                        if (itemName.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0) //for Acquisition (include only)
                        {
                            // indexToExclude records the items already taken, so an item matching
                            // two keywords is handled once. Example: with keywords Signal and
                            // Source, Scan Signal Source 2 matches Signal first and is recorded,
                            // and the Source match is then skipped.
                            bool skipConfigItem = false;
                            foreach (int x in indexToExclude) {
                                if(i == x) {
                                    skipConfigItem = true;
                                    break;
                                }
                            }
                            if (!skipConfigItem) {
                                if (remoteConnection.ControllerConfig[i].Name == "Scan Signal Source 1" && catType == "Target Specific") {
                                    populateTargetComboBox(SignalSourceScan1, remoteConnection.ControllerConfig[i]);
                                } else if (remoteConnection.ControllerConfig[i].Name == "Coarse Peak Signal Source 1" && catType == "Target Specific") {
                                    populateTargetComboBox(SignalSourceCoarse1, remoteConnection.ControllerConfig[i]);
                                } else if (remoteConnection.ControllerConfig[i].Name == "Fine Peak Signal Source 1" && catType == "Target Specific") {
                                    populateTargetComboBox(SignalSourceFine1, remoteConnection.ControllerConfig[i]);
                                } else if (remoteConnection.ControllerConfig[i].Name == "Scan Signal Source 2" && catType == "Target Specific") {
                                    populateTargetComboBox(SignalSourceScan2, remoteConnection.ControllerConfig[i]);
                                    // In this overload only the value None is tested; the combo
                                    // box selection is not checked as it is in the overload
                                    // without a keyword.
                                    if (remoteConnection.ControllerConfig[i].Value.ToString() == "None")
                                        normalMode = true;
                                    else
                                        normalMode = false;
                                } else if (remoteConnection.ControllerConfig[i].Name == "Coarse Peak Signal Source 2" && catType == "Target Specific") {
                                    populateTargetComboBox(SignalSourceCoarse2, remoteConnection.ControllerConfig[i]);
                                } else if (remoteConnection.ControllerConfig[i].Name == "Fine Peak Signal Source 2" && catType == "Target Specific") {
                                    populateTargetComboBox(SignalSourceFine2, remoteConnection.ControllerConfig[i]);
                                } else if (remoteConnection.ControllerConfig[i].Name == "Scan Signal Source 3" && catType == "Target Specific") {
                                    populateTargetComboBox(SignalSourceScan3, remoteConnection.ControllerConfig[i]);
                                    if (remoteConnection.ControllerConfig[i].Value.ToString() == "None")
                                        normalMode3 = true;
                                    else
                                        normalMode3 = false;
                                } else if (remoteConnection.ControllerConfig[i].Name == "Coarse Peak Signal Source 3" && catType == "Target Specific") {
                                    populateTargetComboBox(SignalSourceCoarse3, remoteConnection.ControllerConfig[i]);
                                } else if (remoteConnection.ControllerConfig[i].Name == "Fine Peak Signal Source 3" && catType == "Target Specific") {
                                    populateTargetComboBox(SignalSourceFine3, remoteConnection.ControllerConfig[i]);
                                } else {
                                    ConfigurationItemProperty newProperty = new ConfigurationItemProperty(remoteConnection.ControllerConfig[i].ItemName,
                                        remoteConnection.ControllerConfig[i].Name,
                                        remoteConnection.ControllerConfig[i].Category,
                                        remoteConnection.ControllerConfig[i].Description,
                                        remoteConnection.ControllerConfig[i].Value,
                                        remoteConnection.ControllerConfig[i].Type,
                                        remoteConnection.ControllerConfig[i].VisualReadOnly,
                                        remoteConnection.ControllerConfig[i].Visible,
                                        remoteConnection.ControllerConfig[i].maxVal,
                                        remoteConnection.ControllerConfig[i].minVal,
                                        remoteConnection.ControllerConfig[i].Choices.Distinct().ToList(),
                                        remoteConnection.ControllerConfig[i].ItemGroup,
                                        remoteConnection.ControllerConfig[i].ReadOnlyAtController
                                         );
                                    configCollection.Add(newProperty);
                                }
                                indexToExclude.Add(i);
                            }                      
                        }
                    }
                }
            }
            // The layout rule is decided from the items that passed the keyword filter; a Scan
            // Signal Source item that was filtered out leaves its flag at its starting value.
            if (!normalMode)
            {
                addSecondSrcButton_Click(null, null);
                if (!normalMode3)
                    addThirdSrcButton_Click(null, null); // move forward only if multiple sources exist
            }
            else
            {
                addSecondSrcButton.Visible = true;
                primaryLabel.Text = "Acquisition Source";
                secLabel1.Visible = false;
                secLabel2.Visible = false;
                secLabel3.Visible = false;
                secLabel4.Visible = false;
                SignalSourceScan2.Visible = false;
                SignalSourceCoarse2.Visible = false;
                SignalSourceFine2.Visible = false;
                addThirdSrcButton.Visible = false;
                addThirdSrcButton.Visible = false;

                terLabel1.Visible = false;
                terLabel2.Visible = false;
                terLabel3.Visible = false;
                terLabel4.Visible = false;
                SignalSourceScan3.Visible = false;
                SignalSourceCoarse3.Visible = false;
                SignalSourceFine3.Visible = false;
            }

            //add the set values from the config set file
            for (int j = 0; j < setFile.m_CsSets[index].m_CsPairs.Count; j++)
            {
                for (int k = 0; k < configCollection.Count; k++)
                {
                    if (setFile.m_CsSets[index].m_CsPairs[j].m_CsItemConfig.toString() == configCollection[k].ItemName.ToString())
                    {
                        configCollection[k].Value = setFile.m_CsSets[index].m_CsPairs[j].m_CsItemValue.getValue();
                        break;
                    }
                }
            }

            return configCollection;
        }

        /// <summary>
        /// Stores a feed reply: while updateOldFeed is set the reply also becomes feedConfigOld,
        /// and every reply becomes feedConfigCurrent, each built by its own returnAutoConfigSetFile
        /// call. Only when the fourth tab is selected and the form is visible is
        /// autoConfigWorker_DoWork started on a new BackgroundWorker; this method does not wait for
        /// it.
        /// </summary>
        public void autoConfigRespEvent(AutoConfigRespEventArgs e)
        {
            if (updateOldFeed)
            {
                feedConfigOld = returnAutoConfigSetFile(e.AutoConfigResp.m_AutoConfigFile, "");
                updateOldFeed = false;
            }

            feedConfigCurrent = returnAutoConfigSetFile(e.AutoConfigResp.m_AutoConfigFile, "");

            if (tabControl.SelectedIndex == 3 && this.Visible)
            {
                autoConfigWorker = new BackgroundWorker();
                autoConfigWorker.DoWork += new DoWorkEventHandler(autoConfigWorker_DoWork);
                autoConfigWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Stores a target reply: tarConfigOld on the first reply only, and tarConfigCurrent every
        /// time, as separate copies built from the same file with configType 0.
        /// </summary>
        public void configSetRespEvent(Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSetRespEventArgs e)
        {
            if (updateOldTar)
            {
                tarConfigOld = returnConfigSetFile(e.ConfigSetResp.m_ConfigSetFile,0);
                updateOldTar = false;
            }

            tarConfigCurrent = returnConfigSetFile(e.ConfigSetResp.m_ConfigSetFile,0);

            //if target page is selected, update the target page 
           
            Invoke(new MethodInvoker(() =>
            {
                if (tabControl.SelectedIndex == 1 )
                {
                    responseRequest = true;
                    tabControl_Selecting(null, null);
                }
            }));
        }

        /// <summary>
        /// Runs on the thread that raised the reply event, so config-set work happens there;
        /// the tree rebuild and the tab refresh are marshalled to the UI thread.
        /// </summary>
        public void sigConfigSetRespEvent(Selriren.DRALEDOR.DRALEDORRemProtCli.SigConfigSetRespEventArgs e)
        {
            //to get the choices for scan signal sources populated for target profiles. 
            Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSetFile newFile = new Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSetFile();

            // A reply without a file leaves newFile empty, so the tree and both copies are then
            // built only from the scan-source choices added below.
            if (e.SigConfigSetResp.m_ConfigSetFile != null)
            {
                newFile = returnConfigSetFile(e.SigConfigSetResp.m_ConfigSetFile, 1);
            }
            // For every choice of the SignalSourceScan1 item that no set is named after, a new set
            // named after that choice is created on newFile. Example: choices A, B and C with sets
            // A and B received: only C gets a new set.
            for (int i = 0; i < remoteConnection.ControllerConfig.Count; i++)
            {
                if (remoteConnection.ControllerConfig[i].ItemName == "SignalSourceScan1" )
                {
                    for (int x = 0; x < remoteConnection.ControllerConfig[i].Choices.Length; x++)
                    {
                        // The flag stays true only when no set name equals this choice, compared
                        // with Equals.
                        bool existing = true;
                        for (int y = 0; y < newFile.m_CsSets.Count; y++)
                        {
                            if (remoteConnection.ControllerConfig[i].Choices[x].Equals(newFile.m_CsSets[y].m_CsName.getValue()))
                            {
                                existing = false;
                            }
                        }
                        if (existing)
                        {
                            Selriren.DRALEDOR.DRALEDORRemProtCli.ConfigSet newSignalSource = newFile.createCsSets(true);
                            newSignalSource.m_CsName.setValue(remoteConnection.ControllerConfig[i].Choices[x]);
                        }

                    }
                    // Only the first item named SignalSourceScan1 is used.
                    break;
                }
            }




            Invoke(new MethodInvoker(() =>
            {
                // On the UI thread the nodes are rebuilt, in set order, only when their count
                // differs from the number of sets; a list of the same size keeps its existing node
                // text.
                if (sigTreeView.Nodes.Count != newFile.m_CsSets.Count)
                {
                    sigTreeView.Nodes.Clear();
                    for (int i = 0; i < newFile.m_CsSets.Count; i++)
                    {
                        sigTreeView.Nodes.Add(newFile.m_CsSets[i].m_CsName.getValue());
                    }
                }
            }));

            // Both copies are rebuilt from newFile by separate returnConfigSetFile calls with
            // configType 1, so neither shares set objects with newFile or with each other.
            if (updateOldSig)
            {
                sigConfigOld = returnConfigSetFile(newFile, 1);
                updateOldSig = false;
            }

            sigConfigCurrent = returnConfigSetFile(newFile,1);

            
            Invoke(new MethodInvoker(() =>
            {
                // The signal tab, index 2, is refreshed through the same direct
                // tabControl_Selecting call as in the target reply, with responseRequest set
                // first.
                if (tabControl.SelectedIndex == 2)
                {
                    responseRequest = true;
                    tabControl_Selecting(null, null);
                }
            }));
         
        }
        #endregion remoteControl
    }
}
