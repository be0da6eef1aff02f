// Stand-in for the tournament software's common library (not served): the small helpers that the
// program calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace FencingTime.Common
{
    public static class WinVer
    {
        public static string GetWindowsVersion()
        {
            return Environment.OSVersion.VersionString;
        }
    }

    public static class VersionFormatter
    {
        /// <summary>Major.Minor, for example "3.2".</summary>
        public static string Format(Version version)
        {
            return string.Format("{0}.{1}", version.Major, version.Minor);
        }
    }

    public static class CultureManager
    {
        /// <summary>
        /// en-US, the language the program is written in, and each culture that has a folder of
        /// satellite resources beside the program.
        /// </summary>
        public static IEnumerable<CultureInfo> GetAvailableCultures()
        {
            var cultures = new List<CultureInfo> { CultureInfo.GetCultureInfo("en-US") };
            foreach (var dir in Directory.GetDirectories(AppDomain.CurrentDomain.BaseDirectory))
            {
                if (!Directory.GetFiles(dir, "*.resources.dll").Any())
                    continue;
                try
                {
                    var culture = CultureInfo.GetCultureInfo(Path.GetFileName(dir));
                    if (!cultures.Contains(culture))
                        cultures.Add(culture);
                }
                catch (CultureNotFoundException)
                {
                    // A folder named after no culture holds no translation.
                }
            }
            return cultures;
        }

        /// <summary>The available culture that matches the UI culture, else en-US.</summary>
        public static CultureInfo CurrentCulture
        {
            get
            {
                return GetAvailableCultures().FirstOrDefault(c => c.Name == CultureInfo.CurrentUICulture.Name)
                    ?? CultureInfo.GetCultureInfo("en-US");
            }
        }
    }

    public static class RandomNumber
    {
        private static readonly Random s_random = new Random();

        /// <summary>A number from 0 to max - 1.</summary>
        public static int Next(int max)
        {
            lock (s_random)
                return s_random.Next(max);
        }
    }
}
