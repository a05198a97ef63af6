/*
 * A dialog for nudging a remote controller's three target offsets (azimuth, elevation,
 * polarization) and then persisting, reverting or zeroing them. DRALEDORRemoteConnection must be
 * set before the form is shown: it binds the three target offset config items, the live
 * applied-offset variables, the module message and the current config set name, subscribes to
 * their changes, and asks the controller for its config sets. The arrow picture boxes push stepped
 * target values with SendConfigUpdate; TLEForm_Shown records the starting values, which undo and
 * the closing check compare against or restore. Save, clear, undo and a confirmed close all write
 * the chosen values into the matching set in localConfigSet, then send that set file back along
 * with a put of "current" and the "poshold" command. configSetRespEvent replaces localConfigSet
 * with a filtered copy of each response.
 */
using System;
using Selriren.DRALEDOR.DRALEDORRemProtCli;
using System.Windows.Forms;
using DRALEDORRemote.Properties;
using System.Linq;
using System.Windows;

namespace DRALEDORRemote {
  public partial class TLEForm : Form {

    #region private fields
    /// <summary>
    /// Set through DRALEDORRemoteConnection before the form is shown; TLEForm_Shown and every handler
    /// dereference the bindings made there.
    /// </summary>
    private Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote remoteConnection;
    /// <summary>
    /// Target offsets as they were when the form was first shown; undo and a confirmed close
    /// restore them, and FormClosing compares against them. A value that fails to parse is stored
    /// as 0.
    /// </summary>
    private decimal originalAzimuth;
    private decimal originalElevation;
    private decimal originalPolarization;
    /// <summary>
    /// Starts empty in DRALEDORRemoteConnection and is replaced on each configSetRespEvent; save,
    /// clear, undo and a confirmed close edit it in place and send it whole with SendConfigSetSave.
    /// </summary>
    private ConfigSetFile localConfigSet;

    /// <summary>
    /// Bindable target offset config items; the arrow handlers read their Value as the base for
    /// each step, and save copies their Value strings into the config set.
    /// </summary>
    private ConfigurationItemProperty TLEAzOffset = null;
    private ConfigurationItemProperty TLEElOffset = null;
    private ConfigurationItemProperty TLEPolOffset = null;
    /// <summary>
    /// Its Value names the set in localConfigSet that save, clear, undo and close edit; a set is
    /// matched by exact string equality with m_CsName.
    /// </summary>
    private ControllerVariable currentConfigSet = null;
    /// <summary>
    /// Live applied offsets and the module message; their ValueChanged events refresh the read-only
    /// text boxes and the status label.
    /// </summary>
    private ControllerVariable TLECurAzOffset = null;
    private ControllerVariable TLECurElOffset = null;
    private ControllerVariable TLECurPolOffset = null;
    private ControllerVariable TLEModMessage = null;

    /// <summary>
    /// Set by saveButton_Click just before it closes the form, so TLEForm_FormClosing skips its
    /// revert prompt.
    /// </summary>
    private bool saveExitRequested = false;
    /// <summary>
    /// Config item names; they must equal both the controller config ItemName and the
    /// m_CsItemConfig of pairs in the config set file, because all lookups compare these strings
    /// exactly.
    /// </summary>
    private const string azConfig = "TLE_Target_Az_Offset";
    private const string elConfig = "TLE_Target_El_Offset";
    private const string polConfig = "TLE_Target_Pol_Offset";
    /// <summary>
    /// Variable names bound in DRALEDORRemoteConnection; TLEOffset_ValueChanged switches on these
    /// same constants to pick the text box.
    /// </summary>
    private const string azCurOffset = "TLE_Cur_Applied_Az_Offset";
    private const string elCurOffset = "TLE_Cur_Applied_El_Offset";
    private const string polCurOffset = "TLE_Cur_Applied_Pol_Offset";
    private const string tleModMessage = "TLE_Module_Message";

