/*
 * Moves DRALEDOR configuration data between the GUI, local files and the remote target. The
 * encrypted upload worker reads the file at configFilePath, decodes it with DecryptString, turns
 * its key=value lines into a FormDataType and sends it over remoteConnection, then drives WinSCP
 * to stop two processes on the target. The profile and signal source uploads parse a
 * quoted-attribute text format into parallel name, config and value lists. From these they rebuild
 * a ConfigSetFile, store it in tarConfigCurrent/tarConfigOld or sigConfigCurrent/sigConfigOld, and
 * push it to the target. The matching downloads write that same format back out from those fields.
 * configFilePath is shared state: performCoreDownloadLogic sets it before its worker reads it, and
 * the encrypted upload reads it too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Data;
using System.Resources;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using XMLObjectCS;

namespace DRALEDORRemote
{
	public partial class Configuration : Form
	{
        /*
         * This is the logic for the encrypted config upload.
         *
         * This will upload the config file that is encrypted to the target
         * 
         */
        private void encryptedConfigUploadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Both global flags are set before the file is read, so they stay set even if reading
            // or decoding throws further down.
            Globals.configUploaded = true;
            Globals.isConfigEncrypted = true;
            string fieldString = null;
            string valueString = null;
            
            string line;
            string encryptedConfig = "";
            // configFilePath is a form field read on the worker thread at the moment the worker
            // starts. Lines are joined with no separator, so line breaks in the file are dropped;
            // block boundaries come only from the "&&" markers DecryptString splits on.
            StreamReader file = new StreamReader(configFilePath);
            while ((line = file.ReadLine()) != null)
            {
                encryptedConfig = encryptedConfig + line;
            }
            file.Close();

            string encryptedText = encryptedConfig;
            string decryptedText = DecryptString(encryptedText);
            // The loop starts at index 1 and stops before the last two entries, so the first line
            // and the final two lines are never parsed. For example, 10 lines give indexes 1 to 7.
            string[] serialLines = decryptedText.Split('\n');
            for(int i = 1; i < serialLines.Length-2; i ++)
            {
                Console.WriteLine("ser_conf : " + i + " is " + serialLines[i]);
                // Parsing stops early at either end marker; any key=value lines after it are
                // ignored.
                if(serialLines[i].Contains("#DRALEDORConfig End") || serialLines[i] == "#DRALEDORSecureUpload")
                {
                    break;
                }
                if(serialLines[i].Contains("="))
                {
                    // Splitting with a count of 2 keeps any further '=' inside the value, so
                    // "a=b=c" gives field "a" and value "b=c".
                    string[] serialValue = serialLines[i].Split(new char[] { '=' }, 2);
                    // Both accumulators start as null, and concatenating null with '&' yields
                    // "&name". Each string therefore begins with '&', and its split has an empty
                    // first element, which is why the loop at 65 starts at 1. If no line contained
                    // '=', fieldString stays null and the Split at 60 throws.
                    fieldString = fieldString + '&' + serialValue[0];
                    valueString = valueString + '&' + serialValue[1];

                }    
            }
            // Login is sent before any configuration data so the later update and put calls follow
            // it on the same connection.
            remoteConnection.SendLogin("USERNAME_PLACEHOLDER", "PASSWORD_PLACEHOLDER");
            // '&' is the separator here, so a name or value must not itself contain '&', or the
            // two arrays lose their index pairing.
            string[] fieldValues = fieldString.Split('&');
            string[] valueValues = valueString.Split('&');
            string finalField = "";
            string finalValue = "";

            // Index 0 is the empty element produced by the leading '&'. The 10 ms sleep paces each
            // item.
            for(int i = 1; i < fieldValues.Length; i++)
            {
                System.Threading.Thread.Sleep(10);
                string rawField;
                // Removes the literal two-character text "^M" (caret then M), not a control
                // character.
                if(valueValues[i].ToString().Contains("^M"))
                {
                    rawField = valueValues[i].ToString();
                    rawField = rawField.Replace("^M", "");
                }
                else
                {
                    rawField = valueValues[i].ToString();
                }

                // ASCII encoding turns any non-ASCII character into '?'. The loop then copies
                // every byte except 13 (carriage return) into characters, so "ab\r" becomes "ab".
                byte[] fiveStringField = Encoding.ASCII.GetBytes(rawField);
                string bytes = "";
                string characters = "";
                foreach (byte s in fiveStringField)
                {
                    bytes = bytes + s + " = " + (char)s + "\n";
                    if(s != 13)
                    {
                        characters = characters + (char)s;
                    }   
                }
                // Each entry is rebuilt with a trailing '&', so the splits at 93 and 94 end with
                // an empty element; the loop at 96 stops at Length-1 to skip it.
                finalField = finalField + fieldValues[i] + "&";
                finalValue = finalValue + characters + "&";
            }
            string[] configNames = finalField.Split('&');
            string[] configValues = finalValue.Split('&');
            FormDataType sendData = new FormDataType();
            for(int i = 0; i < configNames.Length-1; i++)
            {
                // m_Data[i] is filled right after createData, so this relies on each call adding
                // exactly the i-th entry.
                sendData.createData(true);
                sendData.m_Data[i].m_Name.setValue(configNames[i]);
                sendData.m_Data[i].m_Value.setValue(configValues[i]);
            }
            // configSaveCheck is held true around SendConfigUpdate, with one-second pauses on both
            // sides, and cleared before the put request.
            remoteConnection.configSaveCheck = true;
            System.Threading.Thread.Sleep(1000);
            remoteConnection.SendConfigUpdate(sendData);
            System.Threading.Thread.Sleep(1000);
            remoteConnection.configSaveCheck = false;
            remoteConnection.SendPutConfigFile("current", null);
            System.Diagnostics.Process process = new System.Diagnostics.Process();

            // WinSCP runs as a child process fed through standard input. "call" runs a shell
            // command on the remote side, here stopping the processes named maintenanceServer and
            // draledor.rom. winscpWaitForExit then blocks the worker until WinSCP ends.
            WinSCP.startWinSCP(process);

            process.StandardInput.WriteLine("call killall maintenanceServer");
            process.StandardInput.WriteLine("call killall draledor.rom");
            WinSCP.winscpWaitForExit(process);
            
        }

        /*
         * This is the logic to be used when decrypting a string
         * 
         * This will read through an encrypted string that is split up by the "&&" character and will decode each section using the logic required
         */
        string DecryptString(string EncryptedText)
        {
            string decrypt = "";
            // Each "&&"-separated block decodes to exactly one output character. '&' has no
            // special meaning in a regex, so this is a plain literal split.
            string[] finalBlock = Regex.Split(EncryptedText, "&&");
            int current;
            string decryptedChar = "";
            for (int j = 0; j < finalBlock.Length; j++)
            {
                string eachBlock = finalBlock[j];
                string encryptedValue = "";
                decryptedChar = "";
                for (int i = 0; i < eachBlock.Length; i++)
                {
                    // Each character contributes its code minus 32; for example 'A' (65) gives 33.
                    // A negative result only triggers a message box and is still appended.
                    current = Convert.ToInt32(eachBlock[i]);
                    current = current - 32;
                    if(current < 0)MessageBox.Show(current.ToString()+" for ["+eachBlock[i]+"]");
                    // Inside the loop i never equals Length, so in even-length blocks every value
                    // from 0 to 9 gets a leading "0". In odd-length blocks every such value except
                    // the last character's is padded.
                    if(eachBlock.Length%2==0 )
                    {
                        if (current <= 9 && i != eachBlock.Length )
                        {
                            encryptedValue = encryptedValue + "0";
                        }
                    }
                    else
                    {
                        
                        if (current <= 9 && i != eachBlock.Length - 1)
                        {
                            encryptedValue = encryptedValue + "0";
                        }
                    }
                    
                    // Worked example: a block whose characters give values 1, 26 and 75 has odd
                    // length. The first value is padded to "01", giving "012675", which parses to
                    // 12675. 12675/3 is 4225, and its square root 65 yields 'A'.
                    encryptedValue = encryptedValue + current;
                    
                }
                int encryptedInt;
                // If parsing fails (an empty block, or digits beyond int range), encryptedInt is 0
                // and the block decodes to char 0. An empty block appears, for example, after a
                // trailing "&&".
                int.TryParse(encryptedValue, out encryptedInt);
                // Integer division truncates before the square root is taken.
                int tempInt = encryptedInt / 3;
                double tempdouble = tempInt;
                // Convert.ToInt32(double) rounds to the nearest integer, with halves going to the
                // even neighbour.
                int finalInt = Convert.ToInt32(Math.Sqrt(tempdouble));
                // A result of 33 is replaced by 10, the '\n' code that
                // encryptedConfigUploadWorker_DoWork splits lines on.
                if (finalInt == 33) finalInt = 10;
                decryptedChar = decryptedChar + (char)finalInt;
                decrypt = decrypt + decryptedChar;
            }
            return decrypt;
        }
        /*
         * Target Logic
         */

        /*
         * This is the logic for downloading the DRALEDOR config file
         * 
         * This will open a Save Dialog for the user to save the config file
         */
        private void performCoreDownloadLogic()
        {
            SaveFileDialog saveCoreDialogue = new SaveFileDialog();
            saveCoreDialogue.Title = "Select Location to Download Config File";
            saveCoreDialogue.FileName = "DRALEDOR.conf";
            saveCoreDialogue.Filter = "Conf (*.conf)|*.conf";
            if (saveCoreDialogue.ShowDialog() == DialogResult.OK)
            {
                // The chosen path goes into the shared configFilePath field, which
                // configDownloadWorker_DoWork reads on its own thread.
                configFilePath = saveCoreDialogue.FileName;

                // A fresh BackgroundWorker is created on each call, with no completion or error
                // handler attached.
                BackgroundWorker configDownloadWorker = new BackgroundWorker();
                configDownloadWorker.DoWork += new DoWorkEventHandler(configDownloadWorker_DoWork);
                configDownloadWorker.RunWorkerAsync();
            }
        }

        /*
         * This handles the logic for the config download.  WinSCP is used to download the files to the location specified.
         */
        private void configDownloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            WinSCP.startWinSCP(process);
            // Fetches /etc/DRALEDOR.conf from the target. The local path is quoted so paths
            // containing spaces stay one argument.
            process.StandardInput.WriteLine(String.Format("get /etc/DRALEDOR.conf \"{0}\"", configFilePath));
            WinSCP.winscpWaitForExit(process);
            // The completion message is shown from the worker thread, with the form as owner.
            MessageBox.Show(this, "Config File Download Complete.");
        }

        /*
         * This is the logic of the Configuration Target Upload.
         * 
         * This will ask the user if they wish to add data to the existing profiles, or overwrite the current profiles completely with the uploaded profile
         * 
         * Upon selecting a file it will upload the profiles to the DRALEDOR, and create the same profiles in the GUI
         */
        private void performTargetUploadLogic()
        {
            // overwrite is reused as a "proceed with this file" flag; declining the file-name
            // warning sets it false and skips the import.
            bool overwrite = true;
            QuestionTextBox qTextBox = new QuestionTextBox();
            qTextBox.setTitle("Please Choose");
            qTextBox.setMessage("Do you wish to overwrite the existing Profiles, or do you wish to append to the Existing Profiles?");
            qTextBox.setButtons("Overwrite", "Append");
            // Yes leads to the replacing branch and No to the merging branch; any other result
            // does nothing.
            DialogResult diagOverwrite = qTextBox.ShowDialog();

            //Overwrite Entire Profile, Prompt to continue, Load profile storing everything into lists because it doesnt show the entire filepath, Create file and upload it
            if(diagOverwrite == DialogResult.Yes)
            {
                overwrite = true;
                DialogResult diagOW = MessageBox.Show(this, "Current Profile Data will be lost, Continue?", "Import Profile File", MessageBoxButtons.YesNo);

                if (diagOW == DialogResult.Yes)
                {
                    openFileDialog.RestoreDirectory = true;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The file-name check only warns; the user can still import a file whose
                        // name lacks "configset".
                        if(!openFileDialog.FileName.Contains("configset"))
                        {
                            DialogResult diagTest = MessageBox.Show(this, "This does not look like the correct type of file (draledor.configset.conf).  Are you sure you wish to use this file?", "Please Confirm", MessageBoxButtons.YesNo);
                            if (diagTest == DialogResult.Yes) overwrite = true; else overwrite = false;
                        }
                
                        if(overwrite)
                        {
                
                            ConfigSetFile tarConfigNew = new ConfigSetFile();
                            StreamReader configReader = new StreamReader(openFileDialog.FileName);
                            string fileString = configReader.ReadToEnd();
                            configReader.Close();
                            string[] fileSplit;
                            List<string> csSetNameList = new List<string>();
                            List<List<string>> csItemConfig = new List<List<string>>();
                            List<List<string>> csItemValue = new List<List<string>>();

                            List<string> csItemConfigSub = new List<string>();
                            List<string> csItemValueSub = new List<string>();

                            // Splitting on '>' then on '"' makes attribute names and values
                            // alternate. For example, <cs.pairs cs.item.config="A"
                            // cs.item.value="B"/ becomes ["<cs.pairs cs.item.config=", "A", "
                            // cs.item.value=", "B", "/"].
                            fileSplit = fileString.Split('>');
                            foreach (string line in fileSplit)
                            {
                                string lineString = line as string;
                                string[] lineSplit = lineString.Split('"');
                                for (int i = 0; i < lineSplit.Length; i++)
                                {
                                    // When an element holds an attribute name, i is advanced so
                                    // the next element is taken as its value and is not tested as
                                    // a name. The name therefore must be followed by a quoted
                                    // value, or the index runs past the array.
                                    if (lineSplit[i].Contains("cs.name"))
                                    {
                                        // A new cs.name closes the previous set: its pending pairs
                                        // are copied and the working lists cleared. A set with no
                                        // cs.item.config entries adds no list here, so
                                        // csItemConfig[i] matches csSetNameList[i] only when every
                                        // set but the last has a pair.
                                        if (csItemConfigSub.Count > 0)
                                        {
                                            List<string> configList = new List<string>();
                                            List<string> valueList = new List<string>();
                                            foreach (string st in csItemConfigSub)
                                            {
                                                string s = st as string;
                                                string val = s as string;
                                                configList.Add(val);
                                            }
                                            foreach (string sv in csItemValueSub)
                                            {
                                                string s = sv as string;
                                                string val = s as string;
                                                valueList.Add(val);
                                            }
                                            csItemConfig.Add(configList);
                                            csItemValue.Add(valueList);
                                            csItemConfigSub.Clear();
                                            csItemValueSub.Clear();
                                        }
                                        i = i + 1;
                                        csSetNameList.Add(lineSplit[i]);
                                    }
                                    else if (lineSplit[i].Contains("cs.item.config"))
                                    {
                                        i = i + 1;
                                        csItemConfigSub.Add(lineSplit[i]);
                                    }
                                    else if (lineSplit[i].Contains("cs.item.value"))
                                    {
                                        i = i + 1;
                                        csItemValueSub.Add(lineSplit[i]);
                                    }
                                }
                            }
                            // The last set's pairs are only added after the loop, because no
                            // further cs.name closes them.
                            csItemConfig.Add(csItemConfigSub);
                            csItemValue.Add(csItemValueSub);
                            for (int i = 0; i < csSetNameList.Count; i++)
                            {
                                ConfigSetFile.CsSets tarConfigSubNew = tarConfigNew.createCsSets(true);
                                tarConfigSubNew.m_CsName.setValue(csSetNameList[i].ToString());
                                // Values are read at the same index j as configs, so each set
                                // needs at least as many cs.item.value entries as cs.item.config
                                // entries.
                                for (int j = 0; j < csItemConfig[i].Count; j++)
                                {
                                    ConfigSet.CsPairs csConfigSubNew = tarConfigSubNew.createCsPairs(true);
                                    csConfigSubNew.m_CsItemConfig.setValue(csItemConfig[i][j].ToString());
                                    csConfigSubNew.m_CsItemValue.setValue(csItemValue[i][j].ToString());
                                }
                            }

                            // Both fields are built from tarConfigNew through separate calls; the
                            // second argument is 0 here and 1 in the signal upload.
                            tarConfigCurrent = returnConfigSetFile(tarConfigNew, 0);
                            tarConfigOld = returnConfigSetFile(tarConfigNew, 0);

                            populateProfileSelection();
                            // The last profile in the refreshed list is selected and then saved,
                            // requested and selected on the target. With no profiles, Count-1 is
                            // -1, SelectedItem is null, and the ToString call at 321 throws.
                            profileSelection.SelectedIndex = profileSelection.Items.Count - 1;
                            remoteConnection.SendConfigSetSave(tarConfigCurrent);
                            remoteConnection.SendConfigSetReq();
                            remoteConnection.SendConfigSetSelect(profileSelection.SelectedItem.ToString());
                            MessageBox.Show(this, "Profile Data Imported");
                        }
                    }
                }
            }
            else if(diagOverwrite == DialogResult.No) //Not overwriting.  Load the profile.  Add all the names into another list
            {
                overwrite = true;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if(!openFileDialog.FileName.Contains("configset"))
                    {
                        DialogResult diagTest = MessageBox.Show(this, "This does not look like the correct type of file (draledor.configset.conf).  Are you sure you wish to use this file?", "Please Confirm", MessageBoxButtons.YesNo);
                        if (diagTest == DialogResult.Yes) overwrite = true; else overwrite = false;
                    }
                    if(overwrite)
                    {

                        ConfigSetFile tarConfigNew = new ConfigSetFile();

                        // The merged file starts with every existing profile, rebuilt by assigning
                        // each existing name and pair field into new entries.
                        for (int i = 0; i < tarConfigCurrent.m_CsSets.Count; i++)
                        {
                            //Add the current config file profiles to the OW profile.
                            ConfigSetFile.CsSets tarConfigSubNew = tarConfigNew.createCsSets(true);
                            tarConfigSubNew.m_CsName = tarConfigCurrent.m_CsSets[i].m_CsName;
                            for (int j = 0; j < tarConfigCurrent.m_CsSets[i].m_CsPairs.Count; j++)
                            {
                                ConfigSet.CsPairs csConfigSubNew = tarConfigSubNew.createCsPairs(true);
                                // The "as" cast gives null for an element of another type, and
                                // reading m_CsItemConfig from it then throws.
                                csConfigSubNew.m_CsItemConfig = (tarConfigCurrent.m_CsSets[i].m_CsPairs[j] as CsItemPair).m_CsItemConfig;
                                csConfigSubNew.m_CsItemValue = (tarConfigCurrent.m_CsSets[i].m_CsPairs[j] as CsItemPair).m_CsItemValue;
                            }
                        }

                        StreamReader configReader = new StreamReader(openFileDialog.FileName);
                        string fileString = configReader.ReadToEnd();
                        configReader.Close();
                        string[] fileSplit;
                        List<string> csSetNameList = new List<string>();
                        List<List<string>> csItemConfig = new List<List<string>>();
                        List<List<string>> csItemValue = new List<List<string>>();

                        List<string> csItemConfigSub = new List<string>();
                        List<string> csItemValueSub = new List<string>();

                        fileSplit = fileString.Split('>');
                        foreach (string line in fileSplit)
                        {
                            string lineString = line as string;
                            string[] lineSplit = lineString.Split('"');
                            for (int i = 0; i < lineSplit.Length; i++)
                            {
                                if (lineSplit[i].Contains("cs.name"))
                                {
                                    if (csItemConfigSub.Count > 0)
                                    {
                                        List<string> configList = new List<string>();
                                        List<string> valueList = new List<string>();
                                        foreach (string st in csItemConfigSub)
                                        {
                                            string s = st as string;
                                            string val = s as string;
                                            configList.Add(val);
                                        }
                                        foreach (string sv in csItemValueSub)
                                        {
                                            string s = sv as string;
                                            string val = s as string;
                                            valueList.Add(val);
                                        }
                                        csItemConfig.Add(configList);
                                        csItemValue.Add(valueList);
                                        csItemConfigSub.Clear();
                                        csItemValueSub.Clear();
                                    }
                                    i = i + 1;
                                    csSetNameList.Add(lineSplit[i]);
                                }
                                else if (lineSplit[i].Contains("cs.item.config"))
                                {
                                    i = i + 1;
                                    csItemConfigSub.Add(lineSplit[i]);
                                }
                                else if (lineSplit[i].Contains("cs.item.value"))
                                {
                                    i = i + 1;
                                    csItemValueSub.Add(lineSplit[i]);
                                }
                            }
                        }
                        csItemConfig.Add(csItemConfigSub);
                        csItemValue.Add(csItemValueSub);
                        // Imported names are compared with existing ones ordinal and
                        // case-insensitively, so "Main" and "MAIN" clash. Names repeated within
                        // the file itself are not compared with each other.
                        bool unique = true;
                        List<string> duplicatePlaceholder = new List<string>();
                        for (int i = 0; i < csSetNameList.Count; i++)
                        {
                            unique = true;
                            for (int j = 0; j < tarConfigCurrent.m_CsSets.Count; j++)
                            {
                                if (String.Equals(csSetNameList[i].ToString(), tarConfigCurrent.m_CsSets[j].m_CsName.toString(), StringComparison.OrdinalIgnoreCase))
                                {
                                    unique = false;
                                    duplicatePlaceholder.Add(csSetNameList[i].ToString());
                                    break;
                                }
                            }
                            if (unique)
                            {
                                ConfigSetFile.CsSets tarConfigSubNew = tarConfigNew.createCsSets(true);
                                tarConfigSubNew.m_CsName.setValue(csSetNameList[i].ToString());
                                // Index i still addresses csItemConfig because the parsed lists
                                // stay parallel to csSetNameList, even for skipped sets.
                                for (int j = 0; j < csItemConfig[i].Count; j++)
                                {
                                    ConfigSet.CsPairs csConfigSubNew = tarConfigSubNew.createCsPairs(true);
                                    csConfigSubNew.m_CsItemConfig.setValue(csItemConfig[i][j].ToString());
                                    csConfigSubNew.m_CsItemValue.setValue(csItemValue[i][j].ToString());
                                }
                            }
                        }

                        tarConfigCurrent = returnConfigSetFile(tarConfigNew, 0);
                        tarConfigOld = returnConfigSetFile(tarConfigNew, 0);

                        populateProfileSelection();
                        // Selects the last profile: the newest appended one, or the last existing
                        // one if every imported name was a duplicate.
                        profileSelection.SelectedIndex = profileSelection.Items.Count - 1;
                        remoteConnection.SendConfigSetSave(tarConfigCurrent);
                        remoteConnection.SendConfigSetReq();
                        remoteConnection.SendConfigSetSelect(profileSelection.SelectedItem.ToString());
                        // Skipped names are listed afterwards in a message box with no owner
                        // window.
                        if (duplicatePlaceholder.Count > 0)
                        {
                            string duplicateNames = "The following profile(s) already exist and were not used:\n\n";
                            for (int i = 0; i < duplicatePlaceholder.Count; i++)
                            {
                                duplicateNames = duplicateNames + duplicatePlaceholder[i].ToString() + "\n";
                            }
                            System.Windows.Forms.MessageBox.Show(duplicateNames);
                        }
                        MessageBox.Show(this, "Profile Data Imported");
                    }
                }
            }
        }

        /*
         * This is the logic of the Configuration Target Download.
         * 
         * This will ask the user if they wish to download the entire Profile list, or just the current Profile to a .conf file
         */
        private void performTargetDownloadLogic()
        {
            QuestionTextBox qTextBox = new QuestionTextBox();
            qTextBox.setTitle("Please Choose");
            qTextBox.setMessage("Would you like to download the entire profile list, or just the currently selected profile?");
            qTextBox.setButtons("Entire List", "Current Profile");
            DialogResult diagTD = qTextBox.ShowDialog();
            // Yes writes every profile; No writes only the profile matching the current selection.
            if (diagTD == DialogResult.Yes)
            {
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FileName = "draledor.configsets";
                saveFileDialog.Filter = "Conf (*.conf)|*.conf";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveFileDialog.FileName;
                    // Saving application settings has no effect on the file being written.
                    Properties.Settings.Default.Save();
                    // This writes the format the upload parser reads. Values are not escaped, so a
                    // '"' or '>' inside a name or value would break a later import.
                    string stringToSave = "<config.set.file>";
                    for (int i = 0; i < tarConfigCurrent.m_CsSets.Count; i++)
                    {
                        stringToSave = stringToSave + "<cs.sets  cs.name=\"" + tarConfigCurrent.m_CsSets[i].m_CsName.getValue() + "\">";
                        for (int j = 0; j < tarConfigCurrent.m_CsSets[i].m_CsPairs.Count; j++)
                        {
                            stringToSave = stringToSave + "<cs.pairs cs.item.config=\"" + (tarConfigCurrent.m_CsSets[i].m_CsPairs[j] as CsItemPair).m_CsItemConfig.getValue() + "\" cs.item.value=\"" + (tarConfigCurrent.m_CsSets[i].m_CsPairs[j] as CsItemPair).m_CsItemValue.getValue() + "\"/>";
                        }
                        stringToSave = stringToSave + "</cs.sets>";
                    }
                    stringToSave = stringToSave + "</config.set.file>";
                    // StreamWriter replaces any existing file at that path.
                    using (StreamWriter outfile = new StreamWriter(@fileName))
                    {
                        outfile.Write(stringToSave);
                    }
                    MessageBox.Show(this, "Profiles Downloaded.");
                }
            }
            else if (diagTD == DialogResult.No)
            {
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.FileName = "draledor.configsets";
                saveFileDialog.Filter = "Conf (*.conf)|*.conf";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveFileDialog.FileName;
                    Properties.Settings.Default.Save();
                    string stringToSave = "<config.set.file>";
                    for (int i = 0; i < tarConfigCurrent.m_CsSets.Count; i++)
                    {
                        // If no profile name matches the selection, the file holds only the root
                        // tags. If SelectedItem is null, the ToString call throws.
                        if (tarConfigCurrent.m_CsSets[i].m_CsName.toString() == profileSelection.SelectedItem.ToString())
                        {
                            stringToSave = stringToSave + "<cs.sets  cs.name=\"" + tarConfigCurrent.m_CsSets[i].m_CsName.getValue() + "\">";
                            for (int j = 0; j < tarConfigCurrent.m_CsSets[i].m_CsPairs.Count; j++)
                            {
                                stringToSave = stringToSave + "<cs.pairs cs.item.config=\"" + (tarConfigCurrent.m_CsSets[i].m_CsPairs[j] as CsItemPair).m_CsItemConfig.getValue() + "\" cs.item.value=\"" + (tarConfigCurrent.m_CsSets[i].m_CsPairs[j] as CsItemPair).m_CsItemValue.getValue() + "\"/>";
                            }
                            stringToSave = stringToSave + "</cs.sets>";
                            break;
                        }
                    }
                    stringToSave = stringToSave + "</config.set.file>";
                    using (StreamWriter outfile = new StreamWriter(@fileName))
                    {
                        outfile.Write(stringToSave);
                    }
                    MessageBox.Show(this, "Profile Downloaded.");
                }
            }
        }


        /*
         * Signal Sources Logic
         */

        /*
         * This is the logic for the Signal Source Upload
         * 
         * This will ask for confirmation to overwrite the existing data, and then open a file dialog.  It will upload the profiles to the DRALEDOR and create the profiles on the GUI
         */
        private void performSignalUploadLogic()
        {
            // overwrite again only gates whether the chosen file is imported.
            bool overwrite = true;
            DialogResult diagTU = MessageBox.Show(this, "Current Signal Source Data will be lost, Continue?", "Import Signal Source File", MessageBoxButtons.YesNo);
            if (diagTU == DialogResult.Yes)
            {
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if(!openFileDialog.FileName.Contains("signalset"))
                    {
                        DialogResult diagTest = MessageBox.Show(this, "This does not look like the correct type of file (draledor.signalsets.conf).  Are you sure you wish to use this file?", "Please Confirm", MessageBoxButtons.YesNo);
                        if (diagTest == DialogResult.Yes) overwrite = true; else overwrite = false;
                    }

                    if(overwrite)
                    {
                        ConfigSetFile tarConfigNew = new ConfigSetFile();
                        StreamReader configReader = new StreamReader(openFileDialog.FileName);
                        string fileString = configReader.ReadToEnd();
                        configReader.Close();
                        string[] fileSplit;
                        List<string> csSetNameList = new List<string>();
                        List<List<string>> csItemConfig = new List<List<string>>();
                        List<List<string>> csItemValue = new List<List<string>>();

                        List<string> csItemConfigSub = new List<string>();
                        List<string> csItemValueSub = new List<string>();

                        fileSplit = fileString.Split('>');
                        foreach (string line in fileSplit)
                        {
                            string lineString = line as string;
                            string[] lineSplit = lineString.Split('"');
                            for (int i = 0; i < lineSplit.Length; i++)
                            {
                                if (lineSplit[i].Contains("cs.name"))
                                {
                                    if (csItemConfigSub.Count > 0)
                                    {
                                        // Here the filled lists are handed over and replaced with
                                        // new ones instead of copied and cleared; each set still
                                        // receives its own lists.
                                        csItemConfig.Add(csItemConfigSub);
                                        csItemValue.Add(csItemValueSub);
                                        csItemConfigSub = new List<string>();
                                        csItemValueSub = new List<string>();
                                    }
                                    i = i + 1;
                                    csSetNameList.Add(lineSplit[i]);
                                }
                                else if (lineSplit[i].Contains("cs.item.config"))
                                {
                                    i = i + 1;
                                    csItemConfigSub.Add(lineSplit[i]);
                                }
                                else if (lineSplit[i].Contains("cs.item.value"))
                                {
                                    i = i + 1;
                                    csItemValueSub.Add(lineSplit[i]);
                                }
                            }
                        }
                        csItemConfig.Add(csItemConfigSub);
                        csItemValue.Add(csItemValueSub);
                        // The same alignment rules apply: each name needs a config list at index
                        // i, and each config needs a value at index j.
                        for (int i = 0; i < csSetNameList.Count; i++)
                        {
                            ConfigSetFile.CsSets tarConfigSubNew = tarConfigNew.createCsSets(true);
                            tarConfigSubNew.m_CsName.setValue(csSetNameList[i].ToString());
                            for (int j = 0; j < csItemConfig[i].Count; j++)
                            {
                                ConfigSet.CsPairs csConfigSubNew = tarConfigSubNew.createCsPairs(true);
                                csConfigSubNew.m_CsItemConfig.setValue(csItemConfig[i][j].ToString());
                                csConfigSubNew.m_CsItemValue.setValue(csItemValue[i][j].ToString());
                            }
                        }

                        sigConfigCurrent = returnConfigSetFile(tarConfigNew, 1);
                        sigConfigOld = returnConfigSetFile(tarConfigNew, 1);
                        // Only the signal save is sent; unlike profile import, no request or
                        // select follows.
                        remoteConnection.SendSigConfigSetSave(sigConfigCurrent);

                        // With no valid node selected, the first node is chosen. Nodes[0] throws
                        // if the tree is empty.
                        if(sigTreeView.SelectedNode == null || sigTreeView.SelectedNode.Index < 0) sigTreeView.SelectedNode = sigTreeView.Nodes[0];
                        // The property grid shows the imported collection for the selected node's
                        // index.
                        signalPropertyGrid.SelectedObject = returnConfigCollection(sigConfigCurrent, sigTreeView.SelectedNode.Index, 1);
                        signalPropertyGrid.Refresh();
                        
                        MessageBox.Show(this, "Signal Source Data Imported");
                    }
                }
            }
        }

        /*
         * This is the logic for the Signal Source Download
         * 
         * This will open a save file dialog for which destination to save the file
         */
        private void performSignalDownloadLogic()
        {
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FileName = "draledor.signalset";
            saveFileDialog.Filter = "Conf (*.conf)|*.conf";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog.FileName;
                Properties.Settings.Default.Save();
                // The space inside the root tag does not affect import, because the parser only
                // splits on '>' and '"'.
                string stringToSave = "<config.set.file >";
                for (int i = 0; i < sigConfigCurrent.m_CsSets.Count; i++)
                {
                    stringToSave = stringToSave + "<cs.sets  cs.name=\"" + sigConfigCurrent.m_CsSets[i].m_CsName.getValue() + "\">";
                    for (int j = 0; j < sigConfigCurrent.m_CsSets[i].m_CsPairs.Count; j++)
                    {
                        stringToSave = stringToSave + "<cs.pairs cs.item.config=\"" + (sigConfigCurrent.m_CsSets[i].m_CsPairs[j] as CsItemPair).m_CsItemConfig.getValue() + "\" cs.item.value=\"" + (sigConfigCurrent.m_CsSets[i].m_CsPairs[j] as CsItemPair).m_CsItemValue.getValue() + "\"/>";
                    }
                    stringToSave = stringToSave + "</cs.sets>";
                }
                stringToSave = stringToSave + "</config.set.file>";
                using (StreamWriter outfile = new StreamWriter(@fileName))
                {
                    outfile.Write(stringToSave);
                }
                MessageBox.Show(this, "Signal Sources Downloaded.");
            }
        }
	}
}
