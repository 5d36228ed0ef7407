/*
 * Implements the option and mapping parts of the configuration dialog. Option import reads an XML
 * file into presets, options and project data. The user picks groups in OptionImportExportDlg,
 * then the chosen items are written to the database, the brokers are re-read, and imported presets
 * are renamed until each name is unique. Option export writes the chosen groups to an
 * XmlExportNorm file instead. For mappings, a PresetGuiMode value (Default, PresetLoading,
 * PresetAdministration, PresetSelected) decides which buttons show and whether controllerMapping
 * is read only. Entering a preset mode records the current scope, and the apply, cancel and ok
 * handlers all end through FinishMappingPresetMode.
 */
using ArCalcCad;
using CutilDotNet.Helper;
using CutilDotNet.Translation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ArCalcDotNetDll.Controller;
using utilUIDotNet.UserControls;
using utilUIDotNet.Forms;
using utilUIDotNet.Controls;
using CutilDotNet.Xml;

namespace ArCalcDotNetDll
{
  public partial class ConfigDlg : FormBase
  {
    #region Options

    // ****************************** Option Import/Export Events ****************************************

    // Option Preset Import
    private void btnImportOptions_Click(object sender, EventArgs e)
    {
      // Each of the three reading steps returns early when it reports failure, so nothing is
      // written unless a path was chosen, the file loaded and its objects were extracted.
      string path;
      if (!XmlImport.GetPath(out path))
        return;

      XmlImportNorm xmlImport = new XmlImportNorm();
      if (!xmlImport.LoadFromFile(path))
        return;

      List<Dictionary<string, string>> attrDictList = new List<Dictionary<string, string>>();
      List<object> objects;
      // attrDictList is filled in parallel with objects: attrDictList[i] holds the XML attributes
      // of objects[i], and the loop below depends on that pairing.
      if (!xmlImport.Get(out objects, attrDictList))
        return;

      List<CadOptionPresetMod> presetList = new List<CadOptionPresetMod>();
      List<Dictionary<string, string>> presetAttrDictList = new List<Dictionary<string, string>>();
      int currentPresetId = 0;
      List<CadProjectAttributeMod> projectAttributeList = new List<CadProjectAttributeMod>();
      List<CadProjectValueMod> projectValueList = new List<CadProjectValueMod>();
      CadProjectOverride projectOverride = null;

      // Presets are always collected, together with their attribute dictionaries. Project
      // attributes, values and the override are collected only when ProjectOptionsEnabled holds.
      // If the file holds several overrides, the last one is kept.
      for (int i = 0; i < objects.Count; i++)
      {
        if (objects[i] is CadOptionPresetMod preset)
        {
          presetList.Add(preset);
          presetAttrDictList.Add(attrDictList[i]);
          // Each preset that carries a "current" attribute parsed as an invariant bool overwrites
          // currentPresetId, so the last such preset decides. For example, A with current=true
          // followed by B with current=false leaves 0.
          if (attrDictList[i] != null && attrDictList[i].ContainsKey("current"))
          {
            if (StringHelper.ConvertFromInvariantString(typeof(bool), attrDictList[i]["current"] ?? string.Empty, out object current))
            {
              currentPresetId = (current is bool isCurrent && isCurrent) ? preset.Id : 0;
            }
          }
        }
        else if (ProjectOptionsEnabled())
        {
          if (objects[i] is CadProjectAttributeMod attr)
            projectAttributeList.Add(attr);
          else if (objects[i] is CadProjectValueMod val)
            projectValueList.Add(val);
          else if (objects[i] is CadProjectOverride ovr)
            projectOverride = ovr;
        }
      }

      // Imported options go into a separate dictionary with the same scope as the shown one, so
      // nothing reaches the database until the dialog is confirmed.
      var optionDict = new OptionDictionary(GetOptionDictionary().Scope);
      List<CadOptionMod> optionList = null;
      // Options are read only in default mode. optionList receives the entries that pass the
      // kind-57 filter and stays null otherwise.
      if (OptionPresetMode.IsDefault && optionDict.ImportFromXml(objects))
        optionDict.FilterByObjectKindId(57, out optionList);

      using (OptionImportExportDlg dlg = new OptionImportExportDlg(true, presetList, currentPresetId))
      {
        dlg.PresetAttrDictList = presetAttrDictList;

        // The assignment inside the condition enables the option group only when at least one
        // option was imported. With 10 options of which all 10 pass the filter, the storey choice
        // is checked and "all" is disabled. With 10 options of which 4 pass, "all" stays enabled.
        if (dlg.OptionGroupEnabled = optionDict.Count > 0)
        {
          dlg.OptionStoreyChecked = optionDict.Count == optionList?.Count;
          dlg.OptionAllEnabled = optionDict.Count != optionList?.Count;
        }
        else
        {
          dlg.OptionAllEnabled = false;
          dlg.OptionStoreyEnabled = false;
          dlg.OptionNoneChecked = true;
        }

        // The project group is offered only when the file actually contained project data or an
        // override.
        dlg.ProjectOptionsEnabled = projectAttributeList.Count > 0 || projectValueList.Count > 0;
        dlg.ProjectOverridesEnabled = projectOverride != null;
        dlg.ProjectGroupEnabled = dlg.ProjectOptionsEnabled || dlg.ProjectOverridesEnabled;

        // The dialog is not shown when no group has anything to import, and in that case the
        // handler does nothing.
        if (dlg.AnyGroupEnabled && dlg.ShowDialog() == DialogResult.OK)
        {
          if (dlg.ProjectGroupEnabled)
          {
            if (dlg.ProjectOptionsChecked)
            {
              // All rows are written first. The brokers are re-read afterwards so their in-memory
              // data matches the database, and then the project value variables are set.
              foreach (CadProjectAttributeMod projectAttribute in projectAttributeList)
                projectAttribute.WriteToDB();
              foreach (CadProjectValueMod projectValue in projectValueList)
                projectValue.WriteToDB();

              CadProjectAttributeBroker.ReadAttributes();
              CadProjectValueBroker.ReadValues();
              CadVariantBroker.SetProjValMacVar();
            }

            if (dlg.ProjectOverridesChecked)
            {
              // ProjectOverridesEnabled was set only when an override was found in the file.
              projectOverride.WriteToDB();
              CadProjectOverrideBroker.ReadOverrides();
            }
          }

          // Mirrors export, where 57 goes with the storey choice and 0 with the all choice.
          // CadOptionBroker is refreshed afterwards so the written options are picked up.
          if (dlg.OptionGroupEnabled && !dlg.OptionNoneChecked)
          {
            if (dlg.OptionStoreyChecked)
              optionDict.WriteToDB(57);
            else
              optionDict.WriteToDB(0);
            CadOptionBroker.Refresh();
          }

          if (dlg.PresetGroupEnabled && dlg.PresetList.Count > 0)
          {
            // The file's own date is used when it has one; DateTime.MinValue means it had none, so
            // the current date is used. "d" formats it as the current culture's short date.
            DateTime date = (xmlImport.Date == DateTime.MinValue) ? DateTime.Now : xmlImport.Date;
            string formattedDate = date.ToString("d");
            // The date is escaped and then every digit is turned into \d, which gives a pattern
            // for any date of the same shape. For example "05.03.2024" becomes
            // "\d\d\.\d\d\.\d\d\d\d", so a name that already carries a date from an earlier import
            // is recognised.
            string formattedDateAsRegex = new Regex(@"\d").Replace(Regex.Escape(formattedDate), @"\d");

            // Matches a name ending in "(date)" in that shape; the pattern on the next line
            // matches a trailing "(number)".
            Regex newNameDateRegex = new Regex(@"\(" + formattedDateAsRegex + @"\)$");
            Regex existingNameNumberedRegex = new Regex(@"\(\d+\)$");

            int newCurrentPresetId = 0;
            List<string> importedPresetNameList = new List<string>();

            // attrDict is taken by the same index as the preset, so the dialog must keep
            // PresetList and PresetAttrDictList aligned.
            for (int i = 0; i < dlg.PresetList.Count; i++)
            {
              CadOptionPresetMod preset = dlg.PresetList[i];
              Dictionary<string, string> attrDict = dlg.PresetAttrDictList?[i] ?? null;

              // Presets without option values are skipped entirely: they are not written, not
              // counted in importedPresetNameList and cannot become current.
              if (preset.OptionValues.Count > 0)
              {
                // A missing or blank name is replaced by the translated default text.
                preset.Name = preset.Name?.Trim() ?? string.Empty;
                if (string.IsNullOrEmpty(preset.Name))
                  preset.Name = TrtMsg.TranslateText("AR#2546#Import");

                // One trailing "(n)" is stripped from the name. Its number is kept through the
                // Match object and used below as the starting counter.
                Match existingNameNumberedRegexMatch = existingNameNumberedRegex.Match(preset.Name);
                if (existingNameNumberedRegexMatch.Success)
                  preset.Name = existingNameNumberedRegex.Replace(preset.Name, string.Empty).Trim();

                Match newNameDateRegexMatch = newNameDateRegex.Match(preset.Name);
                // If the name already ends in a date, it stays the base name and numbering starts
                // at 2. Otherwise the file date is appended and the first candidate is the dated
                // name alone. For example, "Walls (3)" becomes "Walls"; its base name is "Walls
                // (05.03.2024)" and the counter starts at 3, so a clash yields "Walls (05.03.2024)
                // (3)".
                string flatNewName = newNameDateRegexMatch.Success ? preset.Name : $"{preset.Name} ({formattedDate})";
                int nameNumber = newNameDateRegexMatch.Success ? 2 : 1;
                if (existingNameNumberedRegexMatch.Success)
                  if (int.TryParse(existingNameNumberedRegexMatch.Value.Substring(1, existingNameNumberedRegexMatch.Value.Length - 2), out int numberInFileName) && numberInFileName > nameNumber)
                    nameNumber = numberInFileName;

                // ensure unique name
                while (ExistsInOptionPresetComboBox(preset.Name) || importedPresetNameList.Contains(preset.Name))
                {
                  preset.Name = (nameNumber == 1) ? flatNewName : $@"{flatNewName} ({nameNumber})";
                  ++nameNumber;
                }

                // WriteToDB returns the new id. A value of 0 or less means the preset was not
                // stored, so its name is not reserved and it cannot become current.
                int presetId = preset.WriteToDB(true);
                if (presetId > 0)
                {
                  // Unlike the pre-scan above, the first stored preset whose "current" is true
                  // wins. A false value sets 0, which leaves later presets free to claim it.
                  if (newCurrentPresetId == 0 && attrDict != null && attrDict.ContainsKey("current"))
                  {
                    if (StringHelper.ConvertFromInvariantString(typeof(bool), attrDict["current"] ?? string.Empty, out object current))
                    {
                      if (current is bool isCurrent)
                        newCurrentPresetId = isCurrent ? presetId : 0;
                    }
                  }
                  importedPresetNameList.Add(preset.Name);
                }
              }
            }

            // Presets are re-read before the project link is saved and the combo box is refilled,
            // so the new entries appear and the chosen current preset can be selected. With no
            // current preset, 0 is written.
            CadOptionPresetBroker.ReadPresets();
            new CadOptionProjectPresetMod(ProjectIdOfCurrentOptionScope, newCurrentPresetId).WriteToDB();
            LoadComboboxOptionPresets(newCurrentPresetId);
            UpdatePresetOptions();
            FinishOptionPresetMode();
          }
        }
      }
    }

