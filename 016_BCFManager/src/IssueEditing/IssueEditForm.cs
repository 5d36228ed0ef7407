/*
 * Builds and labels a Windows Forms dialog for entering and changing an issue record, with its
 * title, type, area, milestone, labels, priority, assignee, deadline, approvers, notifications,
 * custom fields, comment and snapshot image. Field pairs track the values loaded with an issue
 * next to the values currently being edited, and flags record snapshot and viewpoint changes and
 * the loading phase. The constructor runs the layout steps, then applies translated texts, and
 * defers the rest of control setup to the form's Load event. PlaceStarLabel positions the
 * required-field star markers next to their labels.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BCF_Manager;
using BCF_Manager.IssueModels;
using Configuration;
using Entities;
using FlatControls;
using ButtonIcons;
using Interop.Streams;
using ItemSelection;
using NamedItems;
using ThemedControls;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Color = System.Drawing.Color;

// Purpose: Form for creating and editing BCF issues/topics, including
//          comments, viewpoints, snapshots, labels, priorities, deadlines,
//          notifications and approvals.

namespace IssueEditing
{
    internal partial class IssueEditForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// These three delegate fields hold the callbacks the form calls for snapshots and views;
        /// they stay null until assigned.
        /// </summary>
        private CreateSnapshotHandler mCreateSnapshot;
        private OkToSetViewHandler mOkToSetView;
        private SetViewHandler mSetView;
        /// <summary>
        /// Starts as an empty string rather than null, so string operations on it need no null
        /// check before a picture is chosen.
        /// </summary>
        private string mPicturePath = "";
        private bool tookSnapshot;
        private bool completeViewpointWhenDone;
        private bool twoD;
        private bool bResolveAndClose;
        private string sEnumError = "";
        private ItemSelector labelItems = new ItemSelector();
        private bool[] currentSelectedNotifications;
        /// <summary>
        /// The approver state is kept in two shapes: a per-entry selection-state array for the
        /// current choice and a bool list for the original one.
        /// </summary>
        private SelectionStates.SelectionState[] currentSelectedApprovers;
        private List<bool> originalSelectedApprovers;
        private bool bEditViewpointAllowed;
        private NativeWrapper pComm;
        private bool bEditComment;
        private string sCurrentDeadline = "";

        // Indicates whether the deadline label is currently displayed
        // on the forms
        private bool bLabelDeadlineShown;
        private int iHideIssueHeight;
        private bool bViewpointDeleted;
        private bool bSnapshotReplaced;
        private bool bSnapshotPresent;
        private bool bViewpointPresent;
        private bool bViewpointChanged;
        private bool bSnapshotChanged;
        private bool bAddingNewComment;
        private string sViewpointGuid = "";
        /// <summary>
        /// Starts true, so the form counts as loading from construction onward until something
        /// clears the flag.
        /// </summary>
        private bool bLoadingIssue = true;
        private string sOrgTitle = "";
        private string sOrgDescription = "";
        private uint uiOrgVisibility;
        private int iOrgType;
        private int iOrgArea;
        private int iOrgCustomField1;
        private int iOrgCustomField2;
        private string sOrgCustomField3 = "";
        private string sOrgCustomField4 = "";
        private uint uiOrgMilestone;
        private string sOrgMilestone = "";
        private uint uiOrgPriority;
        private string sOrgUser = "";
        private uint uiOrgUserIndex;
        private uint uiOrgDeadline;
        /// <summary>
        /// Unlike the other original-value strings, which start empty, the original deadline
        /// defaults to AppSettings.NO_DEADLINE.
        /// </summary>
        private string sOrgDeadline = AppSettings.NO_DEADLINE;
        private string sOrgComment = "";
        private string sOrgLabels = "";
        private string sOrgNotifiedUsers = "";
        private string sOrgApprovers = "";
        private string sOrgViewpointGuid = "";
        private bool bOrgSnapshotReplaced;
        private bool bOrgViewpointDeleted;
        private uint newStatus;
        private string newApprovalStatus = "";
        private List<NativeObject> copyIssuesList;
        private AppSettings.IssueEditAction copyToDoStatus;
        private Image currentImage;
        private NativeStream currentSnapshot;
        private bool deadlineValueChanged;
        private ImagedComboBox cmbLabels;
        private BorderedComboBox cmbApprovers;
        private FlatButton btnClearDeadline;
        private BorderedComboBox cmbNotification;
        private FlatButton btnTakeSnapshot;
        private FlatButton btnChangeSnapshot;
        private FlatButton btnPasteSnapshot;
        private FlatButton btnEditSnapshot;
        private FlatButton btnDeleteSnapshot;
        /// <summary>
        /// Light grey, RGB 220,220,220, kept as a field so every bordered control can share one
        /// colour.
        /// </summary>
        private Color borderColor = Color.FromArgb(220, 220, 220);
        private IContainer components;
        private PictureBox pictPreview;
        private Label lblTitle;
        private TextBox txtSubjectTopic;
        private TextBox txtComment;
        private Button btnOk;
        private Button btnCancel;
        private ComboBox cmbType;
        private Panel grpIssueTop;
        private Label lblType;
        private ComboBox cmbAssignedTo;
        private Label lblAssignedTo;
        private ComboBox cmbLinkObjects;
        private Label lblLinkObjects;
        private Label lblLabels;
        private Label lblMilestone;
        private ComboBox cmbMilestone;
        private ComboBox cmbArea;
        private Label lblArea;
        private Label lblPriority;
        private ComboBox cmbPriority;
        private Label lblIssueStatus;
        private TextBox txtDescription;
        private Label lblDescription;
        private Panel grpCommentSnapshot;
        private CheckBox chckSaveSelection;
        private ComboBox cmbVisibility;
        private Label lblVisibility;
        private Button btnResolveAndClose;
        private DateTimePicker dtpDeadline;
        private Label lblDeadline;
        private Button btnSetResolved;
        private Button btnSetActive;
        private Button btnSetClosed;
        private Button btnSetReopen;
        private Label lblDeadlineValue;
        private TextBox txtNotification;
        private Label lblApprovers;
        private TextBox txtApprovers;
        private Button btnSetApproved;
        private Button btnSetDisapproved;
        private Label lblNotification;
        private CheckBox chckSaveColored;
        private Label lblComment;
        private Button btnHelp;
        private ToolTip toolTip;
        private PictureBox pbFavorites;
        private Label customField1Label;
        private Label customField2Label;
        private ComboBox customField1ComboBox;
        private Label customField3Label;
        private ComboBox customField2ComboBox;
        private TextBox customField4TextBox;
        private Label customField4Label;
        private TextBox customField3TextBox;
        private Label lblTitleStar;
        private Label customField4Star;
        private Label customField3Star;
        private Label customField2Star;
        private Label customField1Star;
        private Label lblDeadlineStar;
        private Label lblAssignedToStar;
        private Label lblPriorityStar;
        private Label lblLabelsStar;
        private Label lblMilestoneStar;
        private Label lblAreaStar;
        private Label lblTypeStar;
        private Label lblMandatoryFields;
        private Label lblMandatoryFieldsStar;
        private RichTextBox richTextLabels;
        private Panel pnlLabels;
        private Panel grpIssueBottom;

        /// <summary>
        /// ApplyLocalizedTexts dereferences btnHelp, cmbLinkObjects, toolTip and the other control
        /// fields, which have no initializers. The layout calls must therefore run first; swapping
        /// the order would throw a NullReferenceException.
        /// </summary>
        public IssueEditForm()
        {
            InitializeLayout();
            InitializeLayout2();
            ApplyLocalizedTexts();
            // InitializeControls runs only when Load is raised, before the form is first
            // displayed, not during construction.
            Load += InitializeControls;
            // The six buttons passed here are the clear-deadline button and the five snapshot
            // buttons. Each is paired with an empty string.
            ClearResource(new ButtonIcon[]
            {
                new ButtonIcon(btnClearDeadline, ""),
                new ButtonIcon(btnEditSnapshot, ""),
                new ButtonIcon(btnChangeSnapshot, ""),
                new ButtonIcon(btnPasteSnapshot, ""),
                new ButtonIcon(btnTakeSnapshot, ""),
                new ButtonIcon(btnDeleteSnapshot, "")
            });
        }

        /// <summary>
        /// Places the mandatory star label right after the text of its label, slightly raised.
        /// If the star should be closer to the label, it is shifted left by part of its own width.
        /// Right-aligned labels get the star at their right edge.
        /// </summary>
        private void PlaceStarLabel(Label star, Label label)
        {
            // Point is a struct, so this is a copy; shifting it below never moves the label
            // itself.
            Point location = label.Location;
            Size textSize = TextRenderer.MeasureText(label.Text, label.Font);
            int textWidth = textSize.Width;
            // Clamps the measured width so the star cannot go past the label's right edge.
            // Example: text measuring 140 px in a 120 px label gives 120.
            if (textWidth > label.Width)
            {
                textWidth = label.Width;
            }

            // With the setting off, the offset stays 0 and the star sits exactly at the end of the
            // text.
            int offset = 0;
            if (AppSettings.bMandatoryStarCloserToLabel)
            {
                Size starSize = TextRenderer.MeasureText(star.Text, star.Font);
                // For a star 10 px wide, 10 × 0.4 = 4, so the star moves 4 px left. The cast
                // truncates, so 11 px gives 4 as well.
                offset = (int)(starSize.Width * 0.4f);
            }

            // Only TopRight takes this branch. MiddleRight and BottomRight labels fall through to
            // the text-width case. Example: a label at X=20 that is 120 px wide, with 80 px of
            // text and offset 4, puts the star at 136 for TopRight and at 96 otherwise.
            if (label.TextAlign == ContentAlignment.TopRight)
            {
                location.X += label.Width - offset;
            }
            else
            {
                location.X += textWidth - offset;
            }

            // Raises the star 3 px above the label's top so it reads like a superscript.
            location.Y -= 3;
            star.Location = location;
        }

        /// <summary>
        /// Applies the translated texts to the caption, labels, buttons and tooltips
        /// and fills the LINK TO OBJECT dropdown with the available component options.
        /// </summary>
        public void ApplyLocalizedTexts()
        {
            // Concatenating with "" turns a null result into an empty string, so the caption is
            // never set to null.
            Text = "" + PRIVIVEX.Localization.GetText(AppSettings.GUI_ADD_ISSUE);
            btnHelp.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_HELP);
            btnOk.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_SAVE);
            btnCancel.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_CANCEL);
            lblMandatoryFields.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_INDICATE_REQUIRED);
            customField1Label.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_CUSTOM_ONE);
            customField2Label.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_CUSTOM_TWO);
            customField3Label.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_CUSTOM_THREE);
            customField4Label.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_CUSTOM_FOUR);
            btnSetApproved.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_APPROVE);
            btnSetDisapproved.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_REJECT);
            btnSetActive.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_REACTIVATE);
            btnSetReopen.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_REOPEN);
            btnSetClosed.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_CLOSE);
            btnSetResolved.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_RESOLVE);
            btnResolveAndClose.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_RESOLVE_CLOSE);
            lblTitle.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ISSUE_TITLE);
            lblType.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ISSUE_TYPE);
            lblArea.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ISSUE_AREA);
            lblMilestone.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ISSUE_MILESTONE);
            lblLabels.Text = PRIVIVEX.Localization.GetText(AppSettings.ISSUE_LBL_LABELS_TITLE);
            lblPriority.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ISSUE_PRIORITY);
            lblAssignedTo.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ISSUE_ASSIGNED);
            lblDeadline.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ISSUE_DEADLINE);
            lblApprovers.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ISSUE_APPROVAL);
            lblVisibility.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ISSUE_VISIBILITY);
            lblDescription.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_ISSUE_DESCRIPTION);
            lblComment.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_COMMENT);
            lblNotification.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_NOTIFIERS);
            lblLinkObjects.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_COMPONENT_CHOOSE);
            chckSaveSelection.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_SAVE_SELECTED);
            chckSaveColored.Text = PRIVIVEX.Localization.GetText(AppSettings.GUI_LBL_SAVE_COLORED);

            // Clearing first keeps repeated calls, such as a language change, from adding the
            // options a second time.
            cmbLinkObjects.Items.Clear();
            // Option order is visible, selected, none, and only the first two depend on flags.
            // Item indices therefore shift: with both flags false, None is at index 0; with both
            // true, it is at index 2.
            if (App_Interface.hasComponentsInViewpointOptionVisible)
            {
                // Each TaggedName pairs the translated display text with the AppSettings option
                // constant, so the stored choice does not depend on the language.
                cmbLinkObjects.Items.Add(new TaggedName(PRIVIVEX.Localization.GetText(AppSettings.TEXT_COMPONENT_OPTION_VISIBLE), AppSettings.COMPONENT_OPTION_VISIBLE));
            }

            if (App_Interface.hasComponentsInViewpointOptionSelected)
            {
                cmbLinkObjects.Items.Add(new TaggedName(PRIVIVEX.Localization.GetText(AppSettings.TEXT_COMPONENT_OPTION_SELECTED), AppSettings.COMPONENT_OPTION_SELECTED));
            }

            // Added unconditionally, so the list always has at least one entry and between one and
            // three in total.
            cmbLinkObjects.Items.Add(new TaggedName(PRIVIVEX.Localization.GetText(AppSettings.TEXT_COMPONENT_OPTION_NONE), AppSettings.COMPONENT_OPTION_NONE));

            // Tooltips go only on the icon-only snapshot buttons; the delete button's tooltip uses
            // the delete-viewpoint text.
            toolTip.SetToolTip(btnTakeSnapshot, PRIVIVEX.Localization.GetText(AppSettings.GUI_TLTP_TAKE_SCREENSHOT));
            toolTip.SetToolTip(btnChangeSnapshot, PRIVIVEX.Localization.GetText(AppSettings.GUI_TLTP_OPEN_IMAGE));
            toolTip.SetToolTip(btnPasteSnapshot, PRIVIVEX.Localization.GetText(AppSettings.GUI_TLTP_PASTE_IMAGE));
            toolTip.SetToolTip(btnEditSnapshot, PRIVIVEX.Localization.GetText(AppSettings.GUI_TLTP_EDIT_IMAGE));
            toolTip.SetToolTip(btnDeleteSnapshot, PRIVIVEX.Localization.GetText(AppSettings.GUI_TLTP_DELETE_VIEWPOINT));
        }
    }
}
