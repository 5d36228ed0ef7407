/*
 * Gathers files that match a pattern from the top level of several directories, and turns a path
 * or file URI into an absolute path without trailing separators, upper-cased if asked. The two
 * static methods share no state.
 */
using CutilDotNet.Util;
using System;
using System.Collections.Generic;
using System.IO;

namespace CutilDotNet.Helper
{
    public class PathHelper
    {
        public static List<string> GetFileList(List<string> pathList, string searchPattern)
        {
            var fileList = new List<string>();
            if (pathList == null)
            {
                return fileList;
            }

            foreach (string path in pathList)
            {
                // Null, empty or missing entries are skipped rather than letting GetFiles throw; a
                // directory listed twice yields its files twice.
                if (!String.IsNullOrEmpty(path) && Directory.Exists(path))
                {
                    fileList.AddRange(Directory.GetFiles(path, searchPattern, SearchOption.TopDirectoryOnly));
                }
            }

            return fileList;
        }

        public static string NormalizePath(string path, bool toUpper)
        {
            var normalizedPath = path ?? string.Empty;

            try
            {
                // A relative or empty path makes Uri throw, so the input is only logged and kept
                // as given.
                normalizedPath = Path.GetFullPath(new Uri(normalizedPath).LocalPath);
            }
            catch (Exception e)
            {
                AppLogging.LogWarning(e.Message);
            }
            
            // For example, "C:\temp\" becomes "C:\temp", and the root "C:\" becomes "C:".
            normalizedPath = normalizedPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (!toUpper)
            {
                return normalizedPath;
            }
            else
            {
                return normalizedPath.ToUpperInvariant();
            }
        }
    }
}