    // Option Preset Export
    private void btnExportOptions_Click(object sender, EventArgs e)
    {
      // The dialog lists the presets returned by CadOptionPresetBroker.GetPresetList(false), with
      // CurrentOptionPresetId passed to the dialog.
      using (OptionImportExportDlg dlg = new OptionImportExportDlg(false, CadOptionPresetBroker.GetPresetList(false), CurrentOptionPresetId))
      {
        dlg.ProjectGroupEnabled = ProjectOptionsEnabled();

        if (dlg.ShowDialog() == DialogResult.OK)
        {
          // The file name defaults to the tab text. In administration mode, with a loaded preset
          // and exactly one preset chosen, that preset's name is used. The name, the norm's
          // neutral name and the day in yyyy-MM-dd form are joined by underscores.
          string exportPresetName = tpOption.Text;
          if (OptionPresetMode.IsPresetAdministration && LoadedOptionPreset() && dlg.PresetList.Count == 1)
            exportPresetName = dlg.PresetList[0].Name;
          string fileName = $"{exportPresetName.Trim()}_{arDotNet.Provider.Cad.DB.Get().Norm.NeutralName}_{DateTime.Now:yyyy-MM-dd}.xml";

          if (XmlExport.GetPath(fileName, out string path))
          {
            XmlExportNorm xmlExport = new XmlExportNorm("EliteXmlExport");

            foreach (CadOptionPresetMod p in dlg.PresetList)
            {
              // Only in default mode is a "current" attribute written; it is true for the preset
              // matching CurrentOptionPresetId, and import reads it back.
              if (OptionPresetMode.IsDefault)
                xmlExport.Add(p, new Dictionary<string, object>() { { "current", p.Id == CurrentOptionPresetId } });
              else
                xmlExport.Add(p, null);
            }

            // Options, project data and overrides are exported only in default mode. Outside it
            // the file holds presets alone.
            if (OptionPresetMode.IsDefault)
            {
              if (dlg.OptionStoreyChecked)
                GetOptionDictionary()?.ExportToXml(xmlExport, 57);
              else if (dlg.OptionAllChecked)
                GetOptionDictionary()?.ExportToXml(xmlExport, 0);

              if (dlg.ProjectOptionsChecked)
              {
                CadProjectAttributeBroker.Export(xmlExport);
                CadProjectValueBroker.Export(xmlExport);
              }

              if (dlg.ProjectOverridesChecked)
                CadProjectOverrideBroker.Export(xmlExport);
            }

            xmlExport.SaveToFile(path);
          }
        }
      }
    }

