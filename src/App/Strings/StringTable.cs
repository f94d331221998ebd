/*
 * Reads string settings from the application configuration's appSettings section, with each static
 * method looking up the key that matches its own name.
 */
using System.Configuration;

namespace App.Strings
{
    // This build's settings and texts, kept in App.config under each method's name.
    internal static class StringTable
    {
        /// <summary>
        /// nameof keeps each key tied to its method name, so renaming a method also changes the key
        /// it reads and the configuration must be renamed with it. A key that is missing from
        /// appSettings comes back as null rather than throwing, so callers see null for any setting
        /// that is not present.
        /// </summary>
        internal static string 핆() => ConfigurationManager.AppSettings[nameof(핆)];
        internal static string 핀() => ConfigurationManager.AppSettings[nameof(핀)];
        internal static string 핥() => ConfigurationManager.AppSettings[nameof(핥)];
        internal static string 픳() => ConfigurationManager.AppSettings[nameof(픳)];
        internal static string 핮() => ConfigurationManager.AppSettings[nameof(핮)];
        internal static string 핰() => ConfigurationManager.AppSettings[nameof(핰)];
        internal static string 피() => ConfigurationManager.AppSettings[nameof(피)];
        internal static string 핅() => ConfigurationManager.AppSettings[nameof(핅)];
        internal static string 햄() => ConfigurationManager.AppSettings[nameof(햄)];
        internal static string 핓() => ConfigurationManager.AppSettings[nameof(핓)];
        internal static string 핕() => ConfigurationManager.AppSettings[nameof(핕)];
        internal static string 햧() => ConfigurationManager.AppSettings[nameof(햧)];
        internal static string 할() => ConfigurationManager.AppSettings[nameof(할)];
        internal static string 픶() => ConfigurationManager.AppSettings[nameof(픶)];
        internal static string 핛() => ConfigurationManager.AppSettings[nameof(핛)];
        internal static string 핉() => ConfigurationManager.AppSettings[nameof(핉)];
        internal static string 핃() => ConfigurationManager.AppSettings[nameof(핃)];
        internal static string 핬() => ConfigurationManager.AppSettings[nameof(핬)];
    }
}
