// Stand-in for the outside library KS.Common (not available from any package registry):
// string and file helpers, written from their callers.
using System;
using System.IO;

namespace KS.Common
{
    public static class Strings
    {
        /// <summary>
        /// The folder of the program, with a trailing separator when asked for.
        /// </summary>
        public static string ApplicationPath(bool withSeparator)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return withSeparator ? path + Path.DirectorySeparatorChar : path;
        }

        public static string GetFilename(string path)
        {
            return Path.GetFileName(path);
        }

        /// <summary>
        /// Seconds as hh:mm:ss, for example 3690 gives 01:01:30; hours go beyond 24.
        /// </summary>
        public static string FormatSekunden2hms(double seconds)
        {
            long total = (long)Math.Floor(seconds);
            return (total / 3600).ToString("00") + ":" + (total / 60 % 60).ToString("00") + ":" + (total % 60).ToString("00");
        }

        public static string StrLeft(string s, int length)
        {
            if (s == null) return "";
            return s.Length <= length ? s : s.Substring(0, length);
        }

        public static bool FileExists(string fileName)
        {
            return File.Exists(fileName);
        }
    }
}