    /// <summary>
    /// Normal and pressed images swapped by the MouseDown handlers and restored by offset_MouseUp.
    /// </summary>
    private System.Drawing.Image azCCWImage = Resources.TLE_Az_CCW;
    private System.Drawing.Image azCCWImagePressed = Resources.TLE_Az_CCW_Pressed;
    private System.Drawing.Image azCWImage = Resources.TLE_Az_CW;
    private System.Drawing.Image azCWImagePressed = Resources.TLE_Az_CW_Pressed;
    private System.Drawing.Image elDownImage = Resources.TLE_El_Down;
    private System.Drawing.Image elDownImagePressed = Resources.TLE_El_Down_Pressed;
    private System.Drawing.Image elUpImage = Resources.TLE_El_Up;
    private System.Drawing.Image elUpImagePressed = Resources.TLE_El_Up_Pressed;
    private System.Drawing.Image polCCWImage = Resources.TLE_Pol_CCW;
    private System.Drawing.Image polCCWImagePressed = Resources.TLE_Pol_CCW_Pressed;
    private System.Drawing.Image polCWImage = Resources.TLE_Pol_CW;
    private System.Drawing.Image polCWImagePressed = Resources.TLE_Pol_CW_Pressed;
    #endregion

    #region public methods
    public TLEForm() {
      InitializeComponent();
    }

    /// <summary>
    /// Write-only; binds every item and variable, subscribes the change handlers, and only then
    /// requests config sets and builds the variable requests. localConfigSet is reset to an empty
    /// file here, so until a config set response arrives the save, clear, undo and close loops find
    /// no set to edit.
    /// </summary>
    public Selriren.DRALEDOR.DRALEDORRemProtCli.DRALEDORRemote DRALEDORRemoteConnection {
      set {
        remoteConnection = value;
        TLEAzOffset = remoteConnection.ControllerConfig.GetBindableItem(azConfig);
        TLEElOffset = remoteConnection.ControllerConfig.GetBindableItem(elConfig);
        TLEPolOffset = remoteConnection.ControllerConfig.GetBindableItem(polConfig);
        currentConfigSet = remoteConnection.dataSource.BindVariable("curconfigset");
        TLECurAzOffset = remoteConnection.dataSource.BindVariable(azCurOffset);
        TLECurElOffset = remoteConnection.dataSource.BindVariable(elCurOffset);
        TLECurPolOffset = remoteConnection.dataSource.BindVariable(polCurOffset);
        TLEModMessage  = remoteConnection.dataSource.BindVariable(tleModMessage);
        TLECurAzOffset.ValueChanged += new EventHandler(TLEOffset_ValueChanged);
        TLECurElOffset.ValueChanged += new EventHandler(TLEOffset_ValueChanged);
        TLECurPolOffset.ValueChanged += new EventHandler(TLEOffset_ValueChanged);
        TLEModMessage.ValueChanged += new EventHandler(TLEModMessage_ValueChanged);
        localConfigSet = new ConfigSetFile();
        remoteConnection.SendConfigSetReq();
        remoteConnection.BuildVariableRequests();
      }
    }

    private void TLEModMessage_ValueChanged(object sender, EventArgs e) {
      // Copies the module message into the status strip label each time the bound variable
      // changes.
      tleMessage.Text = TLEModMessage.Value.ToString();
    }

    /// <summary>
    /// Called from outside with a config set response; returnConfigSetFile reads
    /// remoteConnection.ControllerConfig, so the connection must already be set.
    /// </summary>
    public void configSetRespEvent(ConfigSetRespEventArgs e) {
      localConfigSet = returnConfigSetFile(e.ConfigSetResp.m_ConfigSetFile);
    }
    #endregion

    #region private methods