    // ***************************************************************************************************

    // ****************************** Option Preset Functionality ****************************************

    private bool ProjectOptionsEnabled()
    {
      // Project options require default mode and a current option scope that resolves to a
      // positive project id.
      return OptionPresetMode.IsDefault && ProjectIdOfCurrentOptionScope > 0;
    }

    private bool OptionsExportEnabled()
    {
      // While a preset is being loaded or selected, the export button keeps its current state.
      if (OptionPresetMode.IsPresetLoading || OptionPresetMode.IsPresetSelected)
        return btnExportOptions.Enabled;

      if (GetOptionDictionary() == null || GetOptionDictionary().Count == 0)
        return false;

      // Otherwise export needs a non-empty option dictionary and either default mode or a loaded
      // preset.
      return OptionPresetMode.IsDefault || LoadedOptionPreset();
    }

    private bool LoadedOptionPreset()
    {
      // A preset counts as loaded only with a positive id and a non-blank name.
      return CurrentOptionPresetId > 0 && !string.IsNullOrWhiteSpace(CurrentOptionPreset.Name);
    }

    private bool SavableNewOptionPreset()
    {
      // Because an empty name counts as existing, a blank combo text is never savable as a new
      // preset.
      return !ExistsInOptionPresetComboBox(cbxOptionPreset?.Text?.Trim() ?? string.Empty);
    }

