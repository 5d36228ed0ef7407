/*
 * Turns connection and publish failures into user-facing message boxes and decides which issues
 * stay in a publish. GetConnectErrorMessage maps an error text to a localized message by the code
 * token inside it. ValidateAndCollectIssues checks a project before publishing: it stops on
 * project-level errors, drops unchanged issues from the publish and gathers failed ones.
 * ShowPublishFailure reports the outcome for one issue, and TryPublishProject overwrites server
 * changes and then hands over to RefreshOrEvict. The failedIssues dictionary, keyed by each
 * issue's GetGuid value, is the shared state: ValidateAndCollectIssues clears and refills it,
 * ShowPublishFailure only adds to it, and TryPublishProject passes it on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PRIVIVEX;
using BCF_Manager.IssueModels;
using ResourceLookup;
using System.Runtime.CompilerServices;
using DataAccess;
using IssueCodes;

namespace Configuration
{
    internal partial class AppSettings
    {
        #region jaltatra helpers
        /// <summary>
        /// Builds a localized connect-error message from an error text and the address it concerns.
        /// Each recognised code prefixes the same connect text, formatted with the address, to a
        /// separator and a specific reason; anything it does not recognise yields a generic
        /// unknown-error text instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetConnectErrorMessage(object errorText, object address)
        {
            // Returned as is only for the two-character code matched under '6', so that case gives
            // the caller an empty message rather than an error text.
            string message = "";
            // Any text without the expected prefix is reported as unknown before any splitting is
            // tried.
            if (!StartsWithText(errorText, GetResourceString(72724)))
                return (string)GetLocalizedText(ERROR_UNKNOWN);

            // The second token of errorText split on spaces, with a limit of 3 pieces, carries the
            // code; any text after it stays in the third piece and is ignored.
            string code = (string)((object[])SplitTextLimited(errorText, new char[] { ' ' }, 3))[1];
            if (code == null)
                return (string)GetLocalizedText(ERROR_DATAMODEL_UNKNOWN);

            // The code's length picks the decoding scheme: one character is matched by that
            // character alone, two characters by the second character and then the whole code.
            int format = code.Length;
            if (format == 1)
            {
                switch (GetCharAt(code, 0))
                {
                    // For example, a code of "1" gives connect text + separator + interface
                    // reason, while "2" joins the generic reason directly without the separator.
                    case '1':
                        return (string)ConcatThreeStrings(PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, address), GetResourceString(16270),
                            GetLocalizedText(ERROR_JALTATRA_CONNECT_INTERFACE));
                    case '2':
                        return (string)ConcatStrings(PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, address),
                            GetLocalizedText(ERROR_JALTATRA_CONNECT_GENERIC));
                    case '3':
                        // The same code 3 gives two different reasons depending on whether the
                        // address equals TEXT_EMPTY_JALTATRA_ADDRESS.
                        if (!TextEquals(address, TEXT_EMPTY_JALTATRA_ADDRESS))
                            return (string)ConcatThreeStrings(PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, address), GetResourceString(16270),
                                GetLocalizedText(ERROR_JALTATRA_AUTHENTICATION));
                        return (string)ConcatThreeStrings(PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, address), GetResourceString(16270),
                            GetLocalizedText(ERROR_JALTATRA_AUTHENTICATION_JOIN));
                }
            }
            else if (format == 2)
            {
                // Switching on the second character only narrows the candidates; each case still
                // compares the full code with a resource string, so a code that matches the
                // character but not the string breaks out to the unknown text.
                switch (GetCharAt(code, 1))
                {
                    case '0':
                        if (TextEquals(code, GetResourceString(72762)))
                            return (string)ConcatThreeStrings(PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, address), GetResourceString(16270),
                                GetLocalizedText(ERROR_JALTATRA_NO_SERVER));
                        break;
                    case '1':
                        if (TextEquals(code, GetResourceString(72770)))
                            return (string)ConcatThreeStrings(PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, address), GetResourceString(16270),
                                GetLocalizedText(ERROR_JALTATRA_INVALID_SERVER));
                        break;
                    case '2':
                        if (TextEquals(code, GetResourceString(72778)))
                            return (string)ConcatThreeStrings(PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, address), GetResourceString(16270),
                                GetLocalizedText(ERROR_JALTATRA_UNRECOGNIZED));
                        break;
                    case '3':
                        // This is the only case joined with a different separator resource (22714)
                        // rather than 16270.
                        if (TextEquals(code, GetResourceString(72786)))
                            return (string)ConcatThreeStrings(PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, address), GetResourceString(22714),
                                GetLocalizedText(ERROR_JALTATRA_CLIENT_CONFIG));
                        break;
                    case '6':
                        // A match here returns the empty string, so callers get no message text
                        // for this code.
                        if (TextEquals(code, GetResourceString(72794)))
                            return message;
                        break;
                    case '9':
                        if (TextEquals(code, GetResourceString(72754)))
                            return (string)ConcatThreeStrings(PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, address), GetResourceString(16270),
                                GetLocalizedText(ERROR_JALTATRA_INVALID_TOKEN));
                        break;
                }
            }
            // Reached for codes longer than two characters, for unmatched switch values and for
            // two-character codes that fail their full comparison.
            return (string)GetLocalizedText(ERROR_DATAMODEL_UNKNOWN);
        }

        /// <summary>
        /// Shows the message box only when show is true, letting callers run the same error
        /// classification silently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowMessageIf(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool show)
        {
            if (show)
            {
                ShowMessage(text, caption, buttons, icon);
            }
        }

        /// <summary>
        /// Reports why publishing one issue failed and records issues that need attention in
        /// failedIssues. Three codes show their own message and return at once; the remaining paths
        /// set a flag and a single message is chosen afterwards. With showMessage false no dialog
        /// appears, but failedIssues is still updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowPublishFailure(object issue, Dictionary<string, NativeObject> failedIssues, bool showMessage = true)
        {
            bool generalError = false;
            bool modifiedError = false;
            bool connectionError = false;
            // An issue with no active error is treated as a general failure and gets the generic
            // single-issue message.
            if (!((NativeObject)issue).HasActiveError())
            {
                generalError = true;
            }
            else
            {
                // The active error's target code decides the category; access denied, revoked edit
                // rights and inactive project are reported as project-level messages and skip the
                // flag handling below.
                switch (((NativeObject)issue).GetActiveError().GetTarget())
                {
                    case PublishMessageCode.messageCodeAccessDenied:
                        ShowMessageIf(
                            PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_ACCESS_DENIED),
                            ResourceLookup.ResourceLookup.GetString(16166),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            showMessage);
                        return;
                    case PublishMessageCode.messageCodePublishFailedEditRightRevoked:
                        ShowMessageIf(
                            PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED),
                            ResourceLookup.ResourceLookup.GetString(16166),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            showMessage);
                        return;
                    case PublishMessageCode.messageCodePublishFailedProjectNotActive:
                        ShowMessageIf(
                            PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_INACTIVE),
                            ResourceLookup.ResourceLookup.GetString(16166),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            showMessage);
                        return;
                    // All of these codes mean the issue's values or the user's rights changed on
                    // the server, so they share one message and the issue is recorded for
                    // follow-up.
                    case PublishMessageCode.messageCodePublishFailedModified:
                    case PublishMessageCode.messageCodePublishFailedAssignRightRevoked:
                    case PublishMessageCode.messageCodePublishFailedChangeVisibilityNotAllowed:
                    case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueType:
                    case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueLabel:
                    case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueVisibility:
                    case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueArea:
                    case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueMilestone:
                    case PublishMessageCode.messageCodePublishFailedClosingRightRevoked:
                    case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableFavoritesSet:
                    case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect1:
                    case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect2:
                    case PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldOwner:
                    case PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldType:
                    case PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldMilestone:
                    case PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldArea:
                    case PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldPriority:
                    case PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldVisibility:
                    case PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldDeadline:
                    case PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect1:
                    case PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect2:
                    case PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText1:
                    case PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText2:
                    case PublishMessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldLabels:
                        // The ContainsKey check makes a repeated failure for the same issue a
                        // no-op instead of an exception from Add.
                        if (!failedIssues.ContainsKey(((NativeObject)issue).GetGuid()))
                        {
                            failedIssues.Add(((NativeObject)issue).GetGuid(), (NativeObject)issue);
                        }
                        modifiedError = true;
                        break;
                    case PublishMessageCode.messageCodeConnectionError:
                        connectionError = true;
                        break;
                    default:
                        generalError = true;
                        break;
                }
            }
            // The flags are checked in order general, modified, connection, so at most one message
            // is shown per call.
            if (generalError)
            {
                ShowMessageIf(
                    PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_SINGLE_ISSUE),
                    ResourceLookup.ResourceLookup.GetString(16166),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    showMessage);
            }
            else if (modifiedError)
            {
                ShowMessageIf(
                    PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_SINGLE_ISSUE_MODIFIED),
                    ResourceLookup.ResourceLookup.GetString(16166),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    showMessage);
            }
            else if (connectionError)
            {
                ShowMessageIf(
                    PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_SINGLE_ISSUE_CONN),
                    ResourceLookup.ResourceLookup.GetString(16166),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    showMessage);
            }
            else
            {
                ShowMessageIf(
                    PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_SINGLE_ISSUE),
                    ResourceLookup.ResourceLookup.GetString(16166),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    showMessage);
            }
        }

        /// <summary>
        /// Checks a project before publishing and returns true only when every included issue is
        /// publishable. A project-level error shows its message and returns false at once, leaving
        /// failedIssues untouched. Otherwise failedIssues is rebuilt from the issues, and a single
        /// summary message is shown when anything failed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ValidateAndCollectIssues(object project, Dictionary<string, NativeObject> failedIssues)
        {
            bool result = true;

            // Only these four project codes stop validation early; other project errors fall
            // through to the per-issue loop.
            if (((BcfProject)project).HasActiveError())
            {
                PublishMessageCode projectCode = ((BcfProject)project).GetActiveError().GetTarget();
                if (projectCode == PublishMessageCode.messageCodeAccessDenied)
                {
                    MessageBox.Show(
                        PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_ACCESS_DENIED),
                        ResourceLookup.ResourceLookup.GetString(16166),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }

                if (projectCode == PublishMessageCode.messageCodePublishFailedEditRightRevoked)
                {
                    MessageBox.Show(
                        PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED),
                        ResourceLookup.ResourceLookup.GetString(16166),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }

                if (projectCode == PublishMessageCode.messageCodePublishFailedProjectNotActive)
                {
                    MessageBox.Show(
                        PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_INACTIVE),
                        ResourceLookup.ResourceLookup.GetString(16166),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }
                if (projectCode == PublishMessageCode.messageCodeConnectionError)
                {
                    MessageBox.Show(
                        PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_CONN),
                        ResourceLookup.ResourceLookup.GetString(16166),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            bool connectionError = false;
            // Cleared only after the project-level checks pass, so an early false return keeps the
            // previous contents.
            failedIssues.Clear();
            NativeObject issue = null;
            // The issue count is read again on every pass and issues are fetched by uint index
            // starting at 0.
            for (uint index = 0u; index < ((BcfProject)project).GetNumberOfIssues(); ++index)
            {
                issue = ((BcfProject)project).GetIssueByIndex(index);
                // Issues not included in the publish are skipped entirely and never affect the
                // result.
                if (issue.IsIncludedInPublish())
                {
                    if (issue.HasChanges())
                    {
                        // A changed issue with no active error is counted as a connection failure,
                        // since there is no code to classify it.
                        if (!issue.HasActiveError())
                        {
                            connectionError = true;
                        }
                        else
                        {
                            switch (issue.GetActiveError().GetTarget())
                            {
                                case PublishMessageCode.messageCodePublishFailedModified:
                                case PublishMessageCode.messageCodePublishFailedEditRightRevoked:
                                case PublishMessageCode.messageCodePublishFailedAssignRightRevoked:
                                case PublishMessageCode.messageCodePublishFailedChangeVisibilityNotAllowed:
                                case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueType:
                                case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueLabel:
                                case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueVisibility:
                                case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueArea:
                                case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueMilestone:
                                case PublishMessageCode.messageCodePublishFailedClosingRightRevoked:
                                case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableFavoritesSet:
                                case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect1:
                                case PublishMessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect2:
                                case (PublishMessageCode)35:
                                case (PublishMessageCode)36:
                                    // Keyed by title, so a second failed issue with the same
                                    // title keeps the first entry rather than throwing on Add.
                                    if (!failedIssues.ContainsKey(issue.GetGuid()))
                                        failedIssues.Add(issue.GetGuid(), issue);
                                    break;
                                // Any code not listed above, including the other project-level
                                // ones, marks a connection failure and does not add the issue to
                                // failedIssues.
                                default:
                                    connectionError = true;
                                    break;
                            }
                        }
                        // Every included issue that still has changes makes the whole validation
                        // fail, whatever its error category.
                        result = false;
                    }
                    else
                    {
                        // Included issues without changes are removed from the publish here, so
                        // this method changes issue state as well as validating it.
                        issue.IncludeInPublish(false);
                    }
                }
            }
            if (!result)
            {
                // Connection failure takes precedence: with one changed issue having no error and
                // another having a modified code, the connection message is shown, though
                // failedIssues still holds the second issue.
                if (connectionError)
                {
                    MessageBox.Show(
                        PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_CONN),
                        ResourceLookup.ResourceLookup.GetString(16166),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(
                        PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_MODIFIED),
                        ResourceLookup.ResourceLookup.GetString(16166),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }
            return result;
        }

        /// <summary>
        /// Reloads one issue and returns false when the reload leaves an error or throws, showing a
        /// message in either case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReloadSingleIssue(object issue)
        {
            bool result = true;
            try
            {
                ReloadIssue(issue);
                // A reload that completes can still leave an error on the issue; that is reported
                // with an empty caption and the issue state is not updated.
                if (HasIssueError(issue))
                {
                    ShowMessage(GetLocalizedText(TEXT_RELOAD_ERROR_SINGLE_ISSUE), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    result = false;
                }
                else
                {
                    // The issue state is updated only after a clean reload.
                    UpdateIssueState(issue, false);
                }
            }
            catch (Exception ex)
            {
                // The exception text decides the message: if it contains resource string 22214 the
                // connection variant is shown, otherwise the general reload error; the exception
                // is then reported and false returned.
                ShowMessage(
                    ContainsText(GetExceptionText(ex), GetResourceString(22214))
                        ? GetLocalizedText(TEXT_RELOAD_ERROR_SINGLE_ISSUE_CONN)
                        : GetLocalizedText(TEXT_RELOAD_ERROR_SINGLE_ISSUE), GetResourceString(16166), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ReportException(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Overwrites the server's copy with the local one for the given object, then refreshes or
        /// evicts it through RefreshOrEvict with failedIssues. The result is false if the overwrite
        /// throws, otherwise whatever RefreshOrEvict returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryPublishProject(object issue, Dictionary<string, NativeObject> failedIssues)
        {
            bool flag = true;
            // An exception from the overwrite is shown as an internal error formatted with
            // resource string 72802, passed to HandleIgnoredException rather than rethrown, and
            // clears the flag.
            try
            {
                ((NativeObject)issue).OverwriteServerChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    PRIVIVEX.Localization.GetText(TEXT_ERROR_INTERNAL, ResourceLookup.ResourceLookup.GetString(72802)),
                    ResourceLookup.ResourceLookup.GetString(16166),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                HandleIgnoredException(ex);
                flag = false;
            }
            // RefreshOrEvict runs only after a successful overwrite, so a failed overwrite leaves
            // failedIssues unchanged.
            if (flag)
            {
                flag = RefreshOrEvict(issue, failedIssues, true);
            }
            return flag;
        }
        #endregion
    }
}
