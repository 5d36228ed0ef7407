/*
 * A WinForms user control that handles issues in a BCF project model and shows them in a virtual
 * grid and a tile list. The project comes from ReadValue(AppSettings.mDataModel) on every call, so
 * the control keeps no project reference of its own. AddIssues writes caller-supplied issues into
 * that model and then rebuilds the view around the newest one. GetDictionaries copies the
 * project's lookup lists into caller-owned dictionaries. Both methods report failure as a returned
 * message string and never rethrow; an empty string means success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Documents;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Windows;
using Bindings;
using BcfExport;
using BCF_Manager.IssueModels;
using Configuration;
using DataAccess;
using Entities;
using Interop.Descriptors;
using Native.Handles.Secondary;
using NativeCollections;

namespace BCF_Manager
{
    public partial class DlgMain : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Custom accessors use a compare-and-swap loop so that handlers added from different
        /// threads at once are all kept and none is lost.
        /// </summary>
        public event EventHandler Disconnected
        {
            add
            {
                // Example: thread A reads null, then thread B stores its own handler. A's
                // CompareExchange now returns B's delegate rather than null, so A loops and
                // combines its handler with B's.
                EventHandler current = this.disconnectedHandler;
                EventHandler previous;
                do
                {
                    previous = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.disconnectedHandler, combined, previous);
                }
                while (!object.ReferenceEquals(current, previous));
            }
            // Uses the same retry loop as add. Delegate.Remove returns null once the last handler
            // is gone, which leaves the field empty again.
            remove
            {
                EventHandler current = this.disconnectedHandler;
                EventHandler previous;
                do
                {
                    previous = current;
                    EventHandler reduced = (EventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.disconnectedHandler, reduced, previous);
                }
                while (!object.ReferenceEquals(current, previous));
            }
        }

        /// <summary>
        /// Uses the same lock-free add/remove pattern as Disconnected, here on synchronizedHandler.
        /// </summary>
        public event EventHandler Synchronized
        {
            add
            {
                EventHandler current = this.synchronizedHandler;
                EventHandler previous;
                do
                {
                    previous = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.synchronizedHandler, combined, previous);
                }
                while (!object.ReferenceEquals(current, previous));
            }
            remove
            {
                EventHandler current = this.synchronizedHandler;
                EventHandler previous;
                do
                {
                    previous = current;
                    EventHandler reduced = (EventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.synchronizedHandler, reduced, previous);
                }
                while (!object.ReferenceEquals(current, previous));
            }
        }

        /// <summary>
        /// The getter returns the processed text: lowercased, with any leading "c#" marker
        /// stripped. It does not return the value that was assigned.
        /// </summary>
        public string FilterText
        {
            get { return _filterText; }
            set
            {
                // The toolbar box is updated only while it is visible, and it gets the raw value,
                // so it can still show the marker and the original casing.
                if (this.tsTextBox_DisplayFilter.Visible)
                    this.tsTextBox_DisplayFilter.Text = value;

                // A null value throws here, because ToLower is called without a check.
                this._filterText = value.ToLower();

                // Example: "C# Wall" becomes "c# wall", then Substring(2) gives " wall" and
                // TrimStart gives "wall", and the comment search is flagged to be skipped.
                if (_filterText.StartsWith("c#"))
                {
                    this._skipSearchingComments = true;
                    this._filterText = _filterText.Substring(2).TrimStart();
                }
                else
                {
                    this._skipSearchingComments = false;
                }
            }

        }

        /// <summary>
        /// Issues created before an exception stay in the model and their rows stay added. The row
        /// counts, refresh and selection steps after the loop are then skipped, and only the
        /// exception message is returned.
        /// </summary>
        public string AddIssues(List<Issue> issues)
        {
            string err = string.Empty;
            try
            {
                var issuesaddeddataModel = (BcfProject)ReadValue(AppSettings.mDataModel);
                foreach (Issue issue in issues)
                {

                    // Each pass creates a new issue from the same model object. The newest issue
                    // is therefore at position GetNumberOfIssues() - 1.
                    var issueadd = issuesaddeddataModel.CreateIssue();
                    issueadd.SetTitle(issue.title);
                    issueadd.SetDescription(issue.description);
                    issueadd.SetStatus(issue.statusIndex);
                    issueadd.SetIssueType(issue.typeIndex);
                    issueadd.SetOwnerByIndex(issue.assignedToIndex);
                    issueadd.SetClientIssueId(issue.clashId);
                    // A custom field is written only when three checks pass: the operation is
                    // allowed, the value is set (select above 0, text not blank after trimming),
                    // and the issue actually has that field.
                    if (issueadd.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeCustomSelectField1))
                    {
                        if (issue.customSelect1 > 0 && issueadd.HasCustomSelectField(FieldDefinitions.FieldIds.fieldIdCustomSelect1))
                            issueadd.SetCustomSelectFieldValueById(FieldDefinitions.FieldIds.fieldIdCustomSelect1, issue.customSelect1);
                    }
                    if (issueadd.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeCustomSelectField2))
                    {
                        if (issue.customSelect2 > 0 && issueadd.HasCustomSelectField(FieldDefinitions.FieldIds.fieldIdCustomSelect2))
                            issueadd.SetCustomSelectFieldValueById(FieldDefinitions.FieldIds.fieldIdCustomSelect2, issue.customSelect2);
                    }
                    if (issueadd.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeCustomTextField1))
                    {
                        // A null customText1 throws on Trim. The outer catch turns that into the
                        // returned message.
                        if (!string.IsNullOrEmpty(issue.customText1.Trim()) && issueadd.HasCustomTextField(FieldDefinitions.FieldIds.fieldIdCustomText1))
                            issueadd.SetCustomTextFieldValueById(FieldDefinitions.FieldIds.fieldIdCustomText1, issue.customText1.Trim());
                    }
                    if (issueadd.IsOperationAllowed(Filters.IssueOperation.operationIssueChangeCustomTextField2))
                    {
                        if (!string.IsNullOrEmpty(issue.customText2.Trim()) && issueadd.HasCustomTextField(FieldDefinitions.FieldIds.fieldIdCustomText2))
                            issueadd.SetCustomTextFieldValueById(FieldDefinitions.FieldIds.fieldIdCustomText2, issue.customText2.Trim());
                    }
                    // Every issue added here is marked for inclusion in publishing.
                    issueadd.IncludeInPublish(true);
                    foreach (uint u in issue.labelIndexes)
                        issueadd.AddLabel(u);
                    // Each comment's viewpoint is written into the comment's first child object,
                    // and only when a viewpoint exists. It is passed by ref, so WriteViewPoint may
                    // replace that local reference.
                    foreach (Comment c in issue.comments)
                    {
                        var commentadd = issueadd.CreateComment();
                        commentadd.SetText(c.comment);
                        var commentadata = commentadd.GetFirstChild();
                        if (c.viewPoint != null)
                            ViewPointConverter.WriteViewPoint(c.viewPoint, ref commentadata);
                    }
                    // An index of -1 means the field was not set. The check must come before the
                    // uint cast, because a cast -1 would become a huge index.
                    if (issue.areaIndex > -1) issueadd.SetArea((uint)issue.areaIndex);
                    if (issue.milestoneIndex > -1) issueadd.SetMilestone((uint)issue.milestoneIndex);
                    if (issue.priorityIndex > -1) issueadd.SetPriority((uint)issue.priorityIndex);
                    if (issue.visibilityIndex > -1) issueadd.SetVisibility((uint)issue.visibilityIndex);
                    // The new issue is always the last one in the model, so its position is the
                    // issue count minus one.
                    AddIssueRow(issueadd, issuesaddeddataModel.GetNumberOfIssues() - 1);
                    
                }
                // The grid and the tile list are both sized from dataTable. This has to happen
                // after every AddIssueRow call, or the new rows fall outside the virtual range.
                this.dgvIssues.RowCount = dataTable.Rows.Count;
                this.lvIssueTiles.VirtualListSize = this.dataTable.Rows.Count;
                // This is the model's last issue. If the list passed in was empty, it is an issue
                // that already existed.
                uint lastindex = issuesaddeddataModel.GetNumberOfIssues() - 1;
                // The view is refreshed, the newest issue is selected by issue index and by index,
                // and then the view is refreshed again with true.
                RefreshIssueView();
                SelectIssueByIssueIndex(lastindex, true);
                SelectIssueByIndex(lastindex);
                RefreshIssueView(true);
            }
            catch (Exception ex)
            {
                err = ex.Message;
            }

            return err;
        }

        private void ShowMessage(string message)
        {
            RemoveListEntryAt(message, 0);
        }

        /// <summary>
        /// This only ever shows the button. With no zoom messages nothing changes, so a button that
        /// is already visible stays visible. The flag it sets is static, so every instance sees it.
        /// </summary>
        private void UpdateZoomMessageVisibility2()
        {
            if (AppSettings.lZoomMessages.Count > 0)
            {
                this.tsButton_VPZoomMessage.Visible = true;
                DlgMain.bZoomMessageVisible = true;
            }
        }


        /// <summary>
        /// Fills ten caller dictionaries, each keyed by 0-based position. Only a failure to read
        /// the model returns early. After that, each list has its own try block, so one failure
        /// does not stop the others. err is overwritten each time, so only the last failure's
        /// message comes back.
        /// </summary>
        public string GetDictionaries(ref Dictionary<uint, Entry> statuses,
            ref Dictionary<uint, Entry> types, ref Dictionary<uint, Entry> priorities,
            ref Dictionary<uint, Entry> labels, ref Dictionary<uint, Entry> assignedTos,
            ref Dictionary<uint, Entry> areas, ref Dictionary<uint, Entry> milestones,
            ref Dictionary<uint, Entry> visibilities, ref Dictionary<uint, Entry> customselects1,
            ref Dictionary<uint, Entry> customselects2)
        {
            string err = string.Empty;

            BcfProject dictionaries = null;
            // If the model cannot be read, none of the dictionaries are touched.
            try { dictionaries = (BcfProject)ReadValue(AppSettings.mDataModel); }
            catch (Exception ex) { err = ex.Message; }
            if (!string.IsNullOrEmpty(err))
            {
                return err;
            }
            {
                uint statusCount = 0;
                try
                {
                    statusCount = GetEntryCount(dictionaries);
                    // The dictionary is cleared only after the count call succeeds. A failed count
                    // leaves the old content; a failure partway through the loop leaves it partly
                    // filled.
                    statuses.Clear();
                    // Example: a count of 3 gives keys 0, 1 and 2. Each Entry pairs the string
                    // from GetEntry with the result of ContainsEntry for that position.
                    for (uint i = 0; i < statusCount; i++)
                    {
                        statuses[i] = new Entry(
                            (string)GetEntry(dictionaries, i),
                            ContainsEntry(dictionaries, i));
                    }
                }
                catch (Exception ex) { err = ex.Message; }
            }
            {
                uint typeCount = 0;
                try
                {
                    typeCount = GetCapacity(dictionaries);
                    types.Clear();
                    for (uint i = 0; i < typeCount; i++)
                    {
                        types[i] = new Entry(
                            (string)FindEntry(dictionaries, i),
                            HasEntry(dictionaries, i));
                    }
                }
                catch (Exception ex) { err = ex.Message; }
            }
            {
                uint prioCount = 0;
                try
                {
                    prioCount = GetVersion(dictionaries);
                    priorities.Clear();
                    for (uint i = 0; i < prioCount; i++)
                    {
                        priorities[i] = new Entry(
                            (string)ReadEntry(dictionaries, i),
                            RemoveEntry(dictionaries, i));
                    }
                }
                catch (Exception ex) { err = ex.Message; }
            }
            {
                uint labelCount = 0;
                try
                {
                    labelCount = GetNextId(dictionaries);
                    labels.Clear();
                    for (uint i = 0; i < labelCount; i++)
                    {
                        labels[i] = new Entry(
                            (string)LoadEntry(dictionaries, i),
                            IsEntryLocked(dictionaries, i));
                    }
                }
                catch (Exception ex) { err = ex.Message; }
            }
            {
                uint assignedCount = 0;
                try
                {
                    assignedCount = GetMinKey(dictionaries);
                    assignedTos.Clear();
                    for (uint i = 0; i < assignedCount; i++)
                    {
                        // Assigned-to entries work differently: a descriptor is fetched for each
                        // position, and both the text and the flag are read from that descriptor
                        // rather than from the project.
                        NativeDescriptor contact = (NativeDescriptor)FetchEntry(dictionaries, i);
                        assignedTos[i] = new Entry(
                            (string)ReadNextEntry(contact),
                            IsEntryIteratorEmpty(contact));
                    }
                }
                catch (Exception ex) { err = ex.Message; }
            }
            {
                uint areaCount = 0;
                try
                {
                    areaCount = GetLastId(dictionaries);
                    areas.Clear();
                    for (uint i = 0; i < areaCount; i++)
                    {
                        areas[i] = new Entry(
                            (string)ResolveEntry(dictionaries, i),
                            IsEntryActive(dictionaries, i));
                    }
                }
                catch (Exception ex) { err = ex.Message; }
            }
            {
                uint milestoneCount = 0;
                try
                {
                    milestoneCount = GetTotalSize(dictionaries);
                    milestones.Clear();
                    for (uint i = 0; i < milestoneCount; i++)
                    {
                        milestones[i] = new Entry(
                            (string)LookupEntry(dictionaries, i),
                            ExistsKey(dictionaries, i));
                    }
                }
                catch (Exception ex) { err = ex.Message; }
            }
            {
                uint visibilitiyCount = 0;
                try
                {
                    visibilitiyCount = GetMaxKey(dictionaries);
                    visibilities.Clear();
                    for (uint i = 0; i < visibilitiyCount; i++)
                    {
                        visibilities[i] = new Entry(
                            (string)PeekEntry(dictionaries, i),
                            TryRemoveEntry(dictionaries, i));
                    }
                }
                catch (Exception ex) { err = ex.Message; }
            }
            {
                try
                {
                    // Both custom select lists are filled by the same helper, differing only in
                    // the field id.
                    FillCustomSelectEntries(ref dictionaries, FieldDefinitions.FieldIds.fieldIdCustomSelect1, ref customselects1);
                }
                catch (Exception ex) { err = ex.Message; }
            }
            {
                try
                {
                    FillCustomSelectEntries(ref dictionaries, FieldDefinitions.FieldIds.fieldIdCustomSelect2, ref customselects2);
                }
                catch (Exception ex) { err = ex.Message; }
            }

            return err;
        }

        /// <summary>
        /// The target is cleared before the collection is fetched. If the fetch fails, the
        /// dictionary ends up empty rather than keeping its old entries as the other lists do.
        /// </summary>
        private void FillCustomSelectEntries(ref BcfProject dictionaries, FieldDefinitions.FieldIds selectfieldid, ref Dictionary<uint, Entry> customselects)
        {
            NativeCollectionBase customselectsdict;
            uint selectCount = 0;

            customselects.Clear();
            customselectsdict = (NativeCollectionBase)SelectByFilter(dictionaries, selectfieldid);
            selectCount = GetRowCount(customselectsdict);

            for (uint i = 0; i < selectCount; i++)
            {
                // Each row handle supplies the entry's text through ReadItem and its flag through
                // IsReady, keyed by the row position.
                NativeRecordHandle selectdict = (NativeRecordHandle)ReadRow(customselectsdict, i);
                customselects[i] = new Entry(
                    (string)ReadItem(selectdict),
                    IsReady(selectdict));
            }
        }



    }
}