    private bool ExistsInOptionPresetComboBox(string text)
    {
      // FindStringExact compares without regard to case, so names differing only in case also
      // count as existing.
      return string.IsNullOrEmpty(text) || cbxOptionPreset?.FindStringExact(text) != ListBox.NoMatches;
    }

    private void FinishOptionPresetMode()
    {
      // The mode is reset first, because the calls below, and ProjectOptionsEnabled further down,
      // test for default mode.
      OptionPresetMode.Value = PresetGuiMode.Mode.Default;

      ResetOptionScope();
      SetProjectOptionPreset();
      LoadDataViewOption();
      OriginalOptionScope = null;
      PresetOptions = null;

      optValue.ReadOnly = false;
      cbxOptionScope.Enabled = true;
      cbxOptionPreset.Visible = true;
      btnOptionPresetAdministration.Visible = true;
      btnResetOptionPreset.Visible = true;
      btnApplyOptionPreset.Visible = false;
      btnCancelOptionPreset.Visible = false;
      btnSaveOptionPreset.Visible = false;
      btnDeleteOptionPreset.Visible = false;
      btnOkOptionPreset.Visible = false;

      btnProjectOptions.Enabled = ProjectOptionsEnabled();
      btnProjectOptionOverrides.Enabled = ProjectOptionsEnabled();

      // Moves the storey button left by the gap between the two project buttons and keeps its row.
      // For example, with project options at X 200 and overrides at X 300, it lands at X 100.
      Point btnProjectOptionsLocation = new Point(btnProjectOptions.Location.X - (btnProjectOptionOverrides.Location.X - btnProjectOptions.Location.X), btnStoreyOptions.Location.Y);
      btnStoreyOptions.Location = btnProjectOptionsLocation;

      btnProjectOptions.Visible = true;
      btnProjectOptionOverrides.Visible = true;

      btnExportOptions.Enabled = OptionsExportEnabled();
    }

