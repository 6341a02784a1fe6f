// Stand-in for the StandaloneFileBrowser native file-dialog plug-in (not the plug-in): the "dialogs" ask for a path on the console.
using System;
using System.IO;
using System.Linq;

namespace SFB
{
    public struct ExtensionFilter
    {
        public string Name;
        public string[] Extensions;

        public ExtensionFilter(string filterName, params string[] filterExtensions)
        {
            Name = filterName;
            Extensions = filterExtensions;
        }
    }

    public static class StandaloneFileBrowser
    {
        /// <summary>
        /// This stub ignores defaultName, whereas the plug-in's save dialog starts with that file
        /// name filled in.
        /// </summary>
        public static string SaveFilePanel(string title, string directory, string defaultName, ExtensionFilter[] extensions)
        {
            var path = Ask(title, directory, extensions);
            if (path == null) return "";
            var ext = extensions?.FirstOrDefault().Extensions?.FirstOrDefault();
            if (!string.IsNullOrEmpty(ext) && !Path.HasExtension(path)) path += "." + ext;
            return path;
        }

        /// <summary>
        /// This stub ignores multiselect and returns at most one path, whereas the plug-in can
        /// return several.
        /// </summary>
        public static string[] OpenFilePanel(string title, string directory, ExtensionFilter[] extensions, bool multiselect)
        {
            var path = Ask(title, directory, extensions);
            return path == null ? new string[0] : new[] { path };
        }

        // Prints the prompt, reads one line; null when cancelled (empty line or end of input).
        static string Ask(string title, string directory, ExtensionFilter[] extensions)
        {
            var filters = string.Join("; ", (extensions ?? new ExtensionFilter[0])
                .Select(f => f.Name + ": " + string.Join(", ", (f.Extensions ?? new string[0]).Select(e => "*." + e))));
            Console.Out.WriteLine($"{title} [{filters}] (empty line cancels):");
            var line = Console.In.ReadLine()?.Trim();
            if (string.IsNullOrEmpty(line)) return null;
            return string.IsNullOrEmpty(directory) || Path.IsPathRooted(line) ? line : Path.Combine(directory, line);
        }
    }
}
