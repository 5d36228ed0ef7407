/*
 * Turns connection and publish outcomes into localized message boxes. ConnectResponseError builds
 * an error text from the second word of a response message. ShowPublishErrors reacts to one
 * issue's first error. ValidatePublishResult checks a project's errors and then each of its
 * issues. Both publish methods can add failed issues, keyed by issue ID, to a dictionary that the
 * caller owns and passes in. TryReloadIssues runs a reload step and reports failure by dialog and
 * by its return value.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EditableRecord = Models.EditableRecord;
using RecordCollection = Storage.RecordCollection;
using MessageCode = CodeDictionary.MessageCode;

namespace AppConfiguration
{
    //BCF static strings
    internal partial class AppSettings
    {
        /// <summary>
        /// Returns the text for a connect failure, or an empty string when nothing should be shown.
        /// For a recognised status code the text is the connect-error line for the given url
        /// followed by a cause-specific line.
        /// </summary>
        public static string ConnectResponseError(string message, string url)
        {
            string textError = "";

            // Messages that lack the resource prefix get the generic unknown-error text, with no
            // url in it. A null message throws here.
            if (!message.StartsWith(GetResourceString(72496)))
            {
                return PRIVIVEX.Localization.GetText(ERROR_UNKNOWN);
            }

            // Splitting into at most three parts leaves everything after the second word in the
            // third element. Only the word after the prefix is compared. For example, a message
            // such as "P 404 Not Found" gives the parts "P", "404" and "Not Found", so the cause
            // is "404". A message with no space after the prefix has no second part, and indexing
            // it throws.
            string responseCause = message.Split(new[] { ' ' }, 3)[1];

            //Build error text
            switch (responseCause)
            {
                case "401":
                    // A 401 against the empty-address constant gets the join variant of the
                    // authentication text. Any other url gets the plain authentication text.
                    if (url == TEXT_EMPTY_JALTATRA_ADDRESS)
                    {
                        textError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, url) + ": " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_AUTHENTICATION_JOIN);
                    }
                    else
                    {
                        textError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, url) + ": " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_AUTHENTICATION);
                    }
                    break;
                case "403":
                    textError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, url) + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT_GENERIC);
                    break;
                case "422":
                    textError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, url) + ": " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT_INTERFACE);
                    break;
                case "400":
                    textError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, url) + ": " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_INVALID_TOKEN);
                    break;
                case "515":
                    textError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, url) + ": " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_NO_SERVER);
                    break;
                case "404":
                    textError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, url) + ": " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_INVALID_SERVER);
                    break;
                case "504":
                    textError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, url) + ": " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_UNRECOGNIZED);
                    break;
                case "500":
                    textError = PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CONNECT, url) + "(+++): " + PRIVIVEX.Localization.GetText(ERROR_JALTATRA_CLIENT_CONFIG);
                    break;
                // A timeout yields an empty string, so a caller that shows the result has no text
                // to show.
                case "HTTPErrTimeout":
                    textError = "";
                    break;
                default:
                    // Codes not listed here, including other numeric statuses, get the data-model
                    // unknown text without the url.
                    textError = PRIVIVEX.Localization.GetText(ERROR_DATAMODEL_UNKNOWN);
                    break;
            }
            return textError;
        }

        public static void NoOp(object e)
        {
        }

        /// <summary>
        /// Gate for ShowMessage. Callers that handle many issues can pass false to suppress
        /// dialogs, and the rest of their logic still runs.
        /// </summary>
        private static void ShowMessageIf(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool show)
        {
            if (show)
            {
                ShowMessage(text, caption, buttons, icon);
            }
        }

        //BCF Single issue publish error
        public static void ShowPublishErrors(EditableRecord issue, Dictionary<string, EditableRecord> modifiedIssues, bool showIndividualMessage = true)
        {
            // At most one of these flags ends up set, because each branch below either returns or
            // sets exactly one of them. The checks that follow the switch therefore do not
            // compete.
            bool showGeneralMsg = false;
            bool showModifiedMsg = false;
            bool showConnMsg = false;
            // Every dialog in this method uses the resource string 16200 as its caption.
            string caption = GetResourceString(16200);

            // Only a skipped issue has its first error examined. An issue that is not skipped
            // still gets the general single-issue message.
            if (issue.IsSkipped())
            {

                // Only the first error decides the outcome. Later errors on the same issue are
                // ignored.
                switch (issue.GetFirstError().GetMessageCode())
                {
                    // Access, edit-rights and inactive-project failures return at once with their
                    // own project-level text. They leave modifiedIssues untouched.
                    case MessageCode.messageCodeAccessDenied:
                        //Access error
                        ShowMessageIf(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_ACCESS_DENIED),
                                                            caption, MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information,
                                                            showIndividualMessage);
                        return;

                    case MessageCode.messageCodePublishFailedEditRightRevoked:
                        //Access error
                        ShowMessageIf(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED),
                                                            caption, MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information,
                                                            showIndividualMessage);
                        return;

                    case MessageCode.messageCodePublishFailedProjectNotActive:
                        //Inactive Error
                        ShowMessageIf(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_INACTIVE),
                                                            caption, MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information,
                                                            showIndividualMessage);
                        return;

                    // These codes mark a failure tied to the issue's own field values or rights.
                    // The issue is recorded for the caller even when showIndividualMessage is
                    // false.
                    case MessageCode.messageCodePublishFailedModified:
                    case MessageCode.messageCodePublishFailedAssignRightRevoked:
                    case MessageCode.messageCodePublishFailedChangeVisibilityNotAllowed:
                    case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueType:
                    case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueLabel:
                    case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueVisibility:
                    case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueArea:
                    case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueMilestone:
                    case MessageCode.messageCodePublishFailedClosingRightRevoked:
                    case MessageCode.messageCodePublishFailedValueMadeUnavailableFavoritesSet:
                    case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect1:
                    case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect2:
                    case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldOwner:
                    case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldType:
                    case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldMilestone:
                    case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldArea:
                    case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldPriority:
                    case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldVisibility:
                    case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldDeadline:
                    case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect1:
                    case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomSelect2:
                    case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText1:
                    case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldCustomText2:
                    case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldLabels:
                        // The ContainsKey check lets the same issue be reported twice without
                        // error, because Dictionary.Add throws on a duplicate key. The first
                        // record stored for an ID is kept.
                        if (!modifiedIssues.ContainsKey(issue.GetId()))
                        {
                            modifiedIssues.Add(issue.GetId(), issue);
                        }

                        showModifiedMsg = true;
                        break;

                    // A connection failure for this issue only selects the connection text. It
                    // records nothing.
                    case MessageCode.messageCodeConnectionError:

                        //Connection for issue failed
                        showConnMsg = true;
                        break;

                    default:
                        //Unknown anything
                        showGeneralMsg = true;
                        break;

                }
            }
            else
            {
                showGeneralMsg = true;
            }

            // Each branch shows its dialog, if allowed, and returns. The general text wins in the
            // order checked.
            if (showGeneralMsg) { ShowMessageIf(PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_SINGLE_ISSUE), caption, MessageBoxButtons.OK, MessageBoxIcon.Information, showIndividualMessage); return; }
            if (showModifiedMsg) { ShowMessageIf(PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_SINGLE_ISSUE_MODIFIED), caption, MessageBoxButtons.OK, MessageBoxIcon.Information, showIndividualMessage); return; }
            if (showConnMsg) { ShowMessageIf(PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_SINGLE_ISSUE_CONN), caption, MessageBoxButtons.OK, MessageBoxIcon.Information, showIndividualMessage); return; }

            ShowMessageIf(PRIVIVEX.Localization.GetText(TEXT_PUBLISH_ERROR_SINGLE_ISSUE), caption, MessageBoxButtons.OK, MessageBoxIcon.Information, showIndividualMessage);

            return;

        }

        /// <summary>
        /// Returns true only when no project-level stop code applies and no modified issue failed
        /// to publish. It shows at most one dialog.
        /// </summary>
        public static bool ValidatePublishResult(RecordCollection project, Dictionary<string, EditableRecord> modifiedIssues)
        {
            string caption = GetResourceString(16200);
            // Project-level errors are checked first. For the four codes handled below, the method
            // returns false before modifiedIssues is cleared, so the dictionary keeps whatever the
            // caller put in it earlier.
            if (project.IsSkipped())
            {
                switch (project.GetFirstError().GetMessageCode())
                {
                    case MessageCode.messageCodeAccessDenied:
                        //Access error
                        System.Windows.Forms.MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_ACCESS_DENIED),
                                                            caption, MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information);
                        return false;

                    case MessageCode.messageCodePublishFailedEditRightRevoked:
                        //Access error
                        System.Windows.Forms.MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_EDIT_RIGHTS_REVOKED),
                                                            caption, MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information);
                        return false;

                    case MessageCode.messageCodePublishFailedProjectNotActive:
                        //Belongs to an inactive project
                        System.Windows.Forms.MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_INACTIVE),
                                                            caption, MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information);
                        return false;

                    case MessageCode.messageCodeConnectionError:
                        //Connection error
                        System.Windows.Forms.MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_CONN),
                                                            caption, MessageBoxButtons.OK,
                                                            MessageBoxIcon.Information);
                        return false;

                    // Other project error codes do not stop the method. It goes on to inspect the
                    // issues.
                    default:
                        break;

                }
            }

            bool allIssuesClean = true;
            bool modifiedMessage = false;
            // Cleared only after the project check passes, so on this path the dictionary holds
            // exactly the issues found in this call.
            modifiedIssues.Clear();

            EditableRecord modifiedIssue = null;
            // Walks issue indexes from 0 to GetIssuesCount() - 1, read through the same project
            // object.
            for (uint i = 0; i < project.GetIssuesCount(); i++)
            {
                modifiedIssue = project.GetIssue(i);

                // Issues without local changes play no part in the result.
                if (!modifiedIssue.IsModified())
                {
                    continue;
                }

                // A modified issue whose publish did not fail is treated as done. Its modified
                // flag is reset so it is not seen as pending again, and it does not make the
                // result false.
                if (!modifiedIssue.IsPublishFailed())
                {
                    modifiedIssue.SetModified(false);
                    continue;
                }

                //Check if issue has errors
                if (!modifiedIssue.IsSkipped())
                {
                    // A failed publish with no error recorded cannot be put down to the issue's
                    // own data, so it picks the connection-style message.
                    modifiedMessage = true;
                }
                else
                {
                    //Check if error is caused by modified issue
                    switch (modifiedIssue.GetFirstError().GetMessageCode())
                    {
                        // This set differs from the one in ShowPublishErrors. It includes
                        // edit-rights-revoked, and among the mandatory-field codes only Owner and
                        // Type. Any other code reaches the default branch. Add needs the issue IDs
                        // in the project to be distinct, since the dictionary was just cleared and
                        // Add throws on a repeated key.
                        case MessageCode.messageCodePublishFailedModified:
                        case MessageCode.messageCodePublishFailedEditRightRevoked:
                        case MessageCode.messageCodePublishFailedAssignRightRevoked:
                        case MessageCode.messageCodePublishFailedChangeVisibilityNotAllowed:
                        case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueType:
                        case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueLabel:
                        case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueVisibility:
                        case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueArea:
                        case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueMilestone:
                        case MessageCode.messageCodePublishFailedClosingRightRevoked:
                        case MessageCode.messageCodePublishFailedValueMadeUnavailableFavoritesSet:
                        case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect1:
                        case MessageCode.messageCodePublishFailedValueMadeUnavailableIssueCustomSelect2:
                        case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldOwner:
                        case MessageCode.messageCodePublishFailedValueNullNotAllowedOnMandatoryFieldType:
                            modifiedIssues.Add(modifiedIssue.GetId(), modifiedIssue);
                            break;

                        default:
                            // Any other first error, a connection error among them, selects the
                            // connection-style message.
                            modifiedMessage = true;
                            break;
                    }
                }
                // Reached for every modified issue whose publish failed, whichever branch above
                // ran.
                allIssuesClean = false;
            }

            if (!allIssuesClean)
            {
                // One dialog covers the whole project. For example, with one issue failing with
                // the modified code and another with a connection error, modifiedIssues holds the
                // first issue and the connection text is shown. Only when every failed issue
                // matched the list above does the modified text appear.
                if (modifiedMessage)
                {
                    System.Windows.Forms.MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_CONN),
                                                   caption, MessageBoxButtons.OK,
                                                   MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(PRIVIVEX.Localization.GetText(TEXT_PROJECT_PUBLISH_ERROR_MODIFIED),
                                                   caption, MessageBoxButtons.OK,
                                                   MessageBoxIcon.Information);
                }
            }
            // A false result with a non-empty modifiedIssues tells the caller which issues failed
            // for field or rights reasons.
            return allIssuesClean;
        }

        /// <summary>
        /// Returns false when the reload step reports a problem or throws. The parameter is passed
        /// through untouched to each helper.
        /// </summary>
        public static bool TryReloadIssues(object issue)
        {
            bool reloaded = true;
            try
            {
                InvokeOperation(issue);

                // When CheckCondition holds after the operation, the failure text is shown with an
                // empty caption. The operation flag is left as it is.
                if (CheckCondition(issue))
                {
                    ShowMessage(PRIVIVEX.Localization.GetText(TEXT_RELOAD_ERROR_SINGLE_ISSUE), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    reloaded = false;
                }
                else
                {
                    // The operation flag is reset only on success.
                    SetOperationFlag(issue, false);
                }

            }

            catch (System.Exception ex2)
            {
                // ToString() includes the exception type name and any inner exceptions. A
                // CommunicationException anywhere in that text therefore selects the
                // connection-specific reload message.
                ShowMessage((ex2.ToString().Contains("CommunicationException") ?
                                        PRIVIVEX.Localization.GetText(TEXT_RELOAD_ERROR_SINGLE_ISSUE_CONN)
                                    : PRIVIVEX.Localization.GetText(TEXT_RELOAD_ERROR_SINGLE_ISSUE)),
                                    GetResourceString(16200), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The exception is handed to PersistState after the dialog closes, and the method
                // still returns false instead of rethrowing.
                PersistState(ex2);
                reloaded = false;
            }
            return reloaded;
        }
    }
}