    // ***************************************************************************************************
    #endregion

    #region Mappings

    private PresetGuiMode MappingPresetMode { get { return controllerMapping.PresetMode; } }
    /// <summary>
    /// Set on entering preset loading or administration; ResetMappingScope selects this scope
    /// again.
    /// </summary>
    private Scope OriginalMappingScope { get; set; }
    private Scope CurrentMappingScope { get { return cbxMappingScope.SelectedItem as Scope; } }
    /// <summary>
    /// Resolves the project id through CadMatProdMappingBroker for whatever scope the combo box
    /// currently shows.
    /// </summary>
    private int ProjectIdOfCurrentMappingScope { get { return CadMatProdMappingBroker.GetScopedProjectId(CurrentMappingScope); } }
    private int ScopedMappingProjectId { get { return controllerMapping.ScopedProjectId; } }

    // ***************************************************************************************************

    // ****************************** Current Preset Item ************************************************

    private CadMatProdMappingPresetMod CurrentMappingPreset { get { return cbxMappingPreset.SelectedItem as CadMatProdMappingPresetMod; } }
    private string CurrentMappingPresetId { get { return CurrentMappingPreset?.PresetId; } }
    private string CurrentMappingPresetName { get { return CurrentMappingPreset?.Name; } }

    // ***************************************************************************************************

    // ****************************** Preset ComboBox functionality **************************************
    private void LoadComboboxMappingPresets(string selectPresetId = null)
    {
      // Text and items are cleared before the presets are refilled from the broker. A null or
      // unknown id leaves nothing selected.
      cbxMappingPreset.Text = null;
      cbxMappingPreset.Items.Clear();
      List<CadMatProdMappingPresetMod> presetList = CadMatProdMappingPresetBroker.GetPresetList(true);
      cbxMappingPreset.Items.AddRange(presetList.ToArray());
      SetSelectedMappingPreset(selectPresetId);
    }

    /// <summary>
    /// The item is matched by PresetId; if none matches, the selection is cleared.
    /// </summary>
    private void SetSelectedMappingPreset(string selectPresetId)
    {
      // Select item
      object itemSelect = null;
      foreach (object item in cbxMappingPreset.Items)
      {
        if (item is CadMatProdMappingPresetMod cadMatProdMappingPreset && cadMatProdMappingPreset.PresetId == selectPresetId)
        {
          itemSelect = item;
          break;
        }
      }

      // The mode is temporarily set to PresetSelected so that
      // cbxMappingPreset_SelectedIndexChanged, which acts only in default mode, does not switch
      // into preset loading. The previous mode is then restored.
      var oldPresetMode = MappingPresetMode.Value;
      MappingPresetMode.Value = PresetGuiMode.Mode.PresetSelected;
      if (itemSelect == null)
        cbxMappingPreset.SelectedIndex = -1;
      else
        cbxMappingPreset.SelectedItem = itemSelect;
      MappingPresetMode.Value = oldPresetMode;

      btnExportMappings.Enabled = MappingsExportEnabled();
    }

