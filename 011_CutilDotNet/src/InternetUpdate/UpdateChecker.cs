/*
 * Asks an update server whether a newer release exists and reports the outcome through
 * UpdateCheckFinished. A single shared instance holds the arguments and the last result.
 * CheckForUpdateAsync runs CheckForUpdateSync on a task, using the assigned TaskScheduler when one
 * is set, and raises the event afterwards. When no version string is given, it is read from a
 * status file under the install path. Trunk builds stop there, "test" builds go to the developer
 * update check, and the rest are sent with host details to the server URL, where the "page" and
 * "file" response headers mark a found update.
 */
namespace CutilDotNet.InternetUpdate
{
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using System.Net;
    using System.Threading.Tasks;
    using CutilDotNet.Properties;

    public class UpdateChecker
    {
        /// <summary>
        /// Unknown is -1, and the rest count up from 0 in declaration order: Trunk 0, Found 1,
        /// Error 2, NotFound 3, DevEdition 4, UnknownVersion 5.
        /// </summary>
        public enum UpdateStatus
        {
            Unknown = -1,
            Trunk,
            Found,
            Error,
            NotFound,
            DevEdition,
            UnknownVersion
        }

        /// <summary>
        /// This is a struct, so CheckUpdateAvailable gets a copy; a FullVersion it reads from disk
        /// is not kept in updateArguments.
        /// </summary>
        public struct UpdateArguments
        {
            public string InstallPathU { get; set; }

            public string VersionNumber { get; set; }

            public string Branche { get; set; }

            public string FullVersion { get; set; }

            public string Language { get; set; }

            public string System { get; set; }

            public bool UseTestPage { get; set; }

            public uint NotifyIntervalInSeconds { get; set; }
        }

        public class UpdateCheckResultEventArgs : EventArgs
        {
            public Uri InfoPage { get; set; }

            public Uri DownloadUri { get; set; }

            public string DevInfoString { get; set; }

            /// <summary>
            /// Stays Unknown when no branch sets it, for example on an OK response whose headers do
            /// not yield both URIs.
            /// </summary>
            public UpdateStatus Status { get; set; } = UpdateStatus.Unknown;

            public bool IsUpdateAvailable { get; set; }

            public bool IsDevUpdateAvailable { get; set; }
        }

        public event EventHandler<UpdateCheckResultEventArgs> UpdateCheckFinished;

        public UpdateArguments updateArguments { get; set; }

        public UpdateCheckResultEventArgs UpdateCheckResult { get; private set; }

        /// <summary>
        /// Set-only from outside; when it is null, Task.Start uses the current scheduler.
        /// </summary>
        public TaskScheduler TaskScheduler { private get; set; }

        public bool UpdateCheckInProgress => updateCheckInProgress;

        private UpdateChecker()
        {
        }

        public static UpdateChecker GetInstance()
        {
            // Creation happens under the lock, so concurrent first calls share one instance.
            lock (sGetInstanceLock)
            {
                if (sInstance == null)
                {
                    sInstance = new UpdateChecker();
                }
            }

            return sInstance;
        }

        public void CheckForUpdateAsync()
        {
            // A call made while a check is running returns at once without raising an event; the
            // running check's event carries the result.
            if (updateCheckInProgress)
            {
                // already one act in progress
                return;
            }

            updateCheckInProgress = true;

            var updateTask = new Task(() =>
                                          {
                                              this.CheckForUpdateSync();

                                              // CheckForUpdateSync catches every exception itself,
                                              // so the flag is reset even when the check fails,
                                              // and it is cleared before the event so a handler
                                              // can start a new check.
                                              updateCheckInProgress = false;

                                              this.OnRaiseUpdateCheckFinished(UpdateCheckResult);
                                          });
            if (TaskScheduler != null)
            {
                updateTask.Start(TaskScheduler);
            }
            else
            {
                updateTask.Start();
            }
        }

        public UpdateCheckResultEventArgs CheckForUpdateSync()
        {
            try
            {
                UpdateCheckResult = CheckUpdateAvailable(updateArguments);

                // DevEdition comes only from a FullVersion containing "test"; the developer check
                // then replaces the whole result.
                if (UpdateCheckResult.Status == UpdateStatus.DevEdition)
                {
                    UpdateCheckResult = CheckDevUpdateAvailable(updateArguments);
                }
            }
            catch (Exception)
            {
                // Any exception, for example a null Branche in the developer check, yields a fresh
                // result with Status Error and no URIs.
                UpdateCheckResult = new UpdateCheckResultEventArgs();
                UpdateCheckResult.Status = UpdateStatus.Error;
            }

            return UpdateCheckResult;
        }