    /// <summary>
    /// Shared handler for all three applied-offset variables; the sender's VariableName selects the
    /// text box, and names other than the three constants are ignored.
    /// </summary>
    private void TLEOffset_ValueChanged(object sender, EventArgs e) {
      ControllerVariable variable = (ControllerVariable)sender;
      string variableName = variable.VariableName.ToString();
      switch (variableName) {
        case azCurOffset:
          curAzOffset.Text = variable.Value.ToString();
          break;
        case elCurOffset:
          curElOffset.Text = variable.Value.ToString();
          break;
        case polCurOffset:
          curPolOffset.Text = variable.Value.ToString();
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Subtracts the step from the current target polarization offset and sends it as a live config
    /// update only; nothing is persisted to the config set until save, clear, undo or a confirmed
    /// close. If the bound value does not parse as a decimal, TryParse leaves 0 and the step is
    /// taken from 0.
    /// </summary>
    private void polCCWButton_Click(object sender, System.EventArgs e) {
      decimal newValue;
      decimal.TryParse (TLEPolOffset.Value.ToString (), out newValue);
      // The step is cut to two decimals: a step of 0.257 gives 100*0.257 = 25.7, truncated to 25,
      // so 0.25; a current value of -1.5 then becomes -1.75.
      newValue = newValue - Math.Truncate(100 * stepSize.Value)/100;
      FormDataType data = new FormDataType ();
      data.createData (true);
      data.m_Data[0].m_Name.setValue (polConfig);
      data.m_Data[0].m_Value.setValue (newValue.ToString());
      remoteConnection.SendConfigUpdate (data);
    }

    /// <summary>
    /// Same as polCCWButton_Click but adds the step; for example 2.10 with step 0.25 sends 2.35.
    /// </summary>
    private void polCWButton_Click(object sender, System.EventArgs e) {
      decimal newValue;
      decimal.TryParse (TLEPolOffset.Value.ToString (), out newValue);
      newValue = newValue + Math.Truncate(100 * stepSize.Value)/100;
      FormDataType data = new FormDataType ();
      data.createData (true);
      data.m_Data[0].m_Name.setValue (polConfig);
      data.m_Data[0].m_Value.setValue (newValue.ToString());
      remoteConnection.SendConfigUpdate (data);
    }

    /// <summary>
    /// Steps the elevation target down by the truncated step; each click reads the bound Value
    /// again, not a running local total.
    /// </summary>
    private void elDownButton_Click(object sender, EventArgs e) {
      decimal newValue;
      decimal.TryParse (TLEElOffset.Value.ToString (), out newValue);
      newValue = newValue - Math.Truncate(100 * stepSize.Value)/100;
      FormDataType data = new FormDataType ();
      data.createData (true);
      data.m_Data[0].m_Name.setValue (elConfig);
      data.m_Data[0].m_Value.setValue (newValue.ToString());
      remoteConnection.SendConfigUpdate (data);
    }

    /// <summary>
    /// Steps the elevation target up by the truncated step.
    /// </summary>
    private void elUpButton_Click(object sender, System.EventArgs e) {
      decimal newValue;
      decimal.TryParse (TLEElOffset.Value.ToString (), out newValue);
      newValue = newValue + Math.Truncate(100 * stepSize.Value)/100;
      FormDataType data = new FormDataType ();
      data.createData (true);
      data.m_Data[0].m_Name.setValue (elConfig);
      data.m_Data[0].m_Value.setValue (newValue.ToString());
      remoteConnection.SendConfigUpdate (data);
    }

    /// <summary>
    /// Steps the azimuth target down by the truncated step.
    /// </summary>
    private void azCCWButton_Click(object sender, System.EventArgs e) {
      decimal newValue;
      decimal.TryParse (TLEAzOffset.Value.ToString (), out newValue);
      newValue = newValue - Math.Truncate(100 * stepSize.Value)/100;
      FormDataType data = new FormDataType ();
      data.createData (true);
      data.m_Data[0].m_Name.setValue (azConfig);
      data.m_Data[0].m_Value.setValue (newValue.ToString());
      remoteConnection.SendConfigUpdate (data);
    }

    /// <summary>
    /// Steps the azimuth target up by the truncated step.
    /// </summary>
    private void azCWButton_Click(object sender, System.EventArgs e) {
      decimal newValue;
      decimal.TryParse (TLEAzOffset.Value.ToString (), out newValue);
      newValue = newValue + Math.Truncate(100 * stepSize.Value)/100;
      FormDataType data = new FormDataType ();
      data.createData (true);
      data.m_Data[0].m_Name.setValue (azConfig);
      data.m_Data[0].m_Value.setValue (newValue.ToString());
      remoteConnection.SendConfigUpdate (data);
    }

    /// <summary>
    /// After a Yes, sets all three targets to "0" live, then writes "0" into the same three pairs
    /// of the current set and sends the whole set file to be saved.
    /// </summary>
    private void clearButton_Click(object sender, System.EventArgs e) {
      DialogResult result = MessageBox.Show (this, "Are you sure you wish to set all offset values to 0?", "Please Confirm", MessageBoxButtons.YesNo);
      if (result == DialogResult.Yes) {
        // createData(true) is called before each index is filled, so the update carries three
        // entries at indexes 0, 1 and 2.
        FormDataType data = new FormDataType ();
        data.createData (true);
        data.m_Data[0].m_Name.setValue (azConfig);
        data.m_Data[0].m_Value.setValue ("0");
        data.createData (true);
        data.m_Data[1].m_Name.setValue (elConfig);
        data.m_Data[1].m_Value.setValue ("0");
        data.createData (true);
        data.m_Data[2].m_Name.setValue (polConfig);
        data.m_Data[2].m_Value.setValue ("0");
        remoteConnection.SendConfigUpdate (data);

        // Finds the first set whose name equals the current config set; the inner loop stops once
        // all three items are found and the outer loop stops after that one set. If no set matches
        // or a pair is missing, the local file is sent unchanged for that item.
        for (int i=0;i<localConfigSet.m_CsSets.Count;i++) {
          if (localConfigSet.m_CsSets[i].m_CsName.getValue () == currentConfigSet.Value.ToString ()) {
            bool azDone = false;
            bool elDone = false;
            bool polDone = false;
            for (int j=0;j<localConfigSet.m_CsSets[i].m_CsPairs.Count;j++) {
              if (localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue () == azConfig) {
                localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue ("0");
                azDone = true;
              }
              if (localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue () == elConfig) {
                localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue ("0");
                elDone = true;
              }
              if (localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue () == polConfig) {
                localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue ("0");
                polDone = true;
              }
              if (azDone && elDone && polDone) {
                break;
              }
            }
            break;
          }
        }
        // The order is a put of "current", saving localConfigSet, requesting the config sets again
        // (whose response reaches configSetRespEvent), then the "poshold" command.
        remoteConnection.SendPutConfigFile("current",null);
        remoteConnection.SendConfigSetSave(localConfigSet);
        remoteConnection.SendConfigSetReq();
        remoteConnection.SendCmdReq("poshold", null);
      }
    }

    /// <summary>
    /// After a Yes, restores the three targets captured in TLEForm_Shown both live and in the
    /// current set entry, then sends the same sequence as clearButton_Click.
    /// </summary>
    private void undoButton_Click(object sender, System.EventArgs e) {
      DialogResult result = MessageBox.Show (this, "Are you sure you wish to revert the offsets to their original values?", "Please Confirm", MessageBoxButtons.YesNo);
      if (result == DialogResult.Yes) {
        FormDataType data = new FormDataType ();
        data.createData (true);
        data.m_Data[0].m_Name.setValue(azConfig);
        // The originals are decimals, so they are sent as their decimal ToString form, for example
        // 1.50 rather than whatever string the controller first held.
        data.m_Data[0].m_Value.setValue(originalAzimuth.ToString ());
        data.createData (true);
        data.m_Data[1].m_Name.setValue(elConfig);
        data.m_Data[1].m_Value.setValue(originalElevation.ToString ());
        data.createData (true);
        data.m_Data[2].m_Name.setValue(polConfig);
        data.m_Data[2].m_Value.setValue(originalPolarization.ToString ());
        remoteConnection.SendConfigUpdate (data);

        // Same search as in clearButton_Click: first matching set only, early exit once all three
        // pairs are set.
        for (int i=0;i<localConfigSet.m_CsSets.Count;i++) {
          if (localConfigSet.m_CsSets[i].m_CsName.getValue () == currentConfigSet.Value.ToString ()) {
            bool azDone = false;
            bool elDone = false;
            bool polDone = false;
            for (int j=0;j<localConfigSet.m_CsSets[i].m_CsPairs.Count;j++) {
              if (localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue () == azConfig) {
                localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue (originalAzimuth.ToString ());
                azDone = true;
              }
              if (localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue () == elConfig) {
                localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue (originalElevation.ToString ());
                elDone = true;
              }
              if (localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue () == polConfig) {
                localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue (originalPolarization.ToString ());
                polDone = true;
              }
              if (azDone && elDone && polDone) {
                break;
              }
            }
            break;
          }
        }
        remoteConnection.SendPutConfigFile("current",null);
        remoteConnection.SendConfigSetSave(localConfigSet);
        remoteConnection.SendConfigSetReq();
        remoteConnection.SendCmdReq("poshold", null);
      }
    }

    /// <summary>
    /// Needs no SendConfigUpdate because the bound items already hold the stepped values; it copies
    /// their Value strings into the current set entry, sends the set file, and closes the form.
    /// </summary>
    private void saveButton_Click(object sender, System.EventArgs e) {
      DialogResult result = MessageBox.Show (this, "This will save the current Azimuth, Elevation and Polarization offsets and command the unit to Track " +
        "and close this window.  Are you sure you wish to proceed?", "Please Confirm", MessageBoxButtons.YesNo);
      if (result == DialogResult.Yes) {
        // The same search as in clearButton_Click; a set or pair that is missing simply keeps its
        // old value.
        for (int i=0;i<localConfigSet.m_CsSets.Count;i++) {
          if (localConfigSet.m_CsSets[i].m_CsName.getValue () == currentConfigSet.Value.ToString ()) {
            bool azDone = false;
            bool elDone = false;
            bool polDone = false;
            for (int j=0;j<localConfigSet.m_CsSets[i].m_CsPairs.Count;j++) {
              if (localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue () == azConfig) {
                localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue (TLEAzOffset.Value.ToString ());
                azDone = true;
              }
              if (localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue () == elConfig) {
                localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue (TLEElOffset.Value.ToString ());
                elDone = true;
              }
              if (localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue () == polConfig) {
                localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue (TLEPolOffset.Value.ToString ());
                polDone = true;
              }
              if (azDone && elDone && polDone) {
                break;
              }
            }
            break;
          }
        }
        remoteConnection.SendPutConfigFile("current",null);
        remoteConnection.SendConfigSetSave(localConfigSet);
        remoteConnection.SendConfigSetReq();
        remoteConnection.SendCmdReq("poshold", null);
        // The flag must be set before DialogResult, because setting DialogResult on a modal form
        // closes it and raises TLEForm_FormClosing, which would otherwise compare against the
        // originals and prompt to revert.
        saveExitRequested = true;
        DialogResult = DialogResult.OK;
      }
    }

    /// <summary>
    /// Rebuilds each received set so that it holds exactly one pair for every controller config
    /// item in the "Target Specific" category. Each pair starts from the item's live value and is
    /// overwritten by the received value when names match. For example, category items A (live 1.0)
    /// and B (live 2.0) with a received set X holding B=5 and C=7 give X with A=1.0 and B=5; C is
    /// dropped.
    /// </summary>
    private ConfigSetFile returnConfigSetFile(ConfigSetFile setFile) {
      string category = "Target Specific";
      ConfigSetFile returnSet = new ConfigSetFile ();
      for (int i = 0; i < setFile.m_CsSets.Count ();i++) {
        ConfigSetFile.CsSets set = new ConfigSetFile.CsSets ();
        set.m_CsName.setValue (setFile.m_CsSets [i].m_CsName.getValue ());
        for (int k = 0; k < remoteConnection.ControllerConfig.Count; k++) {
          if (remoteConnection.ControllerConfig [k].Category == category) {
            ConfigSet.CsPairs chkPair = new ConfigSet.CsPairs ();
            chkPair = set.createCsPairs (true);
            chkPair.m_CsItemConfig.setValue (remoteConnection.ControllerConfig [k].ItemName);
            chkPair.m_CsItemValue.setValue (remoteConnection.ControllerConfig [k].Value.ToString());
          }
        }
        // One set is appended per outer pass, so returnSet.m_CsSets[i] is the copy of
        // setFile.m_CsSets[i] used by the loops below.
        returnSet.AddChild (set);
        returnSet.m_CsSets.Add (set);

        // For each received pair, the first pair with the same item name takes the received value;
        // received names outside the category find no pair and are skipped.
        for (int j = 0; j < setFile.m_CsSets [i].m_CsPairs.Count; j++) {
          for (int l = 0; l < returnSet.m_CsSets [i].m_CsPairs.Count; l++) {
            if (setFile.m_CsSets [i].m_CsPairs [j].m_CsItemConfig.getValue () == returnSet.m_CsSets [i].m_CsPairs [l].m_CsItemConfig.getValue ()) {
              returnSet.m_CsSets [i].m_CsPairs [l].m_CsItemValue.setValue (
                setFile.m_CsSets [i].m_CsPairs [j].m_CsItemValue.getValue ()
              );
              break;
            }
          }
        }
      }
      return returnSet;
    }
    #endregion

    #region form event handlers
    /// <summary>
    /// Shows the pressed image while the mouse button is held; offset_MouseUp restores it.
    /// </summary>
    private void polCCWButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      polCCWButton.Image = polCCWImagePressed;
    }

    private void polCWButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      polCWButton.Image = polCWImagePressed;
    }