    /// <summary>
    /// Only in default mode is the preset stored for the current scope's project selected; with
    /// none stored, the selection is cleared.
    /// </summary>
    private void SetProjectMappingPreset()
    {
      if (MappingPresetMode.IsDefault)
      {
        CadMatProdMappingPresetMod projectPreset = CadMatProdMappingPresetBroker.GetProjectPreset(ProjectIdOfCurrentMappingScope);
        SetSelectedMappingPreset(projectPreset?.PresetId);
      }
    }
    
    // ***************************************************************************************************

    // ****************************** Private Methods ****************************************************

    private void ResetMappingScope()
    {
      // Selects the combo item equal to the recorded original scope and leaves the selection as it
      // is when none matches. The mapping brokers are then re-read for whichever scope ends up
      // selected.
      foreach (object item in cbxMappingScope.Items)
      {
        if (item is Scope scope && scope == OriginalMappingScope)
        {
          cbxMappingScope.SelectedItem = scope;
          break;
        }
      }

      ArCalcCadConfig.ReadCadMatProdMappingBrokers(CurrentMappingScope);
    }

    /// <summary>
    /// Returns whether the mapping was changed. Null and non-user mappings return false.
    /// </summary>
    private bool ResetMapping(CadMatProdMappingMod mapping)
    {
      if (mapping == null)
        return false;

      bool changed = false;

      // In default mode, a user mapping of the scoped project is deleted, and any other user
      // mapping is overwritten by saving a copy of its global mapping. In administration or
      // loading mode, only the in-memory mapping takes the global values.
      if (mapping.IsUser)
      {
        if (MappingPresetMode.IsDefault)
        {
          if (mapping.ProjectId == ScopedMappingProjectId)
          {
            changed = true;
            mapping.Delete();
          }
          else if (mapping.GlobalMapping != null)
          {
            changed = true;
            new CadMatProdMappingMod(mapping.GlobalMapping).Save();
          }
        }
        else if (MappingPresetMode.IsPresetAdministration || MappingPresetMode.IsPresetLoading)
        {
          if (mapping.GlobalMapping != null)
          {
            mapping.CopyFrom(mapping.GlobalMapping);
            changed = true;
          }
        }
      }

      return changed;
    }

    /// <summary>
    /// Builds the grid's read-only state and button states from the mode and the selected preset,
    /// then loads the grid with that preset.
    /// </summary>
    private void UpdatePresetMappings()
    {
      // read only of callout view      
      bool readOnly = !MappingPresetMode.IsDefault;
      // is scope dependent option mapping
      bool scopeDependentOptionMapping = MappingPresetMode.IsDefault || MappingPresetMode.IsPresetAdministration;
      controllerMapping.Load(CurrentMappingPreset, scopeDependentOptionMapping);

      // Readonly and Activation
      if (CurrentMappingPreset is null)
      {
        if (MappingPresetMode.IsPresetLoading)
        {
          btnApplyMappingPreset.Enabled = false;
          btnCancelMappingPreset.Enabled = false;
        }
        else if (MappingPresetMode.IsPresetAdministration)
        {
          btnDeleteMappingPreset.Enabled = false;
          btnSaveMappingPreset.Enabled = false;
        }
      }
      else if (MappingPresetMode.IsPresetLoading)
      {
        readOnly = true;
        btnApplyMappingPreset.Enabled = true;
        btnCancelMappingPreset.Enabled = true;
      }
      else if (MappingPresetMode.IsPresetAdministration)
      {
        // In administration, only a preset that is writable and has a non-blank id can be edited,
        // saved or deleted.
        bool activate = !CurrentMappingPreset.ReadOnly && !string.IsNullOrWhiteSpace(CurrentMappingPresetId);
        readOnly = !activate;

        btnDeleteMappingPreset.Enabled = activate;
        btnSaveMappingPreset.Enabled = activate;
      }

      controllerMapping.ReadOnly = readOnly;
      bool activateMapping = !readOnly;
      // Activate Mapping handling buttons
      btnAddMapping.Enabled = activateMapping;
      btnChangeMapping.Enabled = activateMapping;
      btnRemoveMapping.Enabled = activateMapping;
      btnExportMappings.Enabled = activateMapping;
      btnImportMappings.Enabled = activateMapping;
      // The export state is recomputed from MappingsExportEnabled and overrides the value set two
      // lines above.
      btnExportMappings.Enabled = MappingsExportEnabled();
    }