        // Wrap event invocations inside a protected virtual method
        // to allow derived classes to override the event invocation behavior
        protected virtual void OnRaiseUpdateCheckFinished(UpdateCheckResultEventArgs e)
        {
            // Copying the delegate to a local means a handler that unsubscribes between the check
            // and the call does not matter.
            var handler = UpdateCheckFinished;

            // Event will be null if there are no subscribers
            handler?.Invoke(this, e);
        }

        public static UpdateCheckResultEventArgs CheckUpdateAvailable(UpdateArguments updateArguments)
        {
            var resultEventArgs = new UpdateCheckResultEventArgs();

            if (updateArguments.FullVersion == null)
            {
                // Assigns to the local copy only, so every call reads the status file again.
                updateArguments.FullVersion = GetCurrentEliteVersion(updateArguments.InstallPathU, updateArguments.VersionNumber, updateArguments.Branche);
            }

            if (updateArguments.FullVersion == null)
            {
                resultEventArgs.Status = UpdateStatus.UnknownVersion;
                return resultEventArgs;
            }

            // This is a case-insensitive substring test, and a version containing both "trunk" and
            // "test" counts as Trunk.
            if (updateArguments.FullVersion.ToLower().Contains("trunk"))
            {
                resultEventArgs.Status = UpdateStatus.Trunk;
                return resultEventArgs;
            }

            if (updateArguments.FullVersion.ToLower().Contains("test"))
            {
                resultEventArgs.Status = UpdateStatus.DevEdition;
                return resultEventArgs;
            }

            // After the upload, the response status and headers are read from this client; the
            // response body is not used.
            var webClient = new ControlWebClient();
            var args = BuildRequest(updateArguments);
            try
            {
                // UseTestPage chooses between the two server URLs held in the resources.
                webClient.UploadValues(updateArguments.UseTestPage ? Resources.URL_updateServerTest : Resources.URL_updateServer, args);
            }
            catch (WebException e)
            {
                resultEventArgs.Status = UpdateStatus.Error;
                // A 404 raised as an exception maps to NotFound; every other web failure,
                // including timeouts, stays Error.
                if (e.Status == WebExceptionStatus.ProtocolError         //  has response
                    && e.Response != null
                    && ((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.NotFound)
                {
                    resultEventArgs.Status = UpdateStatus.NotFound;
                }
                return resultEventArgs;
            }
            catch (Exception)
            {
                resultEventArgs.Status = UpdateStatus.Error;
                return resultEventArgs;
            }

            switch (webClient.StatusCode)
            {
                case HttpStatusCode.OK:
                    if (webClient.ResponseHeaders != null)
                    {
                        // Found requires both headers to yield a URI; if either is null, the
                        // switch breaks and Status stays Unknown.
                        resultEventArgs.InfoPage = ControlWebClient.MakeUri(webClient.ResponseHeaders["page"], UriKind.Absolute);
                        resultEventArgs.DownloadUri = ControlWebClient.MakeUri(webClient.ResponseHeaders["file"], UriKind.Absolute);

                        if (resultEventArgs.InfoPage != null
                            && resultEventArgs.DownloadUri != null)
                        {
                            resultEventArgs.Status = UpdateStatus.Found;
                            resultEventArgs.IsUpdateAvailable = true;
                            return resultEventArgs;
                        }
                    }

                    break;
                // Covers a 404 that the client reports through StatusCode rather than by throwing.
                case HttpStatusCode.NotFound:
                    resultEventArgs.Status = UpdateStatus.NotFound;
                    break;
                default:
                    resultEventArgs.Status = UpdateStatus.Error;
                    break;
            }

            return resultEventArgs;
        }

        static NameValueCollection BuildRequest(UpdateArguments updateArguments)
        {
            // These four keys are added even when their values are null; the fields below are
            // added only when non-empty.
            var args = new NameValueCollection
            {
                {"version", updateArguments.FullVersion},
                {"language", updateArguments.Language},
                {"branche", updateArguments.Branche},
                {"release", updateArguments.VersionNumber}
            };

            if (!string.IsNullOrEmpty(updateArguments.System))
                args.Add("system", updateArguments.System);

            var osVersion = Environment.OSVersion.ToString();
            if (!string.IsNullOrEmpty(osVersion))
                args.Add("os", osVersion);

            var userName = Environment.UserName;
            if (!string.IsNullOrEmpty(userName))
                args.Add("user", userName);

            var machineName = Environment.MachineName;
            if (!string.IsNullOrEmpty(machineName))
                args.Add("machine", machineName);

            var userDomainName = Environment.UserDomainName;
            if (!string.IsNullOrEmpty(userDomainName))
                args.Add("domain", userDomainName);

            // Unset environment variables return null and are skipped, so the request carries only
            // what the machine defines.
            var dnsDomain = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
            if (!string.IsNullOrEmpty(dnsDomain))
                args.Add("dnsDomain", dnsDomain);

            var processorId = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
            if (!string.IsNullOrEmpty(processorId))
                args.Add("processorId", processorId);

            var macAddress = Environment.GetEnvironmentVariable("MAC");
            if (!string.IsNullOrEmpty(macAddress))
                args.Add("macAddress", macAddress);

            var macAddrList = Environment.GetEnvironmentVariable("MAC_LIST");
            if (!string.IsNullOrEmpty(macAddrList))
                args.Add("macAddrList", macAddrList);

            return args;
        }

        /// <summary>
        /// When a newer version is returned, Status is NotFound (no release update) with
        /// IsDevUpdateAvailable set, as the welcome page expects; otherwise Status keeps its
        /// default. Change notes and a download URI are filled only when a newer version is returned.
        /// </summary>
        static UpdateCheckResultEventArgs CheckDevUpdateAvailable(UpdateArguments updateArguments)
        {
            var resultEventArgs = new UpdateCheckResultEventArgs();

            if (updateArguments.FullVersion == null)
            {
                updateArguments.FullVersion = GetCurrentEliteVersion(updateArguments.InstallPathU, updateArguments.VersionNumber, updateArguments.Branche);
            }

            if (updateArguments.FullVersion == null)
            {
                resultEventArgs.Status = UpdateStatus.UnknownVersion;
                return resultEventArgs;
            }

            // A null Branche throws here; CheckForUpdateSync catches it and reports Error.
            var devUpdateManager = new DevUpdateManager(updateArguments.VersionNumber, updateArguments.Branche.ToString());

            string changeNotes;
            // changeNotes is filled by the manager and used only when a version comes back.
            var availableVersion = devUpdateManager.IsUpdateAvailable(updateArguments.FullVersion, out changeNotes);
            if (availableVersion != null)
            {
                resultEventArgs.DevInfoString = changeNotes;
                resultEventArgs.DownloadUri = ControlWebClient.MakeUri(availableVersion.ExeFile, UriKind.Absolute);
                resultEventArgs.Status = UpdateStatus.NotFound;
                resultEventArgs.IsDevUpdateAvailable = true;
                return resultEventArgs;
            }

            return resultEventArgs;
        }

        static string GetCurrentEliteVersion(string usr, string version, string branche)
        {
            // e.g.: /applications/Elite2010SP2/2010.2/cad/glob/dflt/nt/status
            var path = string.Format(@"{0}\{1}\cad\glob\dflt\nt\status", usr, version);
            try
            {
                if (File.Exists(path))
                {
                    // With file text "2010.2 SP2" and branche "Rel", the result is
                    // "RelUpdate2010.2_SP2"; only spaces are replaced, so line breaks stay.
                    return File.ReadAllText(path).Replace(' ', '_').Insert(0, branche + "Update");
                }
            }
            catch
            {
            }

            // A missing file, or any error while reading it, gives null, which the callers report
            // as UnknownVersion.
            return null;
        }

        /// <summary>
        /// Volatile so the reset done on the task thread is seen by callers of CheckForUpdateAsync
        /// and UpdateCheckInProgress.
        /// </summary>
        private volatile bool updateCheckInProgress;
        private static UpdateChecker sInstance = null;
        private static readonly object sGetInstanceLock = new object();
    }
}
