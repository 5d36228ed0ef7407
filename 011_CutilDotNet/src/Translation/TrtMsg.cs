using System;
using System.Windows.Forms;
using CutilDotNet.Util;

namespace CutilDotNet.Translation
{
  //! Class for access message translation provided by Message Manager. Supports messages for Architecture, Mecanical and Elite
  //!
  public class TrtMsg
  {
    #region .PUBLIC_ENUMS

    //! Describes message group
    public enum Group
    {
      // controlled by Elite module
      //
      CAD = 0,
      AR = 1,
      ME = 2,
      BIM = 5,
      ALHO = 6,

      // further groups; each reads the message file named after the group in lower case
      //
      Common = 7,
      cadUIDotNet = 8,
      Global = 9,
      Base = 10,
      DATAMOD = 11,
      Std = 12,
      GENERAL = 13,
      UI = 14,
      GuiWindow = 15,
      CUTIL = 16,
      Basis = 17,
      GDAR = 18,
      DotNetUI = 19,
      global = 20,
      VARIANT = 21,
      General = 22,
      UserControl = 23,
      Project = 24,
      Default = 25,
      EditorMain = 26,
      Unknown = 27,
      Standard = 28,
      Head = 29,
      Dlg = 30,
      Compose = 31,
      CadUIMc = 32,
      Cad = 33,
      COMMON = 34,
      ArGui = 35,
      STAMMREGEL = 36,
      PROJECT = 37,
      None = 38,
      Manager = 39,
      HVAC = 40,
      Elements = 41,
      DocExcel = 42,
      DefCaption = 43,
      constant = 44,
    }

    //! Describes text decoration which should be applied during translation
    public enum TextDecoration
    {
      //! No changes applied
      None = 0,
      //! Adds colon at the end if not already exists
      EndingColon = (1 << 1),
    }

    //! Message numbers of group ArGui
    public enum ArGui
    {
      forActualProject = 1,
      globalPresetValues = 2,
    }
    #endregion


    #region .PUBLIC_VARIABLES

    //! degree translation
    public static string TRT_SC_DEGREE = "°";