    // ***************************************************************************************************

    // ****************************** UI-Event Handlers **************************************************

    private void cbxMappingScope_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A scope change re-reads the mapping brokers for the new scope before the grid is reloaded.
      ArCalcCadConfig.ReadCadMatProdMappingBrokers(CurrentMappingScope);
      controllerMapping.Load(CurrentMappingPreset, true);
    }

    private void cbxMappingPreset_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A user selection in default mode starts preset loading. The scope is recorded and the
      // scope combo locked, DropDownList prevents typed names, and only apply and cancel are
      // shown. In other modes the grid is simply refreshed.
      if (MappingPresetMode.IsDefault)
      {
        // activate preset-loading
        MappingPresetMode.Value = PresetGuiMode.Mode.PresetLoading;
        OriginalMappingScope = CadMatProdMappingBroker.Mappings.Scope;

        cbxMappingPreset.DropDownStyle = ComboBoxStyle.DropDownList;
        cbxMappingPreset.Visible = true;
        btnMappingPresetAdministration.Visible = false;
        btnResetMappingPreset.Visible = false;
        btnApplyMappingPreset.Visible = true;
        btnCancelMappingPreset.Visible = true;
        btnSaveMappingPreset.Visible = false;
        btnDeleteMappingPreset.Visible = false;
        btnOkMappingPreset.Visible = false;
        cbxMappingScope.Enabled = false;
      }

