// Stand-in for the tournament software's common library (not served): marks a static field as a
// stored preference, written under [section] as key=value by Preferences.
using System;

namespace FencingTime.Common
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class FTPreferenceAttribute : Attribute
    {
        public FTPreferenceAttribute(string section, string key)
        {
            Section = section;
            Key = key;
        }

        public string Section { get; }

        public string Key { get; }
    }
}