    private void elUpButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      elUpButton.Image = elUpImagePressed;
    }

    private void elDownButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      elDownButton.Image = elDownImagePressed;
    }

    private void azCCWButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      azCCWButton.Image = azCCWImagePressed;
    }

    private void azCWButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      azCWButton.Image = azCWImagePressed;
    }

    /// <summary>
    /// Shared by all six picture boxes, so it resets every image rather than only the sender's.
    /// </summary>
    private void offset_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      azCCWButton.Image = azCCWImage;
      azCWButton.Image = azCWImage;
      elDownButton.Image = elDownImage;
      elUpButton.Image = elUpImage;
      polCCWButton.Image = polCCWImage;
      polCWButton.Image = polCWImage;
    }

    /// <summary>
    /// Runs once when the form first appears, so the originals recorded here are the targets at
    /// that moment. DRALEDORRemoteConnection must already be set, because every bound item is read
    /// here.
    /// </summary>
    private void TLEForm_Shown(object sender, System.EventArgs e) {
      ToolTip ToolTip = new ToolTip();
      ToolTip.AutoPopDelay = 5000;
      ToolTip.InitialDelay = 1000;
      ToolTip.ReshowDelay = 500;
      ToolTip.SetToolTip(undoButton, "This will set the offsets back to their original values and continue tracking the target.");
      ToolTip.SetToolTip(clearButton, "This will set all the offsets to 0 and continue tracking the target.");
      ToolTip.SetToolTip(saveButton, "This will save the adjusted offsets and continue tracking the target.");

      // A value that fails to parse leaves the original at 0, which undo would then send.
      decimal.TryParse(TLEAzOffset.Value.ToString (), out originalAzimuth);
      decimal.TryParse(TLEElOffset.Value.ToString (), out originalElevation);
      decimal.TryParse(TLEPolOffset.Value.ToString (), out originalPolarization);

      // Only the applied-offset reads are guarded; an exception there is written to the console
      // and the text boxes keep whatever text they had, while the module message read below is
      // outside the guard.
      try {
        curAzOffset.Text = TLECurAzOffset.Value.ToString();
        curElOffset.Text = TLECurElOffset.Value.ToString();
        curPolOffset.Text = TLECurPolOffset.Value.ToString();
      } catch(Exception ex) {
        System.Console.WriteLine("Exception Occurred: {0}", ex.Message);
      }
      tleMessage.Text = TLEModMessage.Value.ToString();
    }

    /// <summary>
    /// Skipped after a save. Otherwise it compares the live targets, parsed as decimals, with the
    /// originals; if all three are equal the form closes with no prompt. If any differ, Yes reverts
    /// them as undo does and lets the form close, and No cancels the close.
    /// </summary>
    private void TLEForm_FormClosing(object sender, FormClosingEventArgs e) {
      if (!(saveExitRequested)) {
        decimal azimuth;
        decimal elevation;
        decimal polarization;
        decimal.TryParse(TLEAzOffset.Value.ToString (), out azimuth);
        decimal.TryParse(TLEElOffset.Value.ToString (), out elevation);
        decimal.TryParse(TLEPolOffset.Value.ToString (), out polarization);
        // The comparison is numeric, so "1.50" and "1.5" count as unchanged.
        if ((azimuth != originalAzimuth)||
            (elevation != originalElevation)||
            (polarization != originalPolarization)) {
          DialogResult result = MessageBox.Show (this, "There have been changes to the original offsets.  All changes will be lost, are you sure you wish to proceed?", "Please Confirm", MessageBoxButtons.YesNo);
          if (result == DialogResult.Yes) {
            FormDataType data = new FormDataType ();
            data.createData (true);
            data.m_Data[0].m_Name.setValue(azConfig);
            data.m_Data[0].m_Value.setValue(originalAzimuth.ToString ());
            data.createData (true);
            data.m_Data[1].m_Name.setValue(elConfig);
            data.m_Data[1].m_Value.setValue(originalElevation.ToString ());
            data.createData (true);
            data.m_Data[2].m_Name.setValue(polConfig);
            data.m_Data[2].m_Value.setValue(originalPolarization.ToString ());
            remoteConnection.SendConfigUpdate (data);

            // Same first-matching-set search and early exit as in undoButton_Click.
            for (int i=0;i<localConfigSet.m_CsSets.Count;i++) {
              if (localConfigSet.m_CsSets[i].m_CsName.getValue () == currentConfigSet.Value.ToString ()) {
                bool azDone = false;
                bool elDone = false;
                bool polDone = false;
                for (int j=0;j<localConfigSet.m_CsSets[i].m_CsPairs.Count;j++) {
                  if (localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue () == azConfig) {
                    localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue (originalAzimuth.ToString ());
                    azDone = true;
                  }
                  if (localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue () == elConfig) {
                    localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue (originalElevation.ToString ());
                    elDone = true;
                  }
                  if (localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemConfig.getValue () == polConfig) {
                    localConfigSet.m_CsSets[i].m_CsPairs[j].m_CsItemValue.setValue (originalPolarization.ToString ());
                    polDone = true;
                  }
                  if (azDone && elDone && polDone) {
                    break;
                  }
                }
                break;
              }
            }
            remoteConnection.SendPutConfigFile("current",null);
            remoteConnection.SendConfigSetSave(localConfigSet);
            remoteConnection.SendConfigSetReq();
            remoteConnection.SendCmdReq("poshold", null);
            DialogResult = DialogResult.OK;
          } else {
            // Cancelling keeps the form open with the stepped offsets still applied live.
            e.Cancel = true;
          }
        }
      }
    }

    /// <summary>
    /// Cuts the typed step to two decimals, for example 0.239 becomes 0.23. Because the minimum is
    /// 0.02, a value that is already within range stays within it after truncation.
    /// </summary>
    private void stepSize_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      stepSize.Value = Math.Truncate(100 * stepSize.Value)/100;
    }
    #endregion
  }
}
