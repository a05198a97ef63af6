/*
 * Shows live DVB-S2 receiver status from a remote controller, and lets a user start a frequency
 * scan and apply one scan result to the active configuration set. Assigning
 * DRALEDORRemoteConnection binds named controller variables, subscribes to their change events and
 * asks for the configuration sets. DVBForm_Shown then fills the text boxes, and formActive lets
 * later changes through until the form closes. When DVBFreqListReady reads "1", twelve
 * '@'-separated slot strings are split into the result grid. An Assign Freq click writes that
 * row's frequency into the cached ConfigSetFile, which configSetRespEvent rebuilds from controller
 * values, and sends the file back to be saved and reselected; Capture writes the grid rows to a
 * text file.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Selriren.DRALEDOR.DRALEDORRemProtCli;

namespace DRALEDORRemote
{
    public partial class DVBForm : Form
    {
        /// <summary>
        /// Each ControllerVariable below is null until DRALEDORRemoteConnection is set, and
        /// DVBForm_Shown dereferences them. The connection must therefore be assigned before the
        /// form is shown.
        /// </summary>
        private Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remoteConnection;
        /// <summary>
        /// Cached configuration sets. A fresh empty instance is created when the connection is
        /// assigned, configSetRespEvent replaces it whole, and assignFreq edits it in place before
        /// sending all of it back to the controller.
        /// </summary>
        private ConfigSetFile CSF;
        /// <summary>
        /// Controller access level from the latest login response, reset to 0 when the connection
        /// status is anything but "Connected". A value of 4 or more shows the scan button and
        /// allows frequency assignment from the grid. DVBForm_Shown also reads it, so a level
        /// received before the form opens still takes effect.
        /// </summary>
        public int loginLevel;

        /// <summary>
        /// True only between Shown and FormClosing. DVB_Variable_ValueChanged ignores every change
        /// outside that window, so the text boxes are not written before the form has been filled
        /// or after it starts to close.
        /// </summary>
        private bool formActive = false;

        /// <summary>
        /// Status variables, one for each read-only text box. DVB_Variable_ValueChanged finds the
        /// box for a variable by comparing its VariableName with the same strings used when
        /// binding.
        /// </summary>
        ControllerVariable DVBAcqState=null, DVBSigLvl=null, DVBLock=null, DVBSearchFreq=null, DVBAcqFreq=null;
        ControllerVariable DVBBW=null, DVBRxCnt=null, DVBTxCnt=null, DVBIEState=null, DVBStreamID=null;
        ControllerVariable DVBNetworkID=null, DVBSatFreq=null, DVBOrbitPos=null, DVBWEFlag=null;
        ControllerVariable DVBPol = null, DVBModSys=null, DVBModType=null, DVBSymRate=null, DVBSigInv=null;
        /// <summary>
        /// Unlike the status variables, DVBFreqListReady has a handler of its own: when it reads
        /// "1", the slot variables below are parsed into the grid.
        /// </summary>
        ControllerVariable DVBSNR = null, DVBCodeRate=null, DVBBitRate=null, DVBFreqListReady=null;
        /// <summary>
        /// Scan result slots. Slot N fills grid row N-1 from a string of six '@'-separated fields
        /// given in grid column order. They have no change handler and are read only when the ready
        /// flag triggers a rebuild.
        /// </summary>
        ControllerVariable DVBSlot1=null, DVBSlot2 = null, DVBSlot3 = null, DVBSlot4 = null, DVBSlot5 = null;
        ControllerVariable DVBSlot6 = null, DVBSlot7 = null, DVBSlot8 = null, DVBSlot9 = null, DVBSlot10 = null;
        ControllerVariable DVBSlot11 = null, DVBSlot12 = null;
        /// <summary>
        /// Name of the controller's current configuration set. assignFreq edits the set with this
        /// name in CSF and selects it again after saving.
        /// </summary>
        ControllerVariable currentConfigSet = null;

        public DVBForm()
        {
            InitializeComponent();

            // Selection colours are set to the normal cell colours, so a clicked row or button
            // cell shows no highlight.
            dvbDataGrid.DefaultCellStyle.SelectionBackColor = dvbDataGrid.DefaultCellStyle.BackColor;
            dvbDataGrid.DefaultCellStyle.SelectionForeColor = dvbDataGrid.DefaultCellStyle.ForeColor;
        }

        public Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote DRALEDORRemoteConnection
        {
            set
            {
                remoteConnection = value;
                // Each string must be a controller variable name. The same strings are the case
                // labels in DVB_Variable_ValueChanged, so renaming a variable means changing both
                // places or its text box stops updating.
                DVBAcqState = remoteConnection.dataSource.BindVariable("DVBAcqState");
                DVBSigLvl = remoteConnection.dataSource.BindVariable("DVBSigLvl");
                DVBLock = remoteConnection.dataSource.BindVariable("DVBLock");
                DVBSearchFreq = remoteConnection.dataSource.BindVariable("DVBSearchFreq");
                DVBAcqFreq = remoteConnection.dataSource.BindVariable("DVBAcqFreq");
                DVBBW = remoteConnection.dataSource.BindVariable("DVBBW");
                DVBRxCnt = remoteConnection.dataSource.BindVariable("DVBRxCnt");
                DVBTxCnt = remoteConnection.dataSource.BindVariable("DVBTxCnt");
                DVBIEState = remoteConnection.dataSource.BindVariable("DVBIEState");
                DVBStreamID = remoteConnection.dataSource.BindVariable("DVBStreamID");
                DVBNetworkID = remoteConnection.dataSource.BindVariable("DVBNetworkID");
                DVBSatFreq = remoteConnection.dataSource.BindVariable("DVBSatFreq");
                DVBOrbitPos = remoteConnection.dataSource.BindVariable("DVBOrbitPos");
                DVBWEFlag = remoteConnection.dataSource.BindVariable("DVBWEFlag");
                DVBPol = remoteConnection.dataSource.BindVariable("DVBPol");
                DVBModSys = remoteConnection.dataSource.BindVariable("DVBModSys");
                DVBModType = remoteConnection.dataSource.BindVariable("DVBModType");
                DVBSymRate = remoteConnection.dataSource.BindVariable("DVBSymRate");
                DVBSigInv = remoteConnection.dataSource.BindVariable("DVBSigInv");
                DVBSNR = remoteConnection.dataSource.BindVariable("DVBSNR");
                DVBCodeRate = remoteConnection.dataSource.BindVariable("DVBCodeRate");
                DVBBitRate = remoteConnection.dataSource.BindVariable("DVBBitRate");
                DVBFreqListReady = remoteConnection.dataSource.BindVariable("DVBFreqListReady");
                DVBSlot1 = remoteConnection.dataSource.BindVariable("DVBSlot1");
                DVBSlot2 = remoteConnection.dataSource.BindVariable("DVBSlot2");
                DVBSlot3 = remoteConnection.dataSource.BindVariable("DVBSlot3");
                DVBSlot4 = remoteConnection.dataSource.BindVariable("DVBSlot4");
                DVBSlot5 = remoteConnection.dataSource.BindVariable("DVBSlot5");
                DVBSlot6 = remoteConnection.dataSource.BindVariable("DVBSlot6");
                DVBSlot7 = remoteConnection.dataSource.BindVariable("DVBSlot7");
                DVBSlot8 = remoteConnection.dataSource.BindVariable("DVBSlot8");
                DVBSlot9 = remoteConnection.dataSource.BindVariable("DVBSlot9");
                DVBSlot10 = remoteConnection.dataSource.BindVariable("DVBSlot10");
                DVBSlot11 = remoteConnection.dataSource.BindVariable("DVBSlot11");
                DVBSlot12 = remoteConnection.dataSource.BindVariable("DVBSlot12");
                currentConfigSet = remoteConnection.dataSource.BindVariable("curconfigset");

                // All plain status variables share one handler, which sorts them out by name. Only
                // the ready flag gets a different handler. The slot variables and curconfigset are
                // subscribed to nothing.
                DVBAcqState.ValueChanged += DVB_Variable_ValueChanged;
                DVBSigLvl.ValueChanged += DVB_Variable_ValueChanged;
                DVBLock.ValueChanged += DVB_Variable_ValueChanged;
                DVBSearchFreq.ValueChanged += DVB_Variable_ValueChanged;
                DVBAcqFreq.ValueChanged += DVB_Variable_ValueChanged;
                DVBBW.ValueChanged += DVB_Variable_ValueChanged;
                DVBRxCnt.ValueChanged += DVB_Variable_ValueChanged;
                DVBTxCnt.ValueChanged += DVB_Variable_ValueChanged;
                DVBIEState.ValueChanged += DVB_Variable_ValueChanged;
                DVBStreamID.ValueChanged += DVB_Variable_ValueChanged;
                DVBNetworkID.ValueChanged += DVB_Variable_ValueChanged;
                DVBSatFreq.ValueChanged += DVB_Variable_ValueChanged;
                DVBOrbitPos.ValueChanged += DVB_Variable_ValueChanged;
                DVBWEFlag.ValueChanged += DVB_Variable_ValueChanged;
                DVBPol.ValueChanged += DVB_Variable_ValueChanged;
                DVBModSys.ValueChanged += DVB_Variable_ValueChanged;
                DVBModType.ValueChanged += DVB_Variable_ValueChanged;
                DVBSymRate.ValueChanged += DVB_Variable_ValueChanged;
                DVBSigInv.ValueChanged += DVB_Variable_ValueChanged;
                DVBSNR.ValueChanged += DVB_Variable_ValueChanged;
                DVBCodeRate.ValueChanged += DVB_Variable_ValueChanged;
                DVBBitRate.ValueChanged += DVB_Variable_ValueChanged;
                DVBFreqListReady.ValueChanged += DVBFreqListReady_ValueChanged;

                // Until a configuration-set reply reaches configSetRespEvent, assignFreq searches
                // this newly created file instead of real controller data.
                CSF = new ConfigSetFile();

                // Asks the controller for its configuration sets. configSetRespEvent is where such
                // a reply becomes CSF.
                remoteConnection.SendConfigSetReq();

                remoteConnection.LoginResponseEvent += remoteConnection_LoginResponseEvent;
                remoteConnection.ConnectStatusEvent += remoteConnection_ConnectStatusEvent;

                remoteConnection.BuildVariableRequests();

            }
        }

        /// <summary>
        /// Any status other than the exact string "Connected" drops the stored login level to 0 and
        /// hides the scan button. While the form is hidden the event is ignored entirely, so
        /// loginLevel keeps its old value then.
        /// </summary>
        void remoteConnection_ConnectStatusEvent(object sender, ConnectStatusEventArgs e)
        {
            if (this.Visible)
            {
                if (!e.ConnectStatus.Equals("Connected"))
                {
                    //disable the gui
                    loginLevel = 0;
                    // Invoke runs the control change on the thread that owns the form, whatever
                    // thread raised the connection event.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        forceScanButton.Visible = false;
                    }));
                }
            }
        }

        /// <summary>
        /// Rebuilds the result grid from the twelve slot variables. DVBForm_Shown also calls it
        /// directly with null arguments, which is why neither sender nor e is used here.
        /// </summary>
        void DVBFreqListReady_ValueChanged(object sender, EventArgs e)
        {
            if (dvbDataGrid.Columns.Count > 0)
            {
                // The flag is compared as the string "1". Any other value, such as "0", leaves the
                // grid exactly as it was.
                if (DVBFreqListReady.Value.ToString() == "1")
                {
                    // Clearing first stops rows from an earlier scan from mixing with new results.
                    // A slot that holds "---" or has the wrong shape leaves its row blank, and
                    // Capture and CellClick treat a blank row as having no data.
                    dvbDataGrid.Rows.Clear();

                    dvbDataGrid.Rows.Add(11);

                    String[] slot1Str;
                    // A slot is parsed only when it is not the "---" placeholder and splits into
                    // exactly six fields. For example, "DVB LOCK@a@b@c@d@e" fills columns 0 to 5
                    // of row 0, while a string with five fields fills nothing.
                    if (DVBSlot1.Value != "---")
                    {
                        slot1Str = DVBSlot1.Value.Split('@');
                        if (slot1Str.Length == 6)
                        {
                            dvbDataGrid[0, 0].Value = slot1Str[0].ToString();
                            dvbDataGrid[1, 0].Value = slot1Str[1].ToString();
                            dvbDataGrid[2, 0].Value = slot1Str[2].ToString();
                            dvbDataGrid[3, 0].Value = slot1Str[3].ToString();
                            dvbDataGrid[4, 0].Value = slot1Str[4].ToString();
                            dvbDataGrid[5, 0].Value = slot1Str[5].ToString();

                            // The button text is shown only for the two lock states that
                            // dvbDataGrid_CellClick accepts. The click handler checks column 0
                            // again, so a click on any other row gets a message and assigns
                            // nothing.
                            if (slot1Str[0].ToString() == "DVB LOCK" || slot1Str[0].ToString() == "CARRIER LOCK")
                                dvbDataGrid[6, 0].Value = "Assign Freq";
                        }
                    }
                    // Slots 2 to 12 repeat the same steps, each writing to the row whose index is
                    // one less than its slot number.
                    String[] slot2Str;
                    if (DVBSlot2.Value != "---")
                    {
                        slot2Str = DVBSlot2.Value.Split('@');
                        if (slot2Str.Length == 6)
                        {
                            dvbDataGrid[0, 1].Value = slot2Str[0].ToString();
                            dvbDataGrid[1, 1].Value = slot2Str[1].ToString();
                            dvbDataGrid[2, 1].Value = slot2Str[2].ToString();
                            dvbDataGrid[3, 1].Value = slot2Str[3].ToString();
                            dvbDataGrid[4, 1].Value = slot2Str[4].ToString();
                            dvbDataGrid[5, 1].Value = slot2Str[5].ToString();
                            if (slot2Str[0].ToString() == "DVB LOCK" || slot2Str[0].ToString() == "CARRIER LOCK")
                                dvbDataGrid[6, 1].Value = "Assign Freq";
                        }
                    }
                    String[] slot3Str;
                    if (DVBSlot3.Value != "---")
                    {
                        slot3Str = DVBSlot3.Value.Split('@');
                        if (slot3Str.Length == 6)
                        {
                            dvbDataGrid[0, 2].Value = slot3Str[0].ToString();
                            dvbDataGrid[1, 2].Value = slot3Str[1].ToString();
                            dvbDataGrid[2, 2].Value = slot3Str[2].ToString();
                            dvbDataGrid[3, 2].Value = slot3Str[3].ToString();
                            dvbDataGrid[4, 2].Value = slot3Str[4].ToString();
                            dvbDataGrid[5, 2].Value = slot3Str[5].ToString();
                            if (slot3Str[0].ToString() == "DVB LOCK" || slot3Str[0].ToString() == "CARRIER LOCK")
                                dvbDataGrid[6, 2].Value = "Assign Freq";
                        }
                    }
                    String[] slot4Str;
                    if (DVBSlot4.Value != "---")
                    {
                        slot4Str = DVBSlot4.Value.Split('@');
                        if (slot4Str.Length == 6)
                        {
                            dvbDataGrid[0, 3].Value = slot4Str[0].ToString();
                            dvbDataGrid[1, 3].Value = slot4Str[1].ToString();
                            dvbDataGrid[2, 3].Value = slot4Str[2].ToString();
                            dvbDataGrid[3, 3].Value = slot4Str[3].ToString();
                            dvbDataGrid[4, 3].Value = slot4Str[4].ToString();
                            dvbDataGrid[5, 3].Value = slot4Str[5].ToString();
                            if (slot4Str[0].ToString() == "DVB LOCK" || slot4Str[0].ToString() == "CARRIER LOCK")
                                dvbDataGrid[6, 3].Value = "Assign Freq";
                        }
                    }
                    String[] slot5Str;
                    if (DVBSlot5.Value != "---")
                    {
                        slot5Str = DVBSlot5.Value.Split('@');
                        if (slot5Str.Length == 6)
                        {
                            dvbDataGrid[0, 4].Value = slot5Str[0].ToString();
                            dvbDataGrid[1, 4].Value = slot5Str[1].ToString();
                            dvbDataGrid[2, 4].Value = slot5Str[2].ToString();
                            dvbDataGrid[3, 4].Value = slot5Str[3].ToString();
                            dvbDataGrid[4, 4].Value = slot5Str[4].ToString();
                            dvbDataGrid[5, 4].Value = slot5Str[5].ToString();
                            if (slot5Str[0].ToString() == "DVB LOCK" || slot5Str[0].ToString() == "CARRIER LOCK")
                                dvbDataGrid[6, 4].Value = "Assign Freq";
                        }
                    }
                    String[] slot6Str;
                    if (DVBSlot6.Value != "---")
                    {
                        slot6Str = DVBSlot6.Value.Split('@');
                        if (slot6Str.Length == 6)
                        {
                            dvbDataGrid[0, 5].Value = slot6Str[0].ToString();
                            dvbDataGrid[1, 5].Value = slot6Str[1].ToString();
                            dvbDataGrid[2, 5].Value = slot6Str[2].ToString();
                            dvbDataGrid[3, 5].Value = slot6Str[3].ToString();
                            dvbDataGrid[4, 5].Value = slot6Str[4].ToString();
                            dvbDataGrid[5, 5].Value = slot6Str[5].ToString();
                            if (slot6Str[0].ToString() == "DVB LOCK" || slot6Str[0].ToString() == "CARRIER LOCK")
                                dvbDataGrid[6, 5].Value = "Assign Freq";
                        }
                    }
                    String[] slot7Str;
                    if (DVBSlot7.Value != "---")
                    {
                        slot7Str = DVBSlot7.Value.Split('@');
                        if (slot7Str.Length == 6)
                        {
                            dvbDataGrid[0, 6].Value = slot7Str[0].ToString();
                            dvbDataGrid[1, 6].Value = slot7Str[1].ToString();
                            dvbDataGrid[2, 6].Value = slot7Str[2].ToString();
                            dvbDataGrid[3, 6].Value = slot7Str[3].ToString();
                            dvbDataGrid[4, 6].Value = slot7Str[4].ToString();
                            dvbDataGrid[5, 6].Value = slot7Str[5].ToString();
                            if (slot7Str[0].ToString() == "DVB LOCK" || slot7Str[0].ToString() == "CARRIER LOCK")
                                dvbDataGrid[6, 6].Value = "Assign Freq";
                        }
                    }
                    String[] slot8Str;
                    if (DVBSlot8.Value != "---")
                    {
                        slot8Str = DVBSlot8.Value.Split('@');
                        if (slot8Str.Length == 6)
                        {
                            dvbDataGrid[0, 7].Value = slot8Str[0].ToString();
                            dvbDataGrid[1, 7].Value = slot8Str[1].ToString();
                            dvbDataGrid[2, 7].Value = slot8Str[2].ToString();
                            dvbDataGrid[3, 7].Value = slot8Str[3].ToString();
                            dvbDataGrid[4, 7].Value = slot8Str[4].ToString();
                            dvbDataGrid[5, 7].Value = slot8Str[5].ToString();
                            if (slot8Str[0].ToString() == "DVB LOCK" || slot8Str[0].ToString() == "CARRIER LOCK")
                                dvbDataGrid[6, 7].Value = "Assign Freq";
                        }
                    }
                    String[] slot9Str;
                    if (DVBSlot9.Value != "---")
                    {
                        slot9Str = DVBSlot9.Value.Split('@');
                        if (slot9Str.Length == 6)
                        {
                            dvbDataGrid[0, 8].Value = slot9Str[0].ToString();
                            dvbDataGrid[1, 8].Value = slot9Str[1].ToString();
                            dvbDataGrid[2, 8].Value = slot9Str[2].ToString();
                            dvbDataGrid[3, 8].Value = slot9Str[3].ToString();
                            dvbDataGrid[4, 8].Value = slot9Str[4].ToString();
                            dvbDataGrid[5, 8].Value = slot9Str[5].ToString();
                            if (slot9Str[0].ToString() == "DVB LOCK" || slot9Str[0].ToString() == "CARRIER LOCK")
                                dvbDataGrid[6, 8].Value = "Assign Freq";
                        }
                    }
                    String[] slot10Str;
                    if (DVBSlot10.Value != "---")
                    {
                        slot10Str = DVBSlot10.Value.Split('@');
                        if (slot10Str.Length == 6)
                        {
                            dvbDataGrid[0, 9].Value = slot10Str[0].ToString();
                            dvbDataGrid[1, 9].Value = slot10Str[1].ToString();
                            dvbDataGrid[2, 9].Value = slot10Str[2].ToString();
                            dvbDataGrid[3, 9].Value = slot10Str[3].ToString();
                            dvbDataGrid[4, 9].Value = slot10Str[4].ToString();
                            dvbDataGrid[5, 9].Value = slot10Str[5].ToString();
                            if (slot10Str[0].ToString() == "DVB LOCK" || slot10Str[0].ToString() == "CARRIER LOCK")
                                dvbDataGrid[6, 9].Value = "Assign Freq";
                        }
                    }
                    String[] slot11Str;
                    if (DVBSlot11.Value != "---")
                    {
                        slot11Str = DVBSlot11.Value.Split('@');
                        if (slot11Str.Length == 6)
                        {
                            dvbDataGrid[0, 10].Value = slot11Str[0].ToString();
                            dvbDataGrid[1, 10].Value = slot11Str[1].ToString();
                            dvbDataGrid[2, 10].Value = slot11Str[2].ToString();
                            dvbDataGrid[3, 10].Value = slot11Str[3].ToString();
                            dvbDataGrid[4, 10].Value = slot11Str[4].ToString();
                            dvbDataGrid[5, 10].Value = slot11Str[5].ToString();
                            if (slot11Str[0].ToString() == "DVB LOCK" || slot11Str[0].ToString() == "CARRIER LOCK")
                                dvbDataGrid[6, 10].Value = "Assign Freq";
                        }
                    }
                    String[] slot12Str;
                    if (DVBSlot12.Value != "---")
                    {
                        slot12Str = DVBSlot12.Value.Split('@');
                        if (slot12Str.Length == 6)
                        {
                            dvbDataGrid[0, 11].Value = slot12Str[0].ToString();
                            dvbDataGrid[1, 11].Value = slot12Str[1].ToString();
                            dvbDataGrid[2, 11].Value = slot12Str[2].ToString();
                            dvbDataGrid[3, 11].Value = slot12Str[3].ToString();
                            dvbDataGrid[4, 11].Value = slot12Str[4].ToString();
                            dvbDataGrid[5, 11].Value = slot12Str[5].ToString();
                            if (slot12Str[0].ToString() == "DVB LOCK" || slot12Str[0].ToString() == "CARRIER LOCK")
                                dvbDataGrid[6, 11].Value = "Assign Freq";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the level from the login response. If it does not parse, TryParse sets loginLevel
        /// to 0 and the scan button is hidden. Responses that arrive while the form is hidden still
        /// leave the button alone, and DVBForm_Shown applies the stored level once the form
        /// appears.
        /// </summary>
        void remoteConnection_LoginResponseEvent(object sender, LoginResponseEventArgs e)
        {
            if (this.Visible)
            {
                int.TryParse(e.LoginResponse.m_Level.toString(), out loginLevel);
                // Level 4 is the same threshold dvbDataGrid_CellClick uses to allow frequency
                // assignment.
                if (loginLevel >= 4)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        forceScanButton.Visible = true;
                    }));
                }
                else
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        forceScanButton.Visible = false;
                    }));
                }
            }
        }

        /// <summary>
        /// Copies a changed variable's value into its text box. The sender is cast to
        /// ControllerVariable because only the bound variables subscribe to this handler. A name
        /// with no case label falls through the switch and changes nothing.
        /// </summary>
        private void DVB_Variable_ValueChanged(object sender, EventArgs e)
        {
            if (formActive)
            {
                ControllerVariable cv = (ControllerVariable)sender;
                switch (cv.VariableName.ToString())
                {
                    case "DVBAcqState":
                        DVBAcqStateTB.Text = cv.Value.ToString();
                        break;
                    case "DVBSigLvl":
                        DVBSigLvlTB.Text = cv.Value.ToString();
                        break;
                    case "DVBLock":
                        DVBLockTB.Text = cv.Value.ToString();
                        break;
                    case "DVBSearchFreq":
                        DVBSearchFreqTB.Text = cv.Value.ToString();
                        break;
                    case "DVBAcqFreq":
                        DVBAcqFreqTB.Text = cv.Value.ToString();
                        break;
                    case "DVBBW":
                        DVBBWTB.Text = cv.Value.ToString();
                        break;
                    case "DVBRxCnt":
                        DVBRxCntTB.Text = cv.Value.ToString();
                        break;
                    case "DVBTxCnt":
                        DVBTxCntTB.Text = cv.Value.ToString();
                        break;
                    case "DVBIEState":
                        DVBIEStateTB.Text = cv.Value.ToString();
                        break;
                    case "DVBStreamID":
                        DVBStreamIDTB.Text = cv.Value.ToString();
                        break;
                    case "DVBNetworkID":
                        DVBNetworkIDTB.Text = cv.Value.ToString();
                        break;
                    case "DVBSatFreq":
                        DVBSatFreqTB.Text = cv.Value.ToString();
                        break;
                    case "DVBOrbitPos":
                        DVBOrbitPosTB.Text = cv.Value.ToString();
                        break;
                    case "DVBWEFlag":
                        DVBWEFlagTB.Text = cv.Value.ToString();
                        break;
                    case "DVBPol":
                        DVBPolTB.Text = cv.Value.ToString();
                        break;
                    case "DVBModSys":
                        DVBModSysTB.Text = cv.Value.ToString();
                        break;
                    case "DVBModType":
                        DVBModTypeTB.Text = cv.Value.ToString();
                        break;
                    case "DVBSymRate":
                        DVBSymRateTB.Text = cv.Value.ToString();
                        break;
                    case "DVBSigInv":
                        DVBSigInvTB.Text = cv.Value.ToString();
                        break;
                    case "DVBSNR":
                        DVBSNRTB.Text = cv.Value.ToString();
                        break;
                    case "DVBCodeRate":
                        DVBCodeRateTB.Text = cv.Value.ToString();
                        break;
                    case "DVBBitRate":
                        DVBBitRateTB.Text = cv.Value.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Stops variable events from writing to the text boxes once closing begins.
        /// </summary>
        private void DVBForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            formActive = false;
        }

        /// <summary>
        /// Sets formActive before filling the boxes, so changes that arrive after this point are
        /// shown too. It then copies every current value that is not null, so the boxes do not stay
        /// empty until the next change event. This method dereferences every bound variable, so it
        /// needs the connection to have been assigned first.
        /// </summary>
        private void DVBForm_Shown(object sender, EventArgs e)
        {
            formActive = true;
            if (DVBAcqState.Value != null) DVBAcqStateTB.Text = DVBAcqState.Value.ToString();
            if (DVBSigLvl.Value != null) DVBSigLvlTB.Text = DVBSigLvl.Value.ToString();
            if (DVBLock.Value != null) DVBLockTB.Text = DVBLock.Value.ToString();
            if (DVBSearchFreq.Value != null) DVBSearchFreqTB.Text = DVBSearchFreq.Value.ToString();
            if (DVBAcqFreq.Value != null) DVBAcqFreqTB.Text = DVBAcqFreq.Value.ToString();
            if (DVBBW.Value != null) DVBBWTB.Text = DVBBW.Value.ToString();
            if (DVBRxCnt.Value != null) DVBRxCntTB.Text = DVBRxCnt.Value.ToString();
            if (DVBTxCnt.Value != null) DVBTxCntTB.Text = DVBTxCnt.Value.ToString();
            if (DVBIEState.Value != null) DVBIEStateTB.Text = DVBIEState.Value.ToString();
            if (DVBStreamID.Value != null) DVBStreamIDTB.Text = DVBStreamID.Value.ToString();
            if (DVBNetworkID.Value != null) DVBNetworkIDTB.Text = DVBNetworkID.Value.ToString();
            if (DVBSatFreq.Value != null) DVBSatFreqTB.Text = DVBSatFreq.Value.ToString();
            if (DVBOrbitPos.Value != null) DVBOrbitPosTB.Text = DVBOrbitPos.Value.ToString();
            if (DVBWEFlag.Value != null) DVBWEFlagTB.Text = DVBWEFlag.Value.ToString();
            if (DVBPol.Value != null) DVBPolTB.Text = DVBPol.Value.ToString();
            if (DVBModSys.Value != null) DVBModSysTB.Text = DVBModSys.Value.ToString();
            if (DVBModType.Value != null) DVBModTypeTB.Text = DVBModType.Value.ToString();
            if (DVBSymRate.Value != null) DVBSymRateTB.Text = DVBSymRate.Value.ToString();
            if (DVBSigInv.Value != null) DVBSigInvTB.Text = DVBSigInv.Value.ToString();
            if (DVBSNR.Value != null) DVBSNRTB.Text = DVBSNR.Value.ToString();
            if (DVBCodeRate.Value != null) DVBCodeRateTB.Text = DVBCodeRate.Value.ToString();
            if (DVBBitRate.Value != null) DVBBitRateTB.Text = DVBBitRate.Value.ToString();

            // If the ready flag already reads "1", the grid is rebuilt from the current slot
            // values through the same handler the change event uses.
            if (DVBFreqListReady != null)
            {
                if (DVBFreqListReady.Value != null)
                {
                    if (DVBFreqListReady.Value.ToString() == "1")
                    {
                        DVBFreqListReady_ValueChanged(null, null);
                    }
                }
            }
            // Applies the stored login level here, because the login handler leaves the button
            // alone while the form is hidden.
            if (loginLevel >= 4)
            {
                forceScanButton.Visible = true;
            }
            else
            {
                forceScanButton.Visible = false;
            }
            
        }

        /// <summary>
        /// Only sends the scan command. The grid changes later, when the DVBFreqListReady handler
        /// runs.
        /// </summary>
        private void forceScanButton_Click(object sender, EventArgs e)
        {
            remoteConnection.SendCmdReq("DVBRiomSignalModuleForceScan", null);
        }

        /// <summary>
        /// Writes a frequency into the DVBRiomSignalModuleLineScanFreq item of the current set in
        /// CSF, then saves it and selects that set on the controller again. The text is parsed as a
        /// decimal. If parsing fails, freq stays 0, and 0 is what the dialog offers and what a Yes
        /// would store.
        /// </summary>
        private void assignFreq(String sFreq)
        {
            decimal freq;
            decimal.TryParse(sFreq,out freq);

            bool completed = false;
            // Only a Yes answer goes on; No, or closing the box, leaves CSF and the controller
            // unchanged.
            DialogResult diag = MessageBox.Show(this, "This will overwrite your existing Scan Frequency value.  Are you sure you wish to change the Scan Frequency to " + freq.ToString() + "?", "Please Confirm", MessageBoxButtons.YesNo);
            if (diag == System.Windows.Forms.DialogResult.Yes)
            {
                // Only the first set whose name equals the curconfigset value is searched, and
                // inside it only the first item with the scan-frequency name is changed. The outer
                // break ends the search after that set even when the item is missing, which leaves
                // completed false.
                for (int i = 0; i < CSF.m_CsSets.Count; i++)
                {
                    if (CSF.m_CsSets[i].m_CsName.getValue() == currentConfigSet.Value.ToString())
                    {
                        for (int j = 0; j < CSF.m_CsSets[i].m_CsPairs.Count; j++)
                        {
                            if (CSF.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue() == "DVBRiomSignalModuleLineScanFreq")
                            {
                                CSF.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue(freq.ToString());
                                completed = true;
                                break;
                            }
                        }
                        break;
                    }
                }
                // Nothing is sent to the controller unless the item was found and changed.
                if (completed)
                {
                    // The whole CSF is sent, so every set cached here is saved, not only the
                    // edited one. After that, the sets are requested again and the current set
                    // name is selected, in that order.
                    remoteConnection.SendConfigSetSave(CSF);
                    remoteConnection.SendConfigSetReq();
                    remoteConnection.SendConfigSetSelect(currentConfigSet.Value.ToString());
                } 
                else
                {
                    MessageBox.Show(this,"Unable to find the Line Scan Frequency configuration item for the DvB");
                }
                
            }
        }

        /// <summary>
        /// Replaces the cache with a file rebuilt by returnConfigSetFile, so CSF holds the
        /// controller's current item values overlaid with the values saved in each set, not the
        /// reply exactly as received.
        /// </summary>
        public void configSetRespEvent(ConfigSetRespEventArgs e)
        {
            CSF = returnConfigSetFile(e.ConfigSetResp.m_ConfigSetFile);
        }

        /// <summary>
        /// Builds a new ConfigSetFile with one set for each set in setFile, keeping each set's
        /// name. Every new set starts with the controller's "Target Specific" items at their
        /// current values. A pair in setFile with the same item name then overrides that value.
        /// Example: controller items A=1 and B=2, with set-file pairs B=5 and C=7, give A=1 and
        /// B=5; C is dropped, because only controller items ever become pairs.
        /// </summary>
        private ConfigSetFile returnConfigSetFile(ConfigSetFile setFile)
        {
            // Copy the current controller config item value from the controller into the configset being saved
            string category = "Target Specific";

            ConfigSetFile newCSF = new ConfigSetFile();

            for (int csSet = 0; csSet < setFile.m_CsSets.Count(); csSet++)
            {
                ConfigSetFile.CsSets newSet = new ConfigSetFile.CsSets();

                newSet.m_CsName.setValue(setFile.m_CsSets[csSet].m_CsName.getValue());

                // Add in the current controller configitem values from the controller
                for (int ctrlConfig = 0; ctrlConfig < remoteConnection.ControllerConfig.Count; ctrlConfig++)
                {
                    // The category must match exactly. Items in any other category are never
                    // copied into the rebuilt sets, so saving CSF sends only these items.
                    if (remoteConnection.ControllerConfig[ctrlConfig].Category == category)
                    {
                        //create a new CsPairs object and add it to the newSet
                        ConfigSet.CsPairs newPair = newSet.createCsPairs(true);
                        // Name and value are taken from the controller as they are at this moment,
                        // with the value turned into text by ToString.
                        newPair.m_CsItemConfig.setValue(remoteConnection.ControllerConfig[ctrlConfig].ItemName);
                        newPair.m_CsItemValue.setValue(remoteConnection.ControllerConfig[ctrlConfig].Value.ToString());
                    }
                }


                //add this set to the new ConfigSetFile
                newCSF.AddChild(newSet);
                // The set is added both as a child and to m_CsSets. The loop below reads it back
                // as newCSF.m_CsSets[csSet], which relies on m_CsSets growing by exactly one entry
                // per pass from empty, in the same order as setFile.
                newCSF.m_CsSets.Add(newSet);

                // Now update the ops config items with what is contained in the configset file
                for (int csCP = 0; csCP < setFile.m_CsSets[csSet].m_CsPairs.Count; csCP++)
                {
                    // The break means that if item names repeat within a set, only the first
                    // matching pair takes the saved value.
                    for (int csID = 0; csID < newCSF.m_CsSets[csSet].m_CsPairs.Count; csID++)
                    {
                        if (setFile.m_CsSets[csSet].m_CsPairs[csCP].m_CsItemConfig.getValue() == newCSF.m_CsSets[csSet].m_CsPairs[csID].m_CsItemConfig.getValue())
                        {
                            newCSF.m_CsSets[csSet].m_CsPairs[csID].m_CsItemValue.setValue(setFile.m_CsSets[csSet].m_CsPairs[csCP].m_CsItemValue.getValue());
                            break;
                        }
                    }
                }
            }  // END of loop for each configset

            return newCSF;
        }

        /// <summary>
        /// Handles clicks in the Assign Freq column, which is index 6. Header clicks have RowIndex
        /// -1 and are ignored. The level check comes before the lock-state check, so a user below
        /// level 4 gets the level message even on an unlocked row.
        /// </summary>
        private void dvbDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            bool isValidClick = (e.RowIndex != -1);

            if (e.ColumnIndex == 6 && isValidClick)
            {
                if (loginLevel >= 4)
                {

                    // A DVB LOCK row assigns its acquisition frequency from column 4, and a
                    // CARRIER LOCK row its search frequency from column 3. The text is cut at the
                    // first 'M' and trimmed, so a value written as "1234.5 MHz" becomes "1234.5"
                    // before it is parsed.
                    if (Convert.ToString(dvbDataGrid[0, e.RowIndex].Value) == "DVB LOCK")
                    {
                        String[] sFreq = dvbDataGrid[4, e.RowIndex].Value.ToString().Split('M');
                        assignFreq(sFreq[0].Trim());
                    }
                    else if (Convert.ToString(dvbDataGrid[0, e.RowIndex].Value) == "CARRIER LOCK")
                    {
                        String[] sAcq = dvbDataGrid[3, e.RowIndex].Value.ToString().Split('M');
                        assignFreq(sAcq[0].Trim());
                    }
                    else
                    {
                        MessageBox.Show(this, "You must either have a \"DVB LOCK\" or a \"CARRIER LOCK\" state to assign the Frequency.  Please select a result that meets this criteria");
                    }
                }
                else
                {
                    MessageBox.Show(this, "You must be a level 4 user to assign the new Frequency.  Please login at the correct level and try again");
                }
            }
        }

        /// <summary>
        /// Saves the grid as text. Row 0 stands for the whole scan: if its lock state is empty or
        /// "---", the user is told there is nothing to capture and no dialog opens.
        /// </summary>
        private void captureButton_Click(object sender, EventArgs e)
        {
            if (dvbDataGrid[0, 0].Value != null)
            {
                if (dvbDataGrid[0, 0].Value.ToString() == "---")
                {
                    MessageBox.Show(this, "There is currently no valid data to capture. Please run the frequency scan and try again.");
                }
                else
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    // Opens in the folder stored after the last successful capture.
                    sfd.InitialDirectory = DRALEDORRemote.Properties.Settings.Default.romPath;
                    sfd.RestoreDirectory = true;
                    sfd.Title = "Filename to log to";
                    sfd.Filter = "Text (*.txt)|*.txt|Log (*.log)|*.log";
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // The false argument overwrites any earlier contents of the chosen file
                        // instead of appending to them.
                        using (StreamWriter writer = new StreamWriter(sfd.FileName, false))
                        {
                            writer.Write("DVB Frequency Scan Results for " + DateTime.Now + Environment.NewLine);
                            // Each row whose lock state is set and is not "---" becomes one block.
                            // Its number is the row index plus one, so block numbers match slot
                            // numbers and skip over blank rows.
                            for (int i = 0; i < dvbDataGrid.Rows.Count; i++)
                            {
                                if (dvbDataGrid[0, i].Value != null && dvbDataGrid[0, i].Value.ToString() != "---")
                                {
                                    writer.Write("------------------------------------------------------" + Environment.NewLine);
                                    writer.Write("Result Number " + (i + 1) + Environment.NewLine);
                                    writer.Write("Lock State: " + dvbDataGrid[0, i].Value.ToString() + Environment.NewLine);
                                    writer.Write("IEE State: " + dvbDataGrid[1, i].Value.ToString() + Environment.NewLine);
                                    writer.Write("Signal Level: " + dvbDataGrid[2, i].Value.ToString() + Environment.NewLine);
                                    writer.Write("Search Frequency: " + dvbDataGrid[3, i].Value.ToString() + Environment.NewLine);
                                    writer.Write("Acquisition Frequency: " + dvbDataGrid[4, i].Value.ToString() + Environment.NewLine);
                                    writer.Write("Bandwidth: " + dvbDataGrid[5, i].Value.ToString() + Environment.NewLine);
                                }
                            }
                            MessageBox.Show(this, "Save Complete.");
                            // The chosen folder is saved back into the application settings, so
                            // the next capture dialog opens there.
                            DRALEDORRemote.Properties.Settings.Default.romPath = Path.GetDirectoryName(sfd.FileName);
                            DRALEDORRemote.Properties.Settings.Default.Save();
                        }
                    }
                }
            }
            else MessageBox.Show(this, "There is currently no valid data to capture. Please run the frequency scan and try again.");
        }
    }
}
