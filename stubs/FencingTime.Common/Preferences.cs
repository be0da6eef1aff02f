// Stand-in for the tournament software's common library (not served): binds every static field
// marked FTPreference in the loaded assemblies to a plain "[Section]" / "Key=value" text file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace FencingTime.Common
{
    public static class Preferences
    {
        private static string s_path;

        /// <summary>
        /// Remembers the path for Save, then sets each preference field that the file holds. A
        /// missing file leaves every field at its default.
        /// </summary>
        public static void Load(string path)
        {
            s_path = path;
            if (!File.Exists(path))
                return;

            var values = new Dictionary<string, string>();
            var section = "";
            foreach (var line in File.ReadAllLines(path).Select(l => l.Trim()))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2);
                else if (line.Contains("="))
                    values[section + "/" + line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            }

            foreach (var (field, pref) in PreferenceFields())
            {
                if (values.TryGetValue(pref.Section + "/" + pref.Key, out var text))
                    field.SetValue(null, Convert.ChangeType(text, field.FieldType, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Writes every preference field to the file that Load was given; before any Load there is
        /// nowhere to write.
        /// </summary>
        public static void Save()
        {
            if (s_path == null)
                return;

            var lines = new List<string>();
            foreach (var group in PreferenceFields().GroupBy(p => p.Item2.Section))
            {
                lines.Add("[" + group.Key + "]");
                foreach (var (field, pref) in group)
                    lines.Add(pref.Key + "=" + Convert.ToString(field.GetValue(null), CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(s_path, lines);
        }

        private static IEnumerable<(FieldInfo, FTPreferenceAttribute)> PreferenceFields()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                foreach (var field in types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
                {
                    var pref = field.GetCustomAttribute<FTPreferenceAttribute>();
                    if (pref != null)
                        yield return (field, pref);
                }
            }
        }
    }
}
