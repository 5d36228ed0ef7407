/*
 * Looks up the newest hotfix build that a dev update server offers for one version and branch. The
 * constructor builds one listing URL and stores it in serverPath_, which every later call reuses.
 * IsUpdateAvailable parses the caller's version string. GetAvailableVersions downloads the listing
 * text and parses every version token in it. GetUpdate keeps the newest candidate and gives it a
 * download URL. Status text for the user goes back through the out parameter info.
 */
using Microsoft.Win32;
using CutilDotNet.Translation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using CutilDotNet.Properties;

namespace CutilDotNet.InternetUpdate
{
  public class DevUpdateManager
  {
    private string serverPath_;
    private Dictionary<string, string> BrancheDict_ = new Dictionary<string, string>
    {
      {"ar", "Architektur"},
      {"me", "Mechanik"},
      {"viewer", "Viewer"},
      {"viewerar", "Viewer"},
      {"viewerme", "Viewer"},
      {"b2c", "BIM2COST"},
    };

    //! if registry entry exists, that entry will be used
    public DevUpdateManager(string version, string branche)
    {
      //try to get server path from registry
      string serverPath = null;

      try
      {
        // If the subkey is missing, OpenSubKey returns null and the chained call throws; the empty
        // catch then leaves serverPath null, so the resource default is used.
        serverPath = (string)Registry.CurrentUser.OpenSubKey(@"Software\EVNEDEX\ELITECAD").GetValue("ECAD_DEVUPDATE_SERVER");
      }
      catch
      {

      }

      //When no registry entry is found use hardcoded default
      if (string.IsNullOrEmpty(serverPath))
        serverPath = Resources.URL_updateDefaultDevServer;

      // The base is joined directly to "dir=", so it must already end with the query prefix. For
      // example, version "2500" and branch "ar" give "<base>dir=Version 25/Architektur/HFs/Trunk".
      this.serverPath_ = string.Format("{0}dir={1}/{2}/HFs/Trunk", serverPath, VersionToPathString(version), BrancheDict_[branche]);
    }

    private string VersionToPathString(string version)
    {
      // Removes one trailing "00" only, so "2500" becomes "25" while "2510" stays "2510".
      version = Regex.Replace(version, "00$", string.Empty);
      return string.Format("Version {0}", version);
    }

    public EliteVersion IsUpdateAvailable(string currentVersion, out string info)
    {
      EliteVersion ecadVersion = EliteVersionParser.parseVersion(currentVersion);
      if (ecadVersion == null)
      {
        info = TrtMsg.Get(TrtMsg.Group.CAD, 11504, "Unbekannte Version");
        return null;
      }
      return GetUpdate(ecadVersion, out info);
    }

    private bool GetAvailableVersions(out List<EliteVersion> versions, out string info)
    {
      versions = null;

      if (string.IsNullOrEmpty(this.serverPath_))
      {
        info = "Serverpfad nicht gültig";
        return false;
      }

      try
      {
        WebRequest request = WebRequest.Create(this.serverPath_);
        // Five seconds; only a WebException is caught below, and other exceptions reach the
        // caller.
        request.Timeout = 5000;
        WebResponse response = request.GetResponse();
        Stream newStream = response.GetResponseStream();
        StreamReader sr = new StreamReader(newStream);
        string result = sr.ReadToEnd();
        if (string.IsNullOrEmpty(result))
        {
          info = "Keine gültige Serverantwort";
          return false;
        }

        versions = EliteVersionParser.parseVersions(result);
        info = "";

        // Succeeds only when at least one version token parsed.
        return versions != null && versions.Count > 0;

      }
      catch (WebException ex)
      {
        info = ex.Message;
        return false;
      }
    }

    private EliteVersion GetUpdate(EliteVersion currentVersion, out string info)
    {
      info = TrtMsg.Get(TrtMsg.Group.CAD, 9154, "Es stehen keine neuen Updates zur Verfügung");

      List<EliteVersion> versions = null;
      string serverInfo = "";

      if (!GetAvailableVersions(out versions, out serverInfo))
      {
        info = string.Format("{0} - {1}", TrtMsg.Get(TrtMsg.Group.CAD, 11793,  "Update fehlgeschlagen - Server nicht erreichbar"), serverInfo);
        return null;
      }

      EliteVersion newVersion = null;

      // newVersion starts as null and IsNewerThan(null) returns true, so the first qualifying
      // candidate is always taken. Later candidates replace it only if they are newer. The ExeFile
      // value is serverPath_ + "/&file=" + name + ".exe".
      foreach (EliteVersion newVersion_ in versions)
      {
        if (newVersion_ != null && newVersion_.IsNewerThan(currentVersion))
        {
          if (newVersion_.IsNewerThan(newVersion))
          {
            newVersion = newVersion_;
            newVersion_.ExeFile = string.Format("{0}/&file={1}.exe", this.serverPath_, newVersion_.Name);
            info = string.Format("{0} {1}",TrtMsg.Get(TrtMsg.Group.CAD, 11403, "Ein neues Update ist verfügbar."), newVersion_.Name);
          }
        }
      }
      return newVersion;
    }

  }
}
