/*
 * Connects a settings dialog to the shared static state in AppSettings. The getters and setters
 * read or write the offline email and proxy fields. ApplyProxySettings stores a whole set of those
 * values and saves them. ConnectToJaltaTra uses the given values only to rebind the shared session
 * in AppSettings.mDataModel, then reports the outcome in a message box. The wrappers take object
 * parameters and cast them to string, Session or Cursor, so an argument of another type throws
 * InvalidCastException at the cast.
 */
using RuntimeSupport;
using JaltaTraProxy;
using Messaging;
using Configuration;
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

namespace JaltaTraProxy {
    internal partial class ProxyConnector {
        static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator

        #region ----- AppSettings.mWS_Params properties -----

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetOfflineUserEmail() {
            return AppSettings.mWS_Params.User_email_OFFLINE;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetOfflineUserEmail(object email) {
            AppSettings.mWS_Params.User_email_OFFLINE = (string)email;
        }

        #endregion 

        #region ----- Proxy properties -----

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetProxyServer() {
            return AppSettings.sProxyServer;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetProxyPort() {
            return AppSettings.iProxyPort;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetProxyName() {
            return AppSettings.sProxyName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetProxyPassword() {
            return AppSettings.sProxyPass;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsProxyEnabled() {
            return AppSettings.bProxyEnabled;
        }
        /// <summary>
        /// Passes the value through AppSettings.GetRoleLabel and casts the result to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UnwrapString(object value) {
            return (string)UnwrapValue(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ApplyProxySettings(object email, object server, object port, object userName, object password, bool enabled) {
            AppSettings.mWS_Params.User_email_OFFLINE = (string)email;
            AppSettings.sProxyServer = (string)server;
            // TryParse writes 0 into AppSettings.iProxyPort when the text is null or not a whole
            // number, so "80a" stores port 0; the other fields are assigned without any check.
            int.TryParse((string)port, out AppSettings.iProxyPort);
            AppSettings.sProxyName = (string)userName;
            AppSettings.sProxyPass = (string)password;
            AppSettings.bProxyEnabled = enabled;
            // This persists the new values to the registry. It does not reconnect;
            // ConnectToJaltaTra does that.
            ResetConnectionState();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ConnectToJaltaTra(object email, object server, object port, object userName, object password) {
            // Starting at -1 means an unparsable port, or an exception thrown before
            // ValidateAddress returns, ends in the generic join-error message below.
            int status = -1;
            // The cursor is reset after the try/catch, so it goes back to the default whether or
            // not the connection attempt throws.
            SetCursor(GetWaitCursor());
            try {
                int portNumber;
                if (int.TryParse((string)port, out portNumber)) {
                    // The existing session is interrupted before it is bound again. The arguments
                    // are used only for this session and are not written back into AppSettings.
                    DisposeDataModel(AppSettings.mDataModel);
                    ConnectDataModel(AppSettings.mDataModel, server, (uint)portNumber, userName, password);
                    // This tests AppSettings.bProxyUse, not the bProxyEnabled flag that
                    // ApplyProxySettings writes, so the second binding depends on whatever sets
                    // that other field.
                    if (AppSettings.bProxyUse) {
                        JoinDataModel(AppSettings.mDataModel, server, (uint)portNumber, userName, password);
                    }
                    // GetIndex on the address constant gives the status: 0 shows the success text,
                    // 2 shows the authorization text, and any other value, for example -1, shows
                    // the connect/join error.
                    status = ValidateAddress(AppSettings.mDataModel, AppSettings.TEXT_EMPTY_JALTATRA_ADDRESS);
                }
            } catch (Exception ex) {
                // The exception goes to HandleIgnoredException and is not rethrown, so status
                // keeps its last value, normally -1, and the error message is shown.
                LogException(ex);
            }
            SetCursor(GetDefaultCursor());

            // Every branch uses the Information icon and the title from resource 16166; only the
            // localized body text differs.
            if (status == 0) {
                ShowMessage(GetLocalizedText(AppSettings.TEXT_CONNECT_TEXT_OK), GetMessageTitle(16166), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (status == 2) {
                ShowMessage(GetLocalizedText(AppSettings.TEXT_COULD_NOT_CONNECT_AUTH_1), GetMessageTitle(16166), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else {
                ShowMessage(GetLocalizedText(AppSettings.ERROR_JALTATRA_CONNECT_JOIN), GetMessageTitle(16166), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        /// <summary>
        /// Holds no instance data; all the state it works on is static in AppSettings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProxyConnector() {
            InitializeRuntime();
            InitializeInstance(this);
        }

        #region  ----- Utilities -----
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapValue(object value) {
            return AppSettings.GetRoleLabel(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetConnectionState() {
            AppSettings.SaveSettingsToRegistry();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWaitCursor() {
            return Cursors.WaitCursor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object cursor) {
            Cursor.Current = (Cursor)cursor;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeDataModel(object session) {
            ((Session)session).Interrupt();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConnectDataModel(object session, object server, uint port, object userName, object password) {
            ((Session)session).BindValue((string)server, port, (string)userName, (string)password);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void JoinDataModel(object session, object server, uint port, object userName, object password) {
            ((Session)session).BindOutput((string)server, port, (string)userName, (string)password);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ValidateAddress(object session, object address) {
            return ((Session)session).GetIndex((string)address);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogException(object exception) {
            AppSettings.HandleIgnoredException(exception);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor() {
            return Cursors.Default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalizedText(object text) {
            return PRIVIVEX.Localization.GetText((string)text);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMessageTitle(int id) {
            return ResourceLookup.ResourceLookup.GetString(id);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
            RuntimeSupport.Bootstrapper.Initialize();
        }
        #endregion
    }
}
