/*
 * Shows the controller's satellite list in a sortable grid and sends every change back as a whole
 * list. Removing a row, adding a custom satellite, saving edits or importing a TLE text file each
 * build a fresh SatEntryList from the rows, send it with SendSatListSave and then ask for the list
 * again with SendSatListReq. The reply arrives in remoteConnection_SatListRespEvent, which refills
 * satListData on the UI thread, sorts it by location and reapplies the visibility filter.
 * SetRemoteConnection must run before the form is shown, because it binds the site coordinates and
 * subscribes the handlers that the Shown request depends on. When TLE lines change, by editing or
 * by import, the user may also have the matching target profiles in currentCSF rewritten and
 * saved. Imports run on a BackgroundWorker, and the longitude shown for an imported satellite is
 * derived from its TLE elements and the sidereal angle at its epoch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using MathNet.Numerics;

namespace DRALEDORRemote
{
    public partial class SatList : Form
    {
        /// <summary>
        /// Connection used for every request and save. It is null until SetRemoteConnection runs,
        /// and the Shown handler, the save paths and the import all dereference it.
        /// </summary>
        Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remoteConnection;
        /// <summary>
        /// Rows shown in the grid, rebuilt from each satellite list reply. Every save path
        /// serializes this list in its current order.
        /// </summary>
        SortableBindingList<SatelliteItem> satListData;
        /// <summary>
        /// Set true when a list reply arrives and cleared by each send, so the Save button does
        /// nothing between a send and the refreshed list. The append import with no TLE groups sets
        /// it again so that its forced save click is not ignored.
        /// </summary>
        bool saveNeeded = true;
        /// <summary>
        /// Access level from the last login response seen while the form was visible; 4 or above
        /// shows the import button.
        /// </summary>
        public int userLevel = 0;
        /// <summary>
        /// Path chosen in the file dialog. The format check and the worker each open the file again
        /// by this path.
        /// </summary>
        String importTLEName = "";
        /// <summary>
        /// Set by the Overwrite/Append question before the worker starts; DoWork branches on it.
        /// </summary>
        bool overWriteList = false;
        /// <summary>
        /// Cleared once a removal is sent and set again by the Sorted handler, which runs after a
        /// refreshed list has been sorted, so a second Remove click cannot act on the old rows.
        /// </summary>
        bool canRemove = true;
        /// <summary>
        /// True while a list reply is being copied into the grid; FormClosing refuses to close
        /// during that time.
        /// </summary>
        bool listRefreshing = false;
        /// <summary>
        /// Target profiles expanded by returnConfigSetFile. Profile TLE updates edit it in place
        /// and send it back whole.
        /// </summary>
        ConfigSetFile currentCSF;
        /// <summary>
        /// Set by edits to the TLE1 or TLE2 cells. The next Save asks whether to copy TLE lines
        /// into the profiles and then clears it.
        /// </summary>
        bool TLEChanged = false;
        /// <summary>
        /// Gates the profile update question after an import; nothing in this class sets it.
        /// </summary>
        public bool hasTLE = false;
        /// <summary>
        /// Site latitude variable bound in SetRemoteConnection. Its Value is split on spaces and
        /// only the first token is used as a number.
        /// </summary>
        ControllerVariable latitude = null;
        /// <summary>
        /// Site longitude, expected as a number, a space and a hemisphere letter; W makes it
        /// negative in the visibility filter.
        /// </summary>
        ControllerVariable longitude = null;

        /// <summary>
        /// Binds the grid directly to satListData instead of the designer's binding source. Columns
        /// still find their properties by DataPropertyName because AutoGenerateColumns is off.
        /// </summary>
        public SatList()
        {
            InitializeComponent();
            satListData = new SortableBindingList<SatelliteItem>();
            satListDataGrid.DataSource = satListData;
        }
        /// <summary>
        /// Must be called before the form is shown. Binds the site coordinates, builds the variable
        /// requests and asks for the config set before subscribing the list, login and connection
        /// handlers. configSetRespEvent is public and not subscribed here, so whoever receives
        /// config set replies must forward them to it.
        /// </summary>
        public void SetRemoteConnection(Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remote)
        {
            remoteConnection = remote;
            latitude = remoteConnection.dataSource.BindVariable("lat");
            longitude = remoteConnection.dataSource.BindVariable("long");
            remoteConnection.BuildVariableRequests();
            // Gives the save paths an empty profile set to loop over until a config set reply
            // replaces it.
            currentCSF = new ConfigSetFile();
            remoteConnection.SendConfigSetReq();
            remoteConnection.SatListRespEvent += new SatListRespEventHandler(remoteConnection_SatListRespEvent);
            remoteConnection.LoginResponseEvent += new LoginResponseEventHandler(remoteConnection_LoginResponseEvent);
            remoteConnection.ConnectStatusEvent += new ConnectStatusEventHandler(remoteConnection_ConnectStatusEvent);

        }

        /// <summary>
        /// Replaces currentCSF with the expanded copy, so each profile carries every Target
        /// Specific item, with the controller's value where the reply had none.
        /// </summary>
        public void configSetRespEvent(ConfigSetRespEventArgs e)
        {
            currentCSF = returnConfigSetFile(e.ConfigSetResp.m_ConfigSetFile);
        }

        /// <summary>
        /// Called from the connection, and it closes the form through Invoke. Any status text other
        /// than "Connected" closes the form while it is visible. A hidden form ignores the event.
        /// </summary>
        void remoteConnection_ConnectStatusEvent(object sender, ConnectStatusEventArgs e)
        {
            if (this.Visible)
            {
                if (e.ConnectStatus != "Connected")
                {
                    this.Invoke((MethodInvoker)delegate { this.Close(); });
                }
            }

        }

        /// <summary>
        /// Ignored while the form is hidden, so userLevel keeps its previous value then. TryParse
        /// writes 0 when the level text does not parse, which hides the import button.
        /// </summary>
        void remoteConnection_LoginResponseEvent(object sender, LoginResponseEventArgs e)
        {
            if (this.Visible)
            {
                Int32.TryParse(e.LoginResponse.m_Level.toString(), out userLevel);
                if (userLevel >= 4)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        importTLEButton.Visible = true;
                    });
                }
                else
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        importTLEButton.Visible = false;
                    });
                }
            }
        }

        /// <summary>
        /// Runs off the UI thread. Each step that touches satListData or the grid goes through
        /// Invoke, which blocks until the UI thread has run it. Replies with a null argument,
        /// response or entry list are ignored, and so is any reply while the form is hidden.
        /// </summary>
        void remoteConnection_SatListRespEvent(object sender, SatListRespEventArgs e)
        {
            if (this.Visible)
            {
                if (e != null)
                {
                    if (e.SatListResp != null)
                    {
                        if (e.SatListResp.m_SatEntryList != null)
                        {
                            // Lets FormClosing refuse to close while the rows are only partly
                            // copied.
                            listRefreshing = true;

                            this.Invoke((MethodInvoker)delegate
                            {
                                satListData.Clear();
                            });
                            
                            MethodInvoker method = null;
                            // One Invoke per entry. Because Invoke waits for the delegate to
                            // finish, the loop variable i captured by the delegate still holds
                            // this iteration's value when it runs.
                            for (int i = 0; i < e.SatListResp.m_SatEntryList.m_Items.Count; i++)
                            {
                                method = delegate
                                {
                                    SatelliteItem item = new SatelliteItem(e.SatListResp.m_SatEntryList.m_Items[i]);
                                    satListData.Add(item);
                                };
                                this.Invoke(method);
                            }

                            this.Invoke((MethodInvoker)delegate
                            {
                                satListDataGrid.Refresh();
                                // Orders by the Location column. The programmatic sort also raises
                                // Sorted, which reapplies the filter and sets canRemove back to
                                // true.
                                satListDataGrid.Sort(satListDataGrid.Columns[2], ListSortDirection.Ascending);
                                // Filters only when both site coordinates have text, because the
                                // filter splits them on spaces and indexes the second token.
                                if (latitude.Value != "" && latitude.Value != null && longitude.Value != "" && longitude.Value != null)
                                    this.visibleCheckbox_CheckedChanged(null, null);
                            });
                            
                            // A fresh list from the controller makes the Save button effective
                            // again.
                            saveNeeded = true;
                            listRefreshing = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for the list once the form is on screen; the reply fills the grid through
        /// remoteConnection_SatListRespEvent. The button state repeats the login handler's rule for
        /// the level already stored.
        /// </summary>
        private void SatList_Shown(object sender, EventArgs e)
        {
            remoteConnection.SendSatListReq();
            if (userLevel >= 4)
            {
                this.importTLEButton.Visible = true;
            }
            else
            {
                this.importTLEButton.Visible = false;
            }
        }

        /// <summary>
        /// Column 8 is the Remove button column and column 1 the name. A RowIndex of -1 is the
        /// header row and is ignored.
        /// </summary>
        private void satListDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            bool validSelectedCell = e.RowIndex != -1;
            if (e.ColumnIndex == 8 && validSelectedCell && canRemove == true)
            {
                QuestionTextBox question = new QuestionTextBox();
                question.setTitle("Please Confirm");
                question.setMessage("This will remove \"" + satListDataGrid[1, e.RowIndex].Value.ToString() + "\" from the Satellite List.  Are you sure you wish to remove this Satellite from the List?");
                question.setButtons("Yes", "No");
                // The question box's first button maps to Yes; any other result cancels the
                // removal.
                DialogResult result = question.ShowDialog();
                if (result == DialogResult.Yes)
                {
                    // Blocks further removals until the refreshed list has been sorted.
                    canRemove = false;
                    SatEntryList satList = new SatEntryList();
                    saveNeeded = false;
                    SatEntryList.Items satRow;
                    // Rebuilds the whole list without the clicked row, so the controller receives
                    // the complete remaining list rather than a single delete. One entry is
                    // created for each kept row.
                    for (int i = 0; i < satListData.Count; i++)
                    {
                        if (i != e.RowIndex)
                        {
                            satRow = satList.createItems(true);

                            satRow.m_Name.setValue(satListData[i].Name);
                            satRow.m_Position.setValue(satListData[i].Location.Value);
                            satRow.m_Pol.setValue(satListData[i].Pol);
                            satRow.m_Inclination.setValue(satListData[i].Inclination);
                            satRow.m_Id.setValue(satListData[i].ID);
                            satRow.m_Tleline1.setValue(satListData[i].TLE1);
                            satRow.m_Tleline2.setValue(satListData[i].TLE2);
                            // Use and UserCreated are sent as 0 or 1 in m_Use and m_User.
                            if (satListData[i].Use)
                                satRow.m_Use.Value = 1;
                            else
                                satRow.m_Use.Value = 0;
                            if (satListData[i].UserCreated)
                                satRow.m_User.Value = 1;
                            else
                                satRow.m_User.Value = 0;
                        }
                    }

                    // Save, then request: the reply replaces the grid contents, so the removal
                    // only shows after the controller answers.
                    remoteConnection.SendSatListSave(satList);

                    remoteConnection.SendSatListReq();
                }
            }
            else
                if (validSelectedCell)
                {
                    // Clicking a Pol cell opens its drop-down at once. BeginEdit must come first,
                    // because EditingControl exists only while a cell is being edited.
                    DataGridView senderGrid = (DataGridView)sender;
                    if ((senderGrid.Columns[e.ColumnIndex]) is DataGridViewComboBoxColumn)
                    {
                        senderGrid.BeginEdit(true);
                        ((ComboBox)senderGrid.EditingControl).DroppedDown = true;
                    }
                }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sends the grid as the new list only when saveNeeded is true, then asks for it back. If
        /// TLE cells were edited, it also offers to copy the current TLE lines into each profile
        /// whose SatTLENoradID matches a row's ID.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            if (saveNeeded == true)
            {
                SatEntryList satList = new SatEntryList();
                saveNeeded = false;
                SatEntryList.Items satRow;
                for (int i = 0; i < satListData.Count; i++)
                {
                    satRow = satList.createItems(true);

                    satRow.m_Name.setValue(satListData[i].Name);
                    satRow.m_Position.setValue(satListData[i].Location.Value);
                    satRow.m_Pol.setValue(satListData[i].Pol);
                    satRow.m_Inclination.setValue(satListData[i].Inclination);
                    satRow.m_Id.setValue(satListData[i].ID);
                    satRow.m_Tleline1.setValue(satListData[i].TLE1);
                    satRow.m_Tleline2.setValue(satListData[i].TLE2);
                    if (satListData[i].Use)
                        satRow.m_Use.Value = 1;
                    else
                        satRow.m_Use.Value = 0;
                    if (satListData[i].UserCreated)
                        satRow.m_User.Value = 1;
                    else
                        satRow.m_User.Value = 0;
                }

                remoteConnection.SendSatListSave(satList);

                remoteConnection.SendSatListReq();

                if (TLEChanged)
                {
                    DialogResult result = MessageBox.Show(this, "TLE Data was altered, do you wish to update the TLE Data in your existing Target Profiles?", "Please Confirm", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        bool TLE1Found, TLE2Found;
                        // For each profile, the first SatTLENoradID pair decides the satellite.
                        // The ID is compared as text with the row ID, so leading zeros must match
                        // exactly.
                        for (int i = 0; i < currentCSF.m_CsSets.Count; i++)
                        {
                            for (int j = 0; j < currentCSF.m_CsSets[i].m_CsPairs.Count; j++)
                            {
                                if (currentCSF.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue() == "SatTLENoradID")
                                {
                                    string satCatalog = currentCSF.m_CsSets[i].m_CsPairs[j].m_CsItemValue.getValue();
                                    for (int k = 0; k < satListData.Count; k++)
                                    {
                                        if (satListData[k].ID == satCatalog)
                                        {
                                            TLE1Found = false;
                                            TLE2Found = false;
                                            // Scans the same profile for both TLE line items and
                                            // stops once both are written. A profile that has only
                                            // one of them gets only that one.
                                            for (int l = 0; l < currentCSF.m_CsSets[i].m_CsPairs.Count; l++)
                                            {
                                                if (currentCSF.m_CsSets[i].m_CsPairs[l].m_CsItemConfig.getValue() == "SatTLELine1")
                                                {
                                                    currentCSF.m_CsSets[i].m_CsPairs[l].m_CsItemValue.setValue(satListData[k].TLE1);
                                                    TLE1Found = true;
                                                }
                                                if (currentCSF.m_CsSets[i].m_CsPairs[l].m_CsItemConfig.getValue() == "SatTLELine2")
                                                {
                                                    currentCSF.m_CsSets[i].m_CsPairs[l].m_CsItemValue.setValue(satListData[k].TLE2);
                                                    TLE2Found = true;
                                                }
                                                if (TLE1Found && TLE2Found)
                                                {
                                                    break;
                                                }
                                            }
                                            // Only the first matching row is used, and the outer
                                            // break ends this profile's scan after its first ID
                                            // pair.
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        // Sends "current" with no payload, then the edited profiles, then a new
                        // config set request.
                        remoteConnection.SendPutConfigFile("current", null);
                        remoteConnection.SendConfigSetSave(currentCSF);
                        remoteConnection.SendConfigSetReq();
                    }
                    // Cleared whichever answer is given, so the question comes once per batch of
                    // edits.
                    TLEChanged = false;
                }
            }
        }

        /// <summary>
        /// Needs a chosen file, an Overwrite or Append answer and a passing format check before the
        /// worker starts. Yes maps to Overwrite List and No to Append to List; any other result
        /// cancels.
        /// </summary>
        private void importTLEButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Select TLE File";
            openFileDialog.Filter = "Text (.txt)|*.txt";
            openFileDialog.FileName = "";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                QuestionTextBox question = new QuestionTextBox();
                question.setTitle("Please Confirm");
                question.setMessage("Do you wish to Overwrite the existing list, or would you rather Append to the existing List?");
                question.setButtons("Overwrite List", "Append to List");
                DialogResult result = question.ShowDialog();
                if(result == DialogResult.Yes){
                    overWriteList = true;
                }
                else if (result == DialogResult.No)
                {
                    overWriteList = false;
                }
                else{
                    return;
                }

                // Stored in a field because the format check and the worker both read the file by
                // path.
                importTLEName = openFileDialog.FileName;

                if (checkTLEFileFormat() == true)
                {

                    // The import runs on a pool thread. RunWorkerCompleted comes back on the UI
                    // thread to offer the profile update.
                    BackgroundWorker worker = new BackgroundWorker();
                    worker.DoWork += new DoWorkEventHandler(importTLEWorker_DoWork);
                    worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(importTLEWorker_RunWorkerCompleted);
                    worker.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show(this, "The format of the file supplied is not correct.  Please visit the www.celestrak.com for the correct format.", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        void importTLEWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<List<String>> tleDatabase;
            if (overWriteList)
            {
                using (StreamReader tleFile = new StreamReader(importTLEName))
                {
                    saveNeeded = false;
                    SatEntryList satList = new SatEntryList();
                    SatEntryList.Items satRow;
                    int year = 0;
                    double epoch = 0.0;
                    double dayFraction = 0.0;
                    double JD = 0.0;
                    double GMST_at_TLE_EPOCH = 0.0;
                    double rightAscension = 0.0;
                    double raan = 0.0, inclination = 0.0, argPerigee = 0.0, pointingLon = 0.0;
                    string line = "", tle1 = "", lastCommonName = "", satPosition = "", pointingHemisphere = "";

                    while ((line = tleFile.ReadLine()) != null)
                    {
                        // Blank lines are skipped, so line[0] is never read on an empty string.
                        if (line == String.Empty)
                            continue;
                        if (line[0] == '1')
                        {
                            tle1 = line;
                            Int32.TryParse(line.Substring(18, 2), out year);
                            Double.TryParse(line.Substring(20, 12), out dayFraction);
                        }
                        else if (line[0] == '2')
                        {
                            Double.TryParse(line.Substring(17, 8), out raan);
                            Double.TryParse(line.Substring(34, 8), out argPerigee);
                            Double.TryParse(line.Substring(43, 8), out rightAscension);
                            Double.TryParse(line.Substring(8, 8), out inclination);
                            satRow = satList.createItems(true);
                            satRow.m_Use.Value = 0;
                            satRow.m_User.Value = 0;
                            satRow.m_Name.setValue(lastCommonName);
                            satRow.m_Tleline1.setValue(tle1);
                            satRow.m_Tleline2.setValue(line);
                            // "##0.00" always gives two decimals: 0.0152 becomes "0.02" and 98.7
                            // becomes "98.70".
                            satRow.m_Inclination.setValue(inclination.ToString("##0.00"));
                            satRow.m_Id.setValue(line.Substring(2, 5));
                            satRow.m_Pol.setValue("Horizontal");

                            // epoch is a day number built from the year and the epoch day and
                            // offset by 1721425.5. JD then turns its distance from 2451545.0 into
                            // Julian centuries.
                            epoch = 365 * (year + 1999) + (year + 1999) / 4 - (year + 1999) / 100 + (year + 1999) / 400 + dayFraction - 1 + 1721425.5;

                            JD = (epoch - 2451545.0) / 36525;

                            // Sidereal angle at the epoch, in degrees. The linear term uses the
                            // day count again as JD times 36525. C# % keeps the sign of the left
                            // operand, so a negative value can remain.
                            GMST_at_TLE_EPOCH = (280.46061837 + (360.98564736629 * (JD * (36525))) + 0.000387933 * JD * JD - JD * JD * JD / 38710000) % 360.0;

                            // The three angles minus the sidereal angle give a longitude. For
                            // example, a sum of 50 with a sidereal angle of 100 gives -50, the
                            // next step lifts it to 310, and the fold below shows it as "50.00 W".
                            pointingLon = (raan + argPerigee + rightAscension - GMST_at_TLE_EPOCH) % 360.0;

                            if (pointingLon < 0)
                                pointingLon += 360;

                            // Below 180 reads as east. Anything else is folded to 360 minus itself
                            // and marked W, so 200 becomes "160.00 W".
                            if (pointingLon < 180)
                            {
                                pointingHemisphere = "E";
                                satPosition = pointingLon.ToString("##0.00") + " " + pointingHemisphere;
                            }
                            else
                            {
                                pointingLon = 360 - pointingLon;
                                pointingHemisphere = "W";
                                satPosition = pointingLon.ToString("##0.00") + " " + pointingHemisphere;
                            }

                            satRow.m_Position.setValue(satPosition);
                        }
                        else
                        {
                            // Any line that does not start with 1 or 2 is taken as a satellite
                            // name; Trim drops its padding.
                            lastCommonName = line.Trim();
                        }
                    }

                    // The overwrite list holds only the file's satellites; existing rows, custom
                    // ones included, are not carried over.
                    remoteConnection.SendSatListSave(satList);

                    remoteConnection.SendSatListReq();
                    // Handed to RunWorkerCompleted so the profiles are updated from exactly what
                    // was sent.
                    e.Result = satList;


                }
            }
            else
            {
                using (StreamReader tleFile = new StreamReader(importTLEName))
                {
                    tleDatabase = new List<List<String>>();
                    List<String> stringPair = new List<String>();
                    String line;
                    while ((line = tleFile.ReadLine()) != null)
                    {
                        if (line == String.Empty)
                            continue;
                        if (line[0] == '1')
                        {
                            stringPair.Add(line);
                        }
                        else if (line[0] == '2')
                        {
                            stringPair.Add(line);
                            tleDatabase.Add(stringPair);
                            stringPair = new List<String>();
                        }
                        else
                        {
                            stringPair.Add(line);
                        }
                    }
                }

                if (tleDatabase.Count > 0)
                {
                    int year;
                    double epoch = 0.0;
                    double dayFraction = 0.0;
                    double JD = 0.0;
                    double GMST_at_TLE_EPOCH = 0.0;
                    double rightAscension = 0.0;
                    double raan = 0.0, inclination = 0.0, argPerigee = 0.0, pointingLon = 0.0;
                    string satPosition;

                    SatEntryList satList = new SatEntryList();
                    SatEntryList.Items satRow;

                    bool satFoundInDatabase = false;

                    // Every existing row is kept in its place. A row whose ID equals a file
                    // group's catalog number takes that group's TLE lines, inclination and derived
                    // position, keeps its name, ID, Pol and Use, and gets m_User set to 0.
                    for (int i = 0; i < satListData.Count; i++)
                    {
                        satFoundInDatabase = false;
                        for (int j = 0; j < tleDatabase.Count; j++)
                        {
                            if (satListData[i].ID == tleDatabase[j][2].Substring(2, 5))
                            {
                                satRow = satList.createItems(true);
                                if (satListData[i].Use)
                                    satRow.m_Use.Value = 1;
                                else
                                    satRow.m_Use.Value = 0;
                                satRow.m_User.Value = 0;
                                satRow.m_Tleline1.setValue(tleDatabase[j][1].ToString());
                                satRow.m_Tleline2.setValue(tleDatabase[j][2].ToString());
                                Double.TryParse(tleDatabase[j][2].Substring(8, 8), out inclination);
                                satRow.m_Inclination.setValue(inclination.ToString("##0.00"));
                                satRow.m_Name.setValue(satListData[i].Name);
                                satRow.m_Id.setValue(satListData[i].ID);
                                satRow.m_Pol.setValue(satListData[i].Pol);

                                Int32.TryParse(tleDatabase[j][1].Substring(18, 2), out year);
                                Double.TryParse(tleDatabase[j][1].Substring(20, 12), out dayFraction);

                                epoch = 365 * (year + 1999) + (year + 1999) / 4 - (year + 1999) / 100 + (year + 1999) / 400 + dayFraction - 1 + 1721425.5;

                                JD = (epoch - 2451545.0) / 36525;

                                GMST_at_TLE_EPOCH = (280.46061837 + (360.98564736629 * (JD * (36525))) + 0.000387933 * JD * JD - JD * JD * JD / 38710000) % 360.0;

                                Double.TryParse(tleDatabase[j][2].Substring(17, 8), out raan);
                                Double.TryParse(tleDatabase[j][2].Substring(34, 8), out argPerigee);
                                Double.TryParse(tleDatabase[j][2].Substring(43, 8), out rightAscension);

                                pointingLon = (raan + argPerigee + rightAscension - GMST_at_TLE_EPOCH) % 360.0;                       

                                if (pointingLon < 0)
                                    pointingLon += 360;

                                if (pointingLon < 180)
                                {
                                    satPosition = pointingLon.ToString("##0.00") + " E";
                                }
                                else
                                {
                                    pointingLon = 360 - pointingLon;
                                    satPosition = pointingLon.ToString("##0.00") + " W";
                                }

                                satRow.m_Position.setValue(satPosition);
                                satFoundInDatabase = true;
                                break;
                            }
                        }
                        // Rows with no match in the file are copied unchanged.
                        if (satFoundInDatabase == false)
                        {
                            satRow = satList.createItems(true);
                            satRow.m_Name.setValue(satListData[i].Name);
                            satRow.m_Position.setValue(satListData[i].Location.Value);
                            satRow.m_Pol.setValue(satListData[i].Pol);
                            satRow.m_Inclination.setValue(satListData[i].Inclination);
                            satRow.m_Id.setValue(satListData[i].ID);
                            satRow.m_Tleline1.setValue(satListData[i].TLE1);
                            satRow.m_Tleline2.setValue(satListData[i].TLE2);
                            if (satListData[i].Use)
                                satRow.m_Use.Value = 1;
                            else
                                satRow.m_Use.Value = 0;
                            if (satListData[i].UserCreated)
                                satRow.m_User.Value = 1;
                            else
                                satRow.m_User.Value = 0;
                        }
                    }

                    // File groups whose catalog number matches no existing row are added after the
                    // existing rows, with the same defaults as an overwrite import.
                    for (int i = 0; i < tleDatabase.Count; i++)
                    {
                        bool catalogFound = false;
                        for (int j = 0; j < satListData.Count; j++)
                        {
                            if (tleDatabase[i][2].Substring(2, 5) == satListData[j].ID)
                            {
                                catalogFound = true;
                                break;
                            }
                        }
                        if (catalogFound == false)
                        {
                            satRow = satList.createItems(true);
                            satRow.m_Use.Value = 0;
                            satRow.m_User.Value = 0;
                            satRow.m_Name.setValue(tleDatabase[i][0].ToString().Trim());
                            satRow.m_Tleline1.setValue(tleDatabase[i][1].ToString());
                            satRow.m_Tleline2.setValue(tleDatabase[i][2].ToString());
                            Double.TryParse(tleDatabase[i][2].Substring(8, 8), out inclination);
                            satRow.m_Inclination.setValue(inclination.ToString("##0.00"));
                            satRow.m_Id.setValue(tleDatabase[i][2].Substring(2, 5));
                            satRow.m_Pol.setValue("Horizontal");

                            Int32.TryParse(tleDatabase[i][1].Substring(18, 2), out year);
                            Double.TryParse(tleDatabase[i][1].Substring(20, 12), out dayFraction);

                            epoch = 365 * (year + 1999) + (year + 1999) / 4 - (year + 1999) / 100 + (year + 1999) / 400 + dayFraction - 1 + 1721425.5;

                            JD = (epoch - 2451545.0) / 36525;

                            GMST_at_TLE_EPOCH = (280.46061837 + (360.98564736629 * (JD * (36525))) + 0.000387933 * JD * JD - JD * JD * JD / 38710000) % 360.0;

                            Double.TryParse(tleDatabase[i][2].Substring(17, 8), out raan);
                            Double.TryParse(tleDatabase[i][2].Substring(34, 8), out argPerigee);
                            Double.TryParse(tleDatabase[i][2].Substring(43, 8), out rightAscension);

                            pointingLon = (raan + argPerigee + rightAscension - GMST_at_TLE_EPOCH) % 360.0;

                            if (pointingLon < 0)
                                pointingLon += 360;

                            if (pointingLon < 180)
                            {
                                satPosition = pointingLon.ToString("##0.00") + " E";
                            }
                            else
                            {
                                pointingLon = 360 - pointingLon;
                                satPosition = pointingLon.ToString("##0.00") + " W";
                            }

                            satRow.m_Position.setValue(satPosition);
                        }
                    }

                    remoteConnection.SendSatListSave(satList);

                    remoteConnection.SendSatListReq();
                    e.Result = satList;
                }
                else
                {
                    saveNeeded = true;
                    this.Invoke((MethodInvoker)delegate
                    {
                        saveButton.PerformClick();
                    });
                }
            }
        }

        void importTLEWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Profiles are updated from the list the import sent, since the controller's reply may
            // not be in yet, or from satListData when the import sent none. This handler runs on
            // the UI thread, so the message box and list reads are on that thread.
            if (hasTLE)
            {
                // Holds pairs of a profile index and a catalog number, taken from the first
                // SatTLENoradID pair of each profile. Profiles without such a pair are left out.
                List<List<int>> TLESetLocation = new List<List<int>>();
                List<int> columns;
                DialogResult result = MessageBox.Show(this, "Do you wish to update the TLE Line 1 and TLE Line 2 parameters for all of your Profiles?", "Please Confirm", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    for (int i = 0; i < currentCSF.m_CsSets.Count; i++)
                    {

                        for (int j = 0; j < currentCSF.m_CsSets[i].m_CsPairs.Count; j++)
                        {
                            if (currentCSF.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue() == "SatTLENoradID")
                            {
                                columns = new List<int>();
                                columns.Add(i);
                                int noradID;
                                // Parsed as an integer, so unlike the Save path "025544" and
                                // "25544" match. Text that does not parse gives 0.
                                Int32.TryParse(currentCSF.m_CsSets[i].m_CsPairs[j].m_CsItemValue.toString(), out noradID);
                                columns.Add(noradID);
                                TLESetLocation.Add(columns);
                                break;
                            }
                        }
                    }

                    IList<SatelliteItem> importedList = satListData;
                    if (e.Error == null && e.Result != null)
                        importedList = ((SatEntryList)e.Result).m_Items.Select(item => new SatelliteItem(item)).ToList();
                    // Each imported satellite is checked against every listed profile, so several
                    // profiles with the same catalog number all get the new lines.
                    for (int i = 0; i < importedList.Count; i++)
                    {
                        int satCatalog;
                        Int32.TryParse(importedList[i].ID.ToString(), out satCatalog);
                        for (int j = 0; j < TLESetLocation.Count; j++)
                        {
                            if (TLESetLocation[j][1] == satCatalog)
                            {
                                bool TLE1Found = false;
                                bool TLE2Found = false;
                                for (int k = 0; k < currentCSF.m_CsSets[TLESetLocation[j][0]].m_CsPairs.Count; k++)
                                {
                                    if (currentCSF.m_CsSets[TLESetLocation[j][0]].m_CsPairs[k].m_CsItemConfig.getValue() == "SatTLELine1")
                                    {
                                        currentCSF.m_CsSets[TLESetLocation[j][0]].m_CsPairs[k].m_CsItemValue.setValue(importedList[i].TLE1);
                                        TLE1Found = true;
                                    }
                                    if (currentCSF.m_CsSets[TLESetLocation[j][0]].m_CsPairs[k].m_CsItemConfig.getValue() == "SatTLELine2")
                                    {
                                        currentCSF.m_CsSets[TLESetLocation[j][0]].m_CsPairs[k].m_CsItemValue.setValue(importedList[i].TLE2);
                                        TLE2Found = true;
                                    }
                                    if (TLE1Found && TLE2Found)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Same send order as the Save path: "current" with null, then the edited
                    // profiles, then a new request.
                    remoteConnection.SendPutConfigFile("current", null);
                    remoteConnection.SendConfigSetSave(currentCSF);
                    remoteConnection.SendConfigSetReq();
                }
            }
        }

        /// <summary>
        /// Accepts only repeating groups of a name line, a line starting with 1 and a line starting
        /// with 2, with blank lines ignored. It returns true once at least one group is complete,
        /// and any out-of-order line ends the scan with false. Examples: name, 1, 2 passes; 1, 2
        /// with no name fails on its first line; an empty file returns false; a trailing name after
        /// a complete group leaves the result true.
        /// </summary>
        bool checkTLEFileFormat()
        {
            bool isTLEFormatCheck = false;
            using (StreamReader tleFile = new StreamReader(importTLEName))
            {
                String line;
                bool foundFirstLine = false;
                bool foundSecondLine = false;
                try
                {
                    while ((line = tleFile.ReadLine()) != null)
                    {
                        if (line == String.Empty)
                            continue;
                        if (foundFirstLine == true)
                        {
                            if (foundSecondLine == true)
                            {
                                if (line[0] == '2')
                                {
                                    foundFirstLine = false;
                                    foundSecondLine = false;
                                    isTLEFormatCheck = true;
                                }
                                else
                                {
                                    isTLEFormatCheck = false;
                                    break;
                                }
                            }
                            else
                            {
                                if (line[0] == '1')
                                {
                                    foundSecondLine = true;
                                }
                                else
                                {
                                    isTLEFormatCheck = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (line[0] != '1' && line[0] != '2')
                            {
                                foundFirstLine = true;
                            }
                            else
                            {
                                isTLEFormatCheck = false;
                                break;
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                    // Read errors give false instead of propagating.
                    isTLEFormatCheck = false;
                    return isTLEFormatCheck;
                }
            }
            return isTLEFormatCheck;
        }

        /// <summary>
        /// Opens the add dialog 10 pixels below and right of this form. On OK it sends the whole
        /// current list plus one new entry marked used and user created, then asks for the list
        /// again.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            SatListAdd satAdd = new SatListAdd();
            satAdd.Location = new Point(this.Location.X + 10, this.Location.Y + 10);
            satAdd.setSatList(satListData);
            if (satAdd.ShowDialog() == DialogResult.OK)
            {
                saveNeeded = false;
                SatEntryList satList = new SatEntryList();
                SatEntryList.Items satRow;
                for (int i = 0; i < satListData.Count; i++)
                {
                    satRow = satList.createItems(true);

                    satRow.m_Name.setValue(satListData[i].Name);
                    satRow.m_Position.setValue(satListData[i].Location.Value);
                    satRow.m_Pol.setValue(satListData[i].Pol);
                    satRow.m_Inclination.setValue(satListData[i].Inclination);
                    satRow.m_Id.setValue(satListData[i].ID);
                    satRow.m_Tleline1.setValue(satListData[i].TLE1);
                    satRow.m_Tleline2.setValue(satListData[i].TLE2);
                    if (satListData[i].Use)
                        satRow.m_Use.Value = 1;
                    else
                        satRow.m_Use.Value = 0;
                    if (satListData[i].UserCreated)
                        satRow.m_User.Value = 1;
                    else
                        satRow.m_User.Value = 0;
                }

                satRow = satList.createItems(true);

                satRow.m_Use.Value = 1;
                satRow.m_User.Value = 1;
                satRow.m_Name.setValue(satAdd.name.Text);
                float satPosition;
                // Text that does not parse gives 0. For example, "12.5" with Western becomes
                // "12.50 W"; any hemisphere other than "Western" gets E.
                float.TryParse(satAdd.longitude.Text.Trim(), out satPosition);
                String tempPosition = satPosition.ToString("##0.00");
                if (satAdd.hemisphere.SelectedItem.ToString() == "Western")
                    tempPosition += " W";
                else
                    tempPosition += " E";
                satRow.m_Position.setValue(tempPosition);
                satRow.m_Pol.setValue(satAdd.polarization.SelectedItem.ToString());
                float satInclination;
                // Same parse rule: text that does not parse is stored as "0.00".
                float.TryParse(satAdd.inclination.Text.Trim(), out satInclination);
                satRow.m_Inclination.setValue(satInclination.ToString("##0.00"));
                satRow.m_Id.setValue(satAdd.noradID.Text);
                satRow.m_Tleline1.setValue(satAdd.tle1.Text);
                satRow.m_Tleline2.setValue(satAdd.tle2.Text);

                remoteConnection.SendSatListSave(satList);

                remoteConnection.SendSatListReq();
            }
        }

        private void SatList_Load(object sender, EventArgs e)
        {
            // One ToolTip serves all three buttons; the delays are in milliseconds.
            ToolTip importTLEButtonToolTip = new ToolTip();

            // Set up the delays for the ToolTip.
            importTLEButtonToolTip.AutoPopDelay = 5000;
            importTLEButtonToolTip.InitialDelay = 1000;
            importTLEButtonToolTip.ReshowDelay = 500;

            // Set up the ToolTip text for the Buttons.
            importTLEButtonToolTip.SetToolTip(this.importTLEButton, "This is used to import a NORAD Two-Line Element Set (www.celestrak.com) Satellite Database");
            importTLEButtonToolTip.SetToolTip(this.addButton, "This is used to add a Custom User generated Satellite");
            importTLEButtonToolTip.SetToolTip(this.saveButton, "This is used to save any changes made to the Satellite List");
        }

        /// <summary>
        /// When checked, shows only rows whose satellite longitude lies within deltaLongitude of
        /// the site longitude; when unchecked, shows every row. Binding is suspended around the
        /// loop because the grid will not hide the current row while its currency manager is bound.
        /// The list and sort handlers call it with null arguments, which neither parameter use
        /// depends on.
        /// </summary>
        private void visibleCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            CurrencyManager currencyManager1 = (CurrencyManager)(satListDataGrid.BindingContext[satListDataGrid.DataSource]);
            currencyManager1.SuspendBinding();
            int firstVisibleRow = -1;

            if (visibleCheckbox.Checked)
            {
                double deltaLongitude = calculateDeltaLongitude(latitude.Value.TrimStart());
                String[] tempLong = longitude.Value.Trim().Split(' ');
                double longmin;
                Double.TryParse(tempLong[0], out longmin);
                // The site longitude must contain a space before its hemisphere; W makes it
                // negative.
                if (tempLong[1] == "W")
                    longmin *= -1;

                for (int i = 0; i < satListDataGrid.Rows.Count; i++)
                {
                    // Column 2 is Location, in the same "number hemisphere" form the positions are
                    // built in, so "50.00 W" becomes -50.
                    String[] tempSatLong = satListDataGrid[2, i].Value.ToString().Trim().Split(' ');
                    double satlong;
                    Double.TryParse(tempSatLong[0], out satlong);
                    if (tempSatLong[1] == "W")
                        satlong *= -1;
                    // The window is compared on the signed difference wrapped into [-180, 180].
                    // Example: a site at 10 W with delta 81.30 keeps 91.30 W through 71.30 E.
                    double diffLong = (satlong - longmin) % 360.0;
                    if (diffLong > 180.0)
                        diffLong -= 360.0;
                    else if (diffLong < -180.0)
                        diffLong += 360.0;
                    if (Math.Abs(diffLong) <= deltaLongitude)
                    {
                        satListDataGrid.Rows[i].Visible = true;
                        // Remembers the first shown row so the grid can scroll to it, since
                        // FirstDisplayedScrollingRowIndex must name a visible row.
                        if (firstVisibleRow == -1)
                            firstVisibleRow = i;
                    }
                    else
                    {
                        satListDataGrid.Rows[i].Visible = false;
                    } 
                }
            }
            else
            {
                for (int i = 0; i < satListDataGrid.Rows.Count; i++)
                {
                    satListDataGrid.Rows[i].Visible = true;
                }
                firstVisibleRow = 0;
            }

            // Skipped when no row is shown or the grid is empty.
            if (firstVisibleRow >= 0 && firstVisibleRow < satListDataGrid.Rows.Count)
                satListDataGrid.FirstDisplayedScrollingRowIndex = firstVisibleRow;
            currencyManager1.ResumeBinding();
        }

        /// <summary>
        /// Turns the site latitude into the half-width of the longitude window: acos(0.15126 /
        /// cos|lat|), in degrees. At latitude 0 this is about 81.30 and at 60 about 72.39. Above
        /// about 81.3 degrees the argument exceeds 1, Acos returns NaN, and the filter hides every
        /// row. Only the first space-separated token is read, and Math.Abs ignores its sign.
        /// </summary>
        private double calculateDeltaLongitude(String lat)
        {
            double deltaLongitude = 0.0;
            String[] parseLatitude = lat.Split(' ');
            double latitudeMin;
            Double.TryParse(parseLatitude[0], out latitudeMin);

            deltaLongitude = Math.Acos(0.15126 * (1 / Math.Cos(Math.Abs(latitudeMin * (Math.PI / 180.0)))));
            deltaLongitude *= 180.0 / Math.PI;
            return deltaLongitude;
        }

        private void satListDataGrid_Sorted(object sender, EventArgs e)
        {
            // Reapplies the filter to the reordered rows when both coordinates have text, then
            // allows removals again.
            if (latitude.Value != "" && latitude.Value != null && longitude.Value != "" && longitude.Value != null)
                this.visibleCheckbox_CheckedChanged(null, null);
            canRemove = true;
        }

        private void SatList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the list copy blocks closing; pending sends do not.
            if (listRefreshing == true)
            {
                e.Cancel = true;
                MessageBox.Show(this, "Unable to Close while Save in Progress.  Please wait and try again.");
            }
        }

        /// <summary>
        /// Builds a new profile file with one set for each incoming set, under the same name. Each
        /// controller item in the "Target Specific" category is added as a pair with the
        /// controller's value, and then incoming pairs overwrite the value of the pair with the
        /// same item name. Incoming items outside that category are dropped, and items missing from
        /// the incoming set keep the controller value.
        /// </summary>
        ConfigSetFile returnConfigSetFile(ConfigSetFile setFile)
        {
            String controllerDataCategory = "Target Specific";
            //begin build new configSetFile
            ConfigSetFile outFile = new ConfigSetFile();
            for (int i = 0; i < setFile.m_CsSets.Count(); i++)
            {
                ConfigSetFile.CsSets cs_set = new ConfigSetFile.CsSets();
                cs_set.m_CsName.setValue(setFile.m_CsSets[i].m_CsName.getValue());

                //put controller defaults
                for (int j = 0; j < remoteConnection.ControllerConfig.Count; j++)
                {
                    if (remoteConnection.ControllerConfig[j].Category == controllerDataCategory)
                    {
                        ConfigSet.CsPairs cs_pair = cs_set.createCsPairs(true);
                        cs_pair.m_CsItemConfig.setValue(remoteConnection.ControllerConfig[j].ItemName);
                        cs_pair.m_CsItemValue.setValue(remoteConnection.ControllerConfig[j].Value.ToString());
                    }
                }//put in controllerdefaults

                // The set is both attached as a child and added to m_CsSets; the loop below reads
                // it back through m_CsSets.
                outFile.AddChild(cs_set);
                outFile.m_CsSets.Add(cs_set);

                //put in current set values
                for (int j = 0; j < setFile.m_CsSets[i].m_CsPairs.Count; j++)
                {
                    // Reads outFile.m_CsSets at index i, which relies on the set just added
                    // sitting at the same position as its source set.
                    for (int k = 0; k < outFile.m_CsSets[i].m_CsPairs.Count; k++)
                    {
                        if (setFile.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue() == outFile.m_CsSets[i].m_CsPairs[k].m_CsItemConfig.getValue())
                        {
                            outFile.m_CsSets[i].m_CsPairs[k].m_CsItemValue.setValue(setFile.m_CsSets[i].m_CsPairs[j].m_CsItemValue.getValue());
                            break;
                        }
                    }

                } // put in existing sets

            }
            return outFile;
        }

        /// <summary>
        /// Columns 6 and 7 are TLE1 and TLE2, and header changes with RowIndex -1 are ignored. Only
        /// Save reads the flag.
        /// </summary>
        private void satListDataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 6 || e.ColumnIndex == 7)
                    TLEChanged = true;
            }
        }
    }
}
