/*
 * Gives the issue edit form a set of static one-line accessors. Each accessor takes its target as
 * object, casts it to one concrete type and forwards a single call or property set. The first
 * group acts on the issue model: NativeObject items, NativeWrapper rows, and BcfProject user and
 * milestone tables, passing uint values and strings through unchanged. The second group wraps
 * WinForms designer work: component initialisation, layout suspension, control properties, event
 * subscription and border painting. No method keeps state or checks its argument, so a wrong
 * runtime type throws InvalidCastException and a null target throws NullReferenceException at the
 * member access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BCF_Manager.IssueModels;

namespace IssueEditing
{
    internal partial class IssueEditForm : Form
    {
        /// <summary>
        /// Casts to Entities.NativeWrapper rather than NativeObject, and returns whatever
        /// IsOperationAllowed reports for the given operation.
        /// </summary>
        internal static bool MatchesRowFilter(object wrapper, Filters.IssueOperation operation)
        {
            return ((Entities.NativeWrapper)wrapper).IsOperationAllowed(operation);
        }

        /// <summary>
        /// Works on any TextBoxBase, so a RichTextBox is accepted here as well as a TextBox.
        /// </summary>
        internal static void SetTextReadOnly(object textBox, bool value)
        {
            ((TextBoxBase)textBox).ReadOnly = value;
        }

        /// <summary>
        /// Forwards value to AddLabel; SetReviewStatus below is the counterpart and passes its
        /// value to RemoveLabel.
        /// </summary>
        internal static void SendReviewCode(object item, uint value)
        {
            ((NativeObject)item).AddLabel(value);
        }

        internal static void SetReviewStatus(object item, uint value)
        {
            ((NativeObject)item).RemoveLabel(value);
        }

        /// <summary>
        /// Returns the GetEpochDeadline result unchanged; SetReviewIdValue is the matching setter
        /// through SetEpochDeadline.
        /// </summary>
        internal static uint GetReviewId(object item)
        {
            return ((NativeObject)item).GetEpochDeadline();
        }

        internal static void SetReviewIdValue(object item, uint value)
        {
            ((NativeObject)item).SetEpochDeadline(value);
        }

        /// <summary>
        /// Casts all five arguments to string and passes them to AddUser in the given order, so
        /// swapped arguments go into the wrong slots without error. A null argument passes through
        /// as null, while a non-string value throws InvalidCastException.
        /// </summary>
        internal static void SaveRecord(object project, object first, object second, object third, object fourth, object fifth)
        {
            ((DataAccess.BcfProject)project).AddUser((string)first, (string)second, (string)third, (string)fourth, (string)fifth);
        }

        /// <summary>
        /// Returns the uint that GetUserIndexByGuid produces for the given string; it adds nothing
        /// to the project.
        /// </summary>
        internal static uint FindRecordId(object project, object name)
        {
            return ((DataAccess.BcfProject)project).GetUserIndexByGuid((string)name);
        }

        /// <summary>
        /// Calls RemoveOwner with no value; SetReviewLevel is the counterpart and assigns an owner
        /// through SetOwnerByIndex.
        /// </summary>
        internal static void ResetReview(object item)
        {
            ((NativeObject)item).RemoveOwner();
        }

        internal static void SetReviewLevel(object item, uint value)
        {
            ((NativeObject)item).SetOwnerByIndex(value);
        }

        /// <summary>
        /// SetReviewDepth, SetReviewScope, SetReviewMode and SetReviewFlag each pass their uint to
        /// a single setter (priority, milestone, area, issue type) with no range check here.
        /// </summary>
        internal static void SetReviewDepth(object item, uint value)
        {
            ((NativeObject)item).SetPriority(value);
        }

        internal static void SetReviewScope(object item, uint value)
        {
            ((NativeObject)item).SetMilestone(value);
        }

        /// <summary>
        /// Calls AddMilestone with index and name and returns the uint it produces, so each call
        /// asks the project to add a milestone.
        /// </summary>
        internal static uint LookupRecordId(object project, uint index, object name)
        {
            return ((DataAccess.BcfProject)project).AddMilestone(index, (string)name);
        }

        internal static void SetReviewMode(object item, uint value)
        {
            ((NativeObject)item).SetArea(value);
        }

        internal static void SetReviewFlag(object item, uint value)
        {
            ((NativeObject)item).SetIssueType(value);
        }

        /// <summary>
        /// Picks the custom field by its FieldIds value. SetColumnValue feeds a select field by
        /// uint and SetColumnText feeds a text field; using the wrong one for a field is not caught
        /// here.
        /// </summary>
        internal static void SetColumnValue(object item, FieldDefinitions.FieldIds field, uint value)
        {
            ((NativeObject)item).SetCustomSelectFieldValueById(field, value);
        }

        internal static void SetColumnText(object item, FieldDefinitions.FieldIds field, object text)
        {
            ((NativeObject)item).SetCustomTextFieldValueById(field, (string)text);
        }

        internal static void SetReviewOrder(object item, uint value)
        {
            ((NativeObject)item).SetVisibility(value);
        }

        /// <summary>
        /// Passes text to SetDescription, while SetReviewNote below passes its text to SetTitle.
        /// The method called decides which text changes, not the wrapper's name.
        /// </summary>
        internal static void SetReviewTitle(object item, object text)
        {
            ((NativeObject)item).SetDescription((string)text);
        }

        internal static void SetReviewNote(object item, object text)
        {
            ((NativeObject)item).SetTitle((string)text);
        }

        /// <summary>
        /// Empties the notified-user list in one call, whereas SetReviewLimit adds one user by
        /// index per call.
        /// </summary>
        internal static void ClearReviewItems(object item)
        {
            ((NativeObject)item).RemoveAllNotifiedUsers();
        }

        internal static void SetReviewLimit(object item, uint value)
        {
            ((NativeObject)item).AddNotifiedUserByIndex(value);
        }

        /// <summary>
        /// Needs exactly a List&lt;uint&gt;; any other collection, even a List&lt;int&gt;, fails
        /// the cast. An empty list returns 0.
        /// </summary>
        internal static int CountItems(object list)
        {
            return ((List<uint>)list).Count;
        }

        /// <summary>
        /// Adds an approver by index; SetReviewSpan removes one by index, and ApproveReview passes
        /// its bool to Approve.
        /// </summary>
        internal static void SetReviewHash(object item, uint value)
        {
            ((NativeObject)item).AddApproverByIndex(value);
        }

        internal static void SetReviewSpan(object item, uint value)
        {
            ((NativeObject)item).RemoveApproverByIndex(value);
        }

        internal static void ApproveReview(object item, bool approve)
        {
            ((NativeObject)item).Approve(approve);
        }

        internal static void SetReviewGroup(object item, uint value)
        {
            ((NativeObject)item).SetStatus(value);
        }

        /// <summary>
        /// The returned Graphics belongs to that Paint event and is only valid while the handler
        /// runs.
        /// </summary>
        internal static object GetPaintGraphics(object args)
        {
            return ((PaintEventArgs)args).Graphics;
        }

        /// <summary>
        /// ClientRectangle leaves out borders and scrollbars, so a border drawn on it sits just
        /// inside the control's edge.
        /// </summary>
        internal static Rectangle GetClientBounds(object control)
        {
            return ((Control)control).ClientRectangle;
        }

        /// <summary>
        /// ControlPaint.DrawBorder draws each side with its own colour, width and style. For
        /// example, width 1 with ButtonBorderStyle.Solid on all four sides gives a one-pixel frame,
        /// and ButtonBorderStyle.None on a side leaves that side undrawn.
        /// </summary>
        internal static void DrawControlBorder(object graphics, Rectangle bounds,
            Color leftColor, int leftWidth, ButtonBorderStyle leftStyle,
            Color topColor, int topWidth, ButtonBorderStyle topStyle,
            Color rightColor, int rightWidth, ButtonBorderStyle rightStyle,
            Color bottomColor, int bottomWidth, ButtonBorderStyle bottomStyle)
        {
            ControlPaint.DrawBorder((Graphics)graphics, bounds,
                leftColor, leftWidth, leftStyle,
                topColor, topWidth, topStyle,
                rightColor, rightWidth, rightStyle,
                bottomColor, bottomWidth, bottomStyle);
        }

        /// <summary>
        /// Opens a BeginInit/EndInit bracket on an ISupportInitialize component such as a
        /// PictureBox. EndInitialize must follow on the same component once its properties are set.
        /// </summary>
        internal static void BeginInitialize(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// SuspendControlLayout and SuspendPanelLayout are identical. Suspension nests, so each
        /// call needs a matching resume before layout runs again.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetPictureBorderStyle(object pictureBox, BorderStyle value)
        {
            ((PictureBox)pictureBox).BorderStyle = value;
        }

        internal static void SetPictureSizeMode(object pictureBox, PictureBoxSizeMode value)
        {
            ((PictureBox)pictureBox).SizeMode = value;
        }

        internal static void SetPictureTabIndex(object pictureBox, int value)
        {
            ((PictureBox)pictureBox).TabIndex = value;
        }

        internal static void SetPictureTabStop(object pictureBox, bool value)
        {
            ((PictureBox)pictureBox).TabStop = value;
        }

        /// <summary>
        /// Setting WaitOnLoad to true makes image loading by location run synchronously.
        /// </summary>
        internal static void SetPictureWaitOnLoad(object pictureBox, bool value)
        {
            ((PictureBox)pictureBox).WaitOnLoad = value;
        }

        internal static void SetLabelTextAlign(object label, ContentAlignment value)
        {
            ((Label)label).TextAlign = value;
        }

        /// <summary>
        /// WinForms throws ArgumentOutOfRangeException for a negative MaxLength.
        /// </summary>
        internal static void SetTextMaxLength(object textBox, int value)
        {
            ((TextBoxBase)textBox).MaxLength = value;
        }

        /// <summary>
        /// Needs a TextBox, unlike the TextBoxBase setters, so a RichTextBox here fails the cast.
        /// SetTextScrollBars has the same requirement; SetRichTextScrollBars covers RichTextBox.
        /// </summary>
        internal static void SetTextAcceptsReturn(object textBox, bool value)
        {
            ((TextBox)textBox).AcceptsReturn = value;
        }

        /// <summary>
        /// Multiline must be true before AcceptsReturn or vertical scrollbars have any visible
        /// effect.
        /// </summary>
        internal static void SetTextMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        internal static void SetTextScrollBars(object textBox, ScrollBars value)
        {
            ((TextBox)textBox).ScrollBars = value;
        }

        internal static void SetControlTag(object control, object value)
        {
            ((Control)control).Tag = value;
        }

        /// <summary>
        /// When this button is clicked on a form shown with ShowDialog, the form closes and
        /// ShowDialog returns this value.
        /// </summary>
        internal static void SetButtonDialogResult(object button, DialogResult value)
        {
            ((Button)button).DialogResult = value;
        }

        internal static void SetControlPadding(object control, Padding value)
        {
            ((Control)control).Padding = value;
        }

        /// <summary>
        /// Subscribes with +=, so adding the same handler twice makes it run twice per paint. The
        /// handler must be a PaintEventHandler; a plain EventHandler fails the cast.
        /// </summary>
        internal static void AddPaintHandler(object control, object handler)
        {
            ((Control)control).Paint += (PaintEventHandler)handler;
        }

        /// <summary>
        /// Color.Transparent as a BackColor only works on controls that support transparent
        /// backgrounds, such as Label; other controls throw ArgumentException.
        /// </summary>
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetControlBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        /// <summary>
        /// Child controls that have not set their own Font inherit this one.
        /// </summary>
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static void SetControlForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        internal static void SetTextBorderStyle(object textBox, BorderStyle value)
        {
            ((TextBoxBase)textBox).BorderStyle = value;
        }

        internal static void SetRichTextScrollBars(object richTextBox, RichTextBoxScrollBars value)
        {
            ((RichTextBox)richTextBox).ScrollBars = value;
        }

        /// <summary>
        /// SystemColors values follow the user's colour scheme, unlike the fixed Color.Blue above.
        /// </summary>
        internal static Color GetWindowColor()
        {
            return SystemColors.Window;
        }

        internal static void SetLabelBorderStyle(object label, BorderStyle value)
        {
            ((Label)label).BorderStyle = value;
        }

        internal static Color GetInactiveCaptionColor()
        {
            return SystemColors.InactiveCaption;
        }

        /// <summary>
        /// Setting MaxDate below the current MinDate, or MinDate above MaxDate, throws
        /// ArgumentOutOfRangeException. To move a whole range later, set MaxDate first; to move it
        /// earlier, set MinDate first.
        /// </summary>
        internal static void SetPickerMaxDate(object picker, DateTime value)
        {
            ((DateTimePicker)picker).MaxDate = value;
        }

        internal static void SetPickerMinDate(object picker, DateTime value)
        {
            ((DateTimePicker)picker).MinDate = value;
        }

        internal static void AddPickerValueChanged(object picker, object handler)
        {
            ((DateTimePicker)picker).ValueChanged += (EventHandler)handler;
        }

        internal static void AddControlEnter(object control, object handler)
        {
            ((Control)control).Enter += (EventHandler)handler;
        }

        internal static void AddControlLeave(object control, object handler)
        {
            ((Control)control).Leave += (EventHandler)handler;
        }

        internal static void SetComboMaxLength(object comboBox, int value)
        {
            ((ComboBox)comboBox).MaxLength = value;
        }

        internal static void SetPanelBorderStyle(object panel, BorderStyle value)
        {
            ((Panel)panel).BorderStyle = value;
        }

        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetLabelAutoEllipsis(object label, bool value)
        {
            ((Label)label).AutoEllipsis = value;
        }

        /// <summary>
        /// ListControl covers both ComboBox and ListBox, so either can be passed here.
        /// </summary>
        internal static void AddListSelectedValueChanged(object listControl, object handler)
        {
            ((ListControl)listControl).SelectedValueChanged += (EventHandler)handler;
        }

        internal static void SetCheckAlign(object checkBox, ContentAlignment value)
        {
            ((CheckBox)checkBox).CheckAlign = value;
        }

        /// <summary>
        /// ButtonBase covers Button, CheckBox and RadioButton.
        /// </summary>
        internal static void SetButtonTextAlign(object button, ContentAlignment value)
        {
            ((ButtonBase)button).TextAlign = value;
        }

        /// <summary>
        /// The form's AcceptButton is clicked when Enter is pressed and its CancelButton when
        /// Escape is pressed. Each must implement IButtonControl or the cast fails.
        /// </summary>
        internal static void SetFormAcceptButton(object form, object button)
        {
            ((Form)form).AcceptButton = (IButtonControl)button;
        }

        internal static void SetControlAccessibleName(object control, object name)
        {
            ((Control)control).AccessibleName = (string)name;
        }

        /// <summary>
        /// AutoScaleDimensions records the scale the layout was designed at, and AutoScaleMode
        /// chooses whether font or DPI is compared against it when WinForms rescales the form.
        /// </summary>
        internal static void SetAutoScaleDimensions(object container, SizeF value)
        {
            ((ContainerControl)container).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl)container).AutoScaleMode = value;
        }

        internal static void SetFormCancelButton(object form, object button)
        {
            ((Form)form).CancelButton = (IButtonControl)button;
        }

        internal static void SetFormClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        /// <summary>
        /// Returns the Controls collection as object; callers must cast it back to
        /// Control.ControlCollection before adding children.
        /// </summary>
        internal static object GetControlCollection(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetFormBorderStyle(object form, FormBorderStyle value)
        {
            ((Form)form).FormBorderStyle = value;
        }

        /// <summary>
        /// Reads the Icon property of the resource class; SetFormIcon then needs that value to be a
        /// System.Drawing.Icon.
        /// </summary>
        internal static object GetFormIcon()
        {
            return BcfManagerResources.Resources.Icon;
        }

        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        internal static void SetFormMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        internal static void SetFormMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// StartPosition is read when the form is first shown, so it must be set before Show or
        /// ShowDialog.
        /// </summary>
        internal static void SetFormStartPosition(object form, FormStartPosition value)
        {
            ((Form)form).StartPosition = value;
        }

        internal static void EndInitialize(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// ResumeControlLayout and ResumeAutoLayout are identical. With performLayout false,
        /// pending layout waits until PerformControlLayout or PerformAutoLayout (also identical)
        /// forces it.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeAutoLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformAutoLayout(object control)
        {
            ((Control)control).PerformLayout();
        }
    }
}