      UpdatePresetMappings();
    }

    private void cbxMappingPreset_TextChanged(object sender, EventArgs e)
    {
      // Typing disables delete. Save depends on whether the text matches no selected preset (a new
      // name) or a selected, loaded preset.
      btnDeleteMappingPreset.Enabled = false;
      btnSaveMappingPreset.Enabled = (CurrentMappingPreset is null) ? SavableNewMappingPreset() : LoadedMappingPreset();
    }

    private void btnMappingPresetAdministration_Click(object sender, EventArgs e)
    {
      // Preset brokers are re-read and the combo box is filled with nothing selected before the
      // scope is recorded and the grid updated. DropDown lets the user type a new preset name.
      MappingPresetMode.Value = PresetGuiMode.Mode.PresetAdministration;
      ArCalcCadConfig.ReadCadMatProdMappingPresetBrokers();
      LoadComboboxMappingPresets();
      OriginalMappingScope = CadMatProdMappingBroker.Mappings.Scope;
      UpdatePresetMappings();
      cbxMappingScope.Enabled = false;

      cbxMappingPreset.DropDownStyle = ComboBoxStyle.DropDown;
      cbxMappingPreset.Visible = true;
      btnMappingPresetAdministration.Visible = false;
      btnResetMappingPreset.Visible = false;
      btnApplyMappingPreset.Visible = false;
      btnCancelMappingPreset.Visible = false;
      btnSaveMappingPreset.Visible = true;
      btnDeleteMappingPreset.Visible = true;
      btnOkMappingPreset.Visible = true;
    }

    private void btnResetMappingPreset_Click(object sender, EventArgs e)
    {
      if (CurrentMappingPreset is null)
        return;

      // reload preset
      CurrentMappingPreset.Get();

      // Every preset value mapping in the grid loses its rank and is reset to its global values.
      foreach (DataGridViewRow dataRow in controllerMapping.Rows)
      {
        if (controllerMapping.GetMapping(dataRow.Index, out CadMatProdMappingMod mapping))
        {
          if (mapping is CadMatProdMappingPresetValueMod presetMapping)
          {
            presetMapping.RemoveRank();
            ResetMapping(presetMapping);
          }
        }
      }

      // In default mode, the project's stored preset link is removed and the selection is updated
      // to match. Brokers are re-read afterwards so the grid reloads from the database.
      if (MappingPresetMode.IsDefault)
      {
        CadMatProdMappingPresetBroker.RemoveProjectPreset(ProjectIdOfCurrentMappingScope);
        SetProjectMappingPreset();
      }

      ArCalcCadConfig.ReadCadMatProdMappingBrokers(CurrentMappingScope);
      ArCalcCadConfig.ReadCadMatProdMappingPresetBrokers();
      controllerMapping.Load(CurrentMappingPreset, true);
    }

    private void FilterChanged(object sender, EventArgs e)
    {
      if (controllerMapping != null)
      {
        // The selection is stored before filtering and restored afterwards, so the selected rows
        // survive a filter change and are scrolled into view.
        controllerMapping.Filter = dataFilter.FilterExpr;
        controllerMapping.StoreSelection();
        controllerMapping.ApplyFilter();
        controllerMapping.LoadSelection();
        controllerMapping.ScrollToSelection();
      }
    }

    private void btnApplyMappingPreset_Click(object sender, EventArgs e)
    {
      // Adaptation according to preset
      foreach (var presetMapping in CurrentMappingPreset.Get())
      {
        // Find may return null when no user mapping matches; ResetMapping then returns false and
        // nothing happens.
        ResetMapping(CadMatProdMappingBroker.Mappings.Find(m => m.IsUser && m.Is(presetMapping)));
      }

      // save current preset in scoped project
      CadMatProdMappingPresetBroker.SaveProjectPreset(ScopedMappingProjectId, CurrentMappingPresetId);

      FinishMappingPresetMode();
    }

    // save preset
    private void btnSaveMappingPreset_Click(object sender, EventArgs e)
    {
      string presetId = null;

      // A loaded preset is updated in place. Otherwise a new preset is created from the trimmed
      // combo text.
      if (LoadedMappingPreset())
      {
        // update preset
        CurrentMappingPreset.Save(controllerMapping.Mappings);
        presetId = CurrentMappingPresetId;
      }
      else
      {
        // save new preset
        CadMatProdMappingPresetMod newPreset = new CadMatProdMappingPresetMod(cbxMappingPreset?.Text?.Trim() ?? string.Empty);
        newPreset.Save(controllerMapping.Mappings);
        presetId = newPreset.PresetId;
      }

      // Update preset and preset value broker
      CadMatProdMappingPresetBroker.Refresh(presetId);
      CadMatProdMappingPresetValueBroker.Refresh(presetId);
      // reload combobox
      LoadComboboxMappingPresets(presetId);
      // update mappings
      UpdatePresetMappings();
    }

    // remove preset
    private void btnDeleteMappingPreset_Click(object sender, EventArgs e)
    {
      // remove adaptation of current preset
      if (cbxMappingPreset.SelectedItem is CadMatProdMappingPresetMod preset)
      {
        // The preset is removed from the broker list and from the database, then the brokers and
        // combo box are reloaded with nothing selected.
        CadMatProdMappingPresetBroker.Presets.Remove(preset);
        preset.RemoveFromDB();
      }

      ArCalcCadConfig.ReadCadMatProdMappingPresetBrokers();
      LoadComboboxMappingPresets();
      UpdatePresetMappings();
    }

    private void btnCancelMappingPreset_Click(object sender, EventArgs e)
    {
      // Cancel and OK only leave preset mode; unlike apply, they write nothing.
      FinishMappingPresetMode();
    }

    private void btnOkMappingPreset_Click(object sender, EventArgs e)
    {
      FinishMappingPresetMode();
    }
    
    private void btnChangeMapping_Click(object sender, EventArgs e)
    {
      controllerMapping.Change();
    }

    private void btnRemoveMapping_Click(object sender, EventArgs e)
    {
      controllerMapping.Remove();
    }

    private void btnAddMapping_Click(object sender, EventArgs e)
    {
      controllerMapping.Add();
    }
    #endregion
  }
}