    //! inch translation
    public static string TRT_SC_INCH = @"""";

    //! feet translation
    public static string TRT_SC_FEET = "'";

    //! tilde translation
    public static string TRT_SC_TILDE = "~";

    //! plusminus translation
    public static string TRT_SC_PLUSMINUS = "±";

    //! permill translation
    public static string TRT_SC_PERMILL = "‰";

    //! quater translation
    public static string TRT_SC_QUATER = "¼";

    //! half translation
    public static string TRT_SC_HALF = "½";

    //! three quaters translation
    public static string TRT_SC_THREEQUATER = "¾";

    //! power 2 translation
    public static string TRT_SC_POWER2 = "²";

    //! power 3 translation
    public static string TRT_SC_POWER3 = "³";

    //! my translation
    public static string TRT_SC_MY = "µ";

    //! small diameter translation
    public static string TRT_SC_DIASMALL = "ø";

    //! big diameter translation
    public static string TRT_SC_DIABIG = "Ø";

    #endregion

    #region .PRIVATE_DELEGATE

    //! Delegate for translation of general message  
    public delegate string TranslateMsgEventHandler(string fileName, short msgId, string dfltMsg);

    #endregion 

    #region .STATIC_EVENTS

    //! Event handler that is triggert when translation of general messages is required
    public static event TrtMsg.TranslateMsgEventHandler TranslateMsg = null;

    //! Initialisazion of the class
    public static void Init()
    {
    }

    //! @param group Specifies message group against which translation should be done
    //! @param message id of the message
    //! @param defaultText Text that should be translated    
    /*! Translates a message that is part of a group
    */
    public static string Get(TrtMsg.Group group, int messageNo, string defaultText)
    {
      return TrtMsg.Get(group, messageNo, defaultText, "");
    }

    //! @param group Specifies message group against which translation should be done
    //! @param message id of the message
    //! @param defaultText Text that should be translated
    //! @comment translation comment (filled out by translator)
    /*! Translates a message that is part of a group
    */
    public static string Get(TrtMsg.Group group, int messageNo, string defaultText, string comment)
    {
      return TrtMsg.Get(group, messageNo, defaultText, comment, TrtMsg.TextDecoration.None);
    }

    //! @param group Specifies message group against which translation should be done
    //! @param message id of the message
    //! @param defaultText Text that should be translated
    //! @param decoration Specifies the deocoration of the message that should be applied during translation
    //! @comment translation comment (filled out by translator)
    /*! Translates a message that is part of a group
    */
    public static string Get(TrtMsg.Group group, int messageNo, string defaultText, string comment, TrtMsg.TextDecoration decoration)
    {
      if (TrtMsg.TranslateMsg != null)
      {
        // These five file names match the general rule below. Only group names that differ just in
        // case (CAD/Cad, Common/COMMON, Global/global, GENERAL/General, Project/PROJECT) share a
        // message file.
        if (group == TrtMsg.Group.CAD)
          return TrtMsg.TranslateMsg("cad_msg.txt", (short) messageNo, defaultText);
        if (group == TrtMsg.Group.AR)
          return TrtMsg.TranslateMsg("ar_msg.txt", (short) messageNo, defaultText);
        if (group == TrtMsg.Group.ME)
          return TrtMsg.TranslateMsg("me_msg.txt", (short) messageNo, defaultText);
        if (group == TrtMsg.Group.BIM)
          return TrtMsg.TranslateMsg("bim_msg.txt", (short) messageNo, defaultText);
        if (group == TrtMsg.Group.ALHO)
          return TrtMsg.TranslateMsg("alho_msg.txt", (short) messageNo, defaultText);
        // Example: Group.GuiWindow reads "guiwindow_msg.txt".
        return TrtMsg.TranslateMsg(group.ToString().ToLowerInvariant() + "_msg.txt", (short) messageNo, defaultText);
      }

      // With no handler subscribed, the default text is returned unchanged.
      return defaultText;
    }

    //! Get string representation of a given group id
    public static string GetGroupString(int group)
    {
      string str = "TrtMsg.Group.";
      // An int that is not a Group value yields its digits, e.g. 3 gives "TrtMsg.Group.3".
      if (group == 0)
        str += "CAD";
      else if (group == 1)
        str += "AR";
      else if (group == 2)
        str += "ME";
      else if (group == 5)
        str += "BIM";
      else if (group == 6)
        str += "ALHO";
      else
        str += ((TrtMsg.Group) group).ToString();
      return str;
    }

    //! @param groupName Name of the group
    //! @param group Here group id will be written
    /*! Converts a string representation of a message group to the group enum value
      (Case-sensitive) */
    private static bool GetGroup(string groupName, out TrtMsg.Group group)
    {
      // The comparison is case-sensitive. Because TranslateText upper-cases the prefix, only
      // all-upper-case names such as CAD, AR, ME, DATAMOD, COMMON or HVAC can match from there.
      // "ArGui#1#x" finds no group.
      foreach (TrtMsg.Group groupValue in Enum.GetValues(typeof (TrtMsg.Group)))
      {
        if (groupValue.ToString() == groupName)
        {
          group = groupValue;
          return true;
        }
      }
      // CAD is only the value of the out parameter on failure. Callers must check the return
      // value.
      group = TrtMsg.Group.CAD;
      return false;
    }

    //! @param text Text which should be translated
    /*! Translates a text which is in format: <group>#<id>#<text>
    */
    public static string TranslateText(string text)
    {
      if (TrtMsg.TranslateMsg != null && text != null)
      {
        // There are at most three parts, so '#' inside the message text survives. Example:
        // "CAD#11405#A#B" gives "CAD", "11405" and "A#B".
        string[] strArray = text.Split(new char[1]{ '#'}, 3);
        if (strArray.Length == 3)
        {
          TrtMsg.Group group;
          if (TrtMsg.GetGroup(strArray[0].ToUpper(), out group))
          {
            int messageNo;
            if (CutilDotNet.Helper.StringHelper.StringToInt(strArray[1], out messageNo))
              return TrtMsg.Get(group, messageNo, strArray[2]);
            // The text is returned untranslated after the warning.
            AppLogging.LogWarning("invalid format");
          }
          else
            AppLogging.LogWarning("invalid group");
        }
      }
      // The text is returned as given when no handler is set, the text is null, it has fewer than
      // three '#'-separated parts, or the group or number is invalid.
      return text;
    }

    //! @param form Form with controls which have to be translated
    /*! Translation of forms
    */
    private static void TranslateForm(Form form)
    {
      form.Text = TrtMsg.TranslateText(form.Text);
    }

    //! @param button System.Windows.Forms.Button with text which have to be translated
    /*! Translation of buttons
    */
    private static void TranslateButton(System.Windows.Forms.Button button)
    {
      button.Text = TrtMsg.TranslateText(button.Text);
    }

    //! @param menu System.Windows.Forms.ToolStrip with text which have to be translated
    /*! Translation of tool-strip
    */
    private static void TranslateToolStrip(ToolStrip toolStrip)
    {
      // Buttons and combo boxes are handled only at this top level. Nested drop-down levels
      // translate menu items only.
      foreach (ToolStripItem toolStripMenuItem in toolStrip.Items)
      {
        if (toolStripMenuItem is ToolStripMenuItem)
        {
          ToolStripMenuItem menuItem = (ToolStripMenuItem) toolStripMenuItem;
          menuItem.Text = TrtMsg.TranslateText(menuItem.Text);
          menuItem.ToolTipText = TrtMsg.TranslateText(menuItem.ToolTipText);
          if (menuItem.DropDownItems.Count > 0)
            TrtMsg.TranslateToolStripMenuItems(menuItem.DropDownItems);
        }
        else if (toolStripMenuItem is ToolStripButton)
        {
          ToolStripButton toolStripButton = (ToolStripButton) toolStripMenuItem;
          toolStripButton.Text = TrtMsg.TranslateText(toolStripButton.Text);
          toolStripButton.ToolTipText = TrtMsg.TranslateText(toolStripButton.ToolTipText);
        }
        else if (toolStripMenuItem is ToolStripComboBox)
        {
          ToolStripComboBox toolStripComboBox = (ToolStripComboBox) toolStripMenuItem;
          toolStripComboBox.Text = TrtMsg.TranslateText(toolStripComboBox.Text);
          toolStripComboBox.ToolTipText = TrtMsg.TranslateText(toolStripComboBox.ToolTipText);
          for (int index = 0; index < toolStripComboBox.Items.Count; ++index)
          {
            // Non-string items stay as they are.
            if (toolStripComboBox.Items[index] is string)
              toolStripComboBox.Items[index] = TrtMsg.TranslateText((string) toolStripComboBox.Items[index]);
          }
        }
      }
    }

    //! @param toolStripMenuItems System.Windows.Forms.ToolStripMenuItem with text which have to be translated
    /*! Translation of tool strip items
    */
    private static void TranslateToolStripMenuItems(ToolStripItemCollection toolStripMenuItems)
    {
      foreach (ToolStripItem toolStripMenuItem in toolStripMenuItems)
      {
        if (toolStripMenuItem is ToolStripMenuItem)
        {
          ToolStripMenuItem menuItem = (ToolStripMenuItem) toolStripMenuItem;
          menuItem.Text = TrtMsg.TranslateText(menuItem.Text);
          menuItem.ToolTipText = TrtMsg.TranslateText(menuItem.ToolTipText);
          if (menuItem.DropDownItems.Count > 0)
            TrtMsg.TranslateToolStripMenuItems(menuItem.DropDownItems);
        }
      }
    }

    //! @param label System.Windows.Forms.Label with text which have to be translated
    /*! Translation of labels
    */
    private static void TranslateLabel(Label label)
    {
      label.Text = TrtMsg.TranslateText(label.Text);
    }

    //! @param radioButton System.Windows.Forms.RadioButton with text which have to be translated
    /*! Translation of radio buttons
    */
    private static void TranslateRadioButton(RadioButton radioButton)
    {
      radioButton.Text = TrtMsg.TranslateText(radioButton.Text);
    }

    //! @param groupBox System.Windows.Forms.GroupBox with text which have to be translated
    /*! Translation of group boxes
    */
    private static void TranslateGroupBox(GroupBox groupBox)
    {
      groupBox.Text = TrtMsg.TranslateText(groupBox.Text);
    }

    //! @param checkBox System.Windows.Forms.CheckBox with text which have to be translated
    /*! Translations of checkboxes
    */
    private static void TranslateCheckBox(CheckBox checkBox)
    {
      checkBox.Text = TrtMsg.TranslateText(checkBox.Text);
    }

    //! @param tabControl System.Windows.Forms.TabControl with tabs which have to be translated
    /*! Translations of the tab pages of a tab control
    */
    private static void TranslateTabControl(TabControl tabControl)
    {
      foreach (TabPage tabPage in tabControl.TabPages)
        tabPage.Text = TrtMsg.TranslateText(tabPage.Text);
    }

    //! @param dataGridView System.Windows.Forms.DataGridView with data grid view colmuns which have to be translated
    /*! Translations of data grid view columns
    */
    private static void TranslateDataGridView(DataGridView dataGridView)
    {
      foreach (DataGridViewColumn column in (BaseCollection) dataGridView.Columns)
      {
        column.HeaderText = TrtMsg.TranslateText(column.HeaderText);
        column.ToolTipText = TrtMsg.TranslateText(column.ToolTipText);
      }
    }

    //! @param listView System.Windows.Forms.ListView with list view columns which have to be translated
    /*! Translations of list view columns
    */
    private static void TranslateListView(ListView listView)
    {
      foreach (ColumnHeader column in listView.Columns)
        column.Text = TrtMsg.TranslateText(column.Text);
    }

    //! @param control Control form to translated
    /*! Translates the text of controls and controls within group boxes and tool-strips
    */
    public static void Translate(Control control)
    {
      if (control == null)
        return;
      // Each control gets exactly one branch. Only controls of other types with non-empty Text
      // fall through to the generic case.
      if (control is Form)
        TrtMsg.TranslateForm((Form) control);
      else if (control is System.Windows.Forms.Button)
        TrtMsg.TranslateButton((System.Windows.Forms.Button) control);
      else if (control is ToolStrip)
        TrtMsg.TranslateToolStrip((ToolStrip) control);
      else if (control is Label)
        TrtMsg.TranslateLabel((Label) control);
      else if (control is RadioButton)
        TrtMsg.TranslateRadioButton((RadioButton) control);
      else if (control is GroupBox)
        TrtMsg.TranslateGroupBox((GroupBox) control);
      else if (control is CheckBox)
        TrtMsg.TranslateCheckBox((CheckBox) control);
      else if (control is TabControl)
        TrtMsg.TranslateTabControl((TabControl) control);
      else if (control is DataGridView)
        TrtMsg.TranslateDataGridView((DataGridView) control);
      else if (control is ListView)
        TrtMsg.TranslateListView((ListView) control);
      else if (control.Text != null && control.Text.Length > 0)
        control.Text = TrtMsg.TranslateText(control.Text);
      // Children are translated after the control itself, for every control kind. ToolStrip items
      // are not Controls, so they are covered only by TranslateToolStrip.
      foreach (Control childControl in control.Controls)
        TrtMsg.Translate(childControl);
    }

    #endregion 

  }
}
