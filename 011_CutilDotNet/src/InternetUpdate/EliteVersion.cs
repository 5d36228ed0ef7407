/*
 * Holds one build parsed from server or version text and ranks builds against each other.
 * EliteVersionParser scans text with one regex, turns each distinct match into an EliteVersion,
 * and drops matches whose branch, release, release number, date or name does not parse.
 * IsNewerThan ranks two builds field by field in a fixed order. ExeFile is the only mutable field;
 * the update logic fills it in after parsing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CutilDotNet.Helper;
using System.Resources;
using CutilDotNet.Properties;

namespace CutilDotNet.InternetUpdate
{
  public class EliteVersion
  {
    public enum eBranche
    {
      Unknown = 0,
      ArUpdate,
      MeUpdate,
      B2CUpdate,
      ViewerUpdate
    }

    public enum eRelease
    {
      Unknown = 0,
      Test,
      Alpha,
      Beta,
      RX,
      RC,
      R
    }

    private string name;
    private DateTime date;
    private string language;
    private eBranche branche;
    private int major;
    private int minor;
    private eRelease release;
    private int releaseNumber;
    private int hotfixNumber;

    /// <summary>
    /// Stays null until a caller assigns a download URL.
    /// </summary>
    private string exeFile = null;

    public EliteVersion(string name_, string language_, eBranche branche_, int major_, int minor_, eRelease release_, int releaseNumber_, int hotfixNumber_, DateTime date_)
    {
      this.name = name_;
      this.language = language_;
      this.branche = branche_;
      this.major = major_;
      this.minor = minor_;
      this.release = release_;
      this.releaseNumber = releaseNumber_;
      this.hotfixNumber = hotfixNumber_;
      this.date = date_;
    }

    public string Name
    {
      get { return name; }
    }

    public DateTime Date
    {
      get { return date; }
    }

    public string Language
    {
      get { return language; }
    }

    public eBranche Branche
    {
      get { return branche; }
    }

    public int Major
    {
      get { return major; }
    }

    public int Minor
    {
      get { return minor; }
    }

    public eRelease Release
    {
      get { return release; }
    }

    public int ReleaseNumber
    {
      get { return releaseNumber; }
    }

    public int HotfixNumber
    {
      get { return hotfixNumber; }
    }

    public string ExeFile
    {
      get { return exeFile; }
      set { exeFile = value; }
    }

    /// <summary>
    /// A null argument counts as older, which lets a search for the newest build start with null.
    /// Branche and major must match before any other field is compared.
    /// </summary>
    public bool IsNewerThan(EliteVersion version)
    {
      //special case no version given
      if (version == null)
        return true;

      //check if branche / version are the same
      if (!this.Branche.Equals(version.Branche) || !this.Major.Equals(version.Major) || !this.Release.Equals(eRelease.Test))
        return false;

      // Fields decide in order minor, release, release number, hotfix, then date. The first field
      // that differs gives the answer; for example, minor 2 against minor 1 is newer whatever the
      // release.
      if (this.Minor > version.Minor)
        return true;
      if (this.Minor < version.Minor)
        return false;
      if (this.Release > version.Release)
        return true;
      if (this.Release < version.Release)
        return false;

      //equal: release same
      if (this.ReleaseNumber > version.ReleaseNumber)
        return true;
      if (this.ReleaseNumber < version.ReleaseNumber)
        return false;

      //equal: release, release number same
      if (this.HotfixNumber > version.HotfixNumber)
        return true;
      if (this.HotfixNumber < version.HotfixNumber)
        return false;
      // The date is the last tie-breaker; builds that are fully equal give false.
      if (DateTime.Compare(this.date, version.Date) > 0)
        return true;

      return false;

    }
  }

  public abstract class EliteVersionParser
  {
    public static EliteVersion CreateEliteVersionFromVersionString(Match match)
    {
      // detect language
      string language = match.Groups["lang"].Value;

      // detect branche
      string brancheStr = match.Groups["branche"].Value;
      EliteVersion.eBranche branche = EliteVersion.eBranche.Unknown;
      // Matching ignores case; a branch name that is not in eBranche drops the whole match.
      if (!System.Enum.TryParse<EliteVersion.eBranche>(brancheStr, true, out branche))
        return null;

      // detect major release number
      int major = 0;
      if (!int.TryParse(match.Groups["major"].Value, out major) && major > 0)
        return null;

      // detect minor release number
      int minor = 0;
      string minorStr = match.Groups["minor"].Value;
      if (!string.IsNullOrEmpty(minorStr))
        int.TryParse(minorStr, out minor);

      // detect release type
      string releaseStr = match.Groups["release"].Value;
      EliteVersion.eRelease release = EliteVersion.eRelease.Unknown;
      if (!System.Enum.TryParse<EliteVersion.eRelease>(releaseStr, true, out release))
        return null;

      // detect release number
      int releaseNumber = 0;
      // The release number is optional and 0 when absent. Digits that are present but do not
      // parse, for example because they overflow int, reject the match.
      if (match.Groups["releaseNumber"].Length > 0 &&
        !int.TryParse(match.Groups["releaseNumber"].Value, out releaseNumber))
        return null;

      // detect hotfix number
      int hotfix = 0;
      string hotfixStr = match.Groups["hotfix"].Value;
      if (!string.IsNullOrEmpty(hotfixStr))
        int.TryParse(hotfixStr, out hotfix);

      // date
      DateTime date;
      if (!StringHelper.StringToDateTimeWithCulture(match.Groups["date"].Value, out date))
        return null;

      // name
      string titel = match.Groups["name"].Value;
      if (string.IsNullOrEmpty(titel))
        return null;

      return new EliteVersion(titel, language, branche, major, minor, release, releaseNumber, hotfix, date);
    }

    public static EliteVersion parseVersion(string text)
    {
      List<EliteVersion> versionList = parseVersions(text);
      // parseVersions always returns a list, so an empty list maps to null here.
      if (versionList.Count <= 0) return null;
      return versionList.First();
    }

    /// <summary>
    /// The pattern is an optional "lang/" prefix, then name = branche (letters, optional digits,
    /// letters) + major digits + optional ".minor" + "_" + release letters + optional number + "_"
    /// + optional "HF&lt;n&gt;_" + "{yyyy-mm-dd}". For the example, the groups are major 25, minor
    /// "00", release "R", release number 0, hotfix 1.
    /// </summary>
    public static List<EliteVersion> parseVersions(string text)
    {

      //match string simple example architecture25.00_R0_HF1_{2016-01-29}
      Regex regex = new Regex(@"((?<lang>[a-zA-Z]+)\/)?(?<name>(?<branche>[a-zA-Z]+(\d+)?[a-zA-Z]+)(?<major>\d+)(\.(?<minor>\d+))?_(?<release>[a-zA-Z]+)(?<releaseNumber>\d+)?_(HF(?<hotfix>\d+)_)?{(?<date>\d{4}-\d{2}-\d{2})})");

      MatchCollection matchCollection = regex.Matches(text);


      // remove duplicates
      Dictionary<string, EliteVersion> eliteVersionDict = new Dictionary<string, EliteVersion>();


      foreach (Match match in matchCollection)
      {
        // Duplicates are found by the full matched text, including any language prefix; the first
        // occurrence wins.
        if (match != null && match.Success && !eliteVersionDict.ContainsKey(match.ToString()))
        {
          EliteVersion eliteVersion = CreateEliteVersionFromVersionString(match);
          if (eliteVersion != null)
          {
            eliteVersionDict.Add(match.ToString(), eliteVersion);
          }
        }
      }

      return eliteVersionDict.Values.ToList();
    }
  }
}
