using System;
using System.IO;
using System.Text;

namespace time.track
{
    /// <summary>
    /// The program's shortcut in the desktop's application menu. On this system it is a desktop entry
    /// (applications/&lt;name&gt;.desktop under XDG_DATA_HOME, ~/.local/share by default) that starts the
    /// program under Mono.
    /// </summary>
    public static class ShellHelper
    {
        /// <summary>
        /// True when the shortcut named applicationName is there.
        /// </summary>
        public static bool IsApplicationShortcutExist(string applicationName)
        {
            return File.Exists(GetShortcutPath(applicationName));
        }

        /// <summary>
        /// Writes the shortcut that starts shortcutTargetFile, with its name, id and icon. False when it
        /// can't be written.
        /// </summary>
        public static bool TryCreateShortcut(string shortcutTargetFile, string applicationId, string applicationName, string iconFile)
        {
            try
            {
                string shortcut = GetShortcutPath(applicationName);
                Directory.CreateDirectory(Path.GetDirectoryName(shortcut));

                StringBuilder entry = new StringBuilder();
                entry.Append("[Desktop Entry]\n");
                entry.Append("Type=Application\n");
                entry.Append("Name=").Append(applicationName).Append('\n');
                entry.Append("Exec=env MONO_IOMAP=all mono \"").Append(shortcutTargetFile).Append("\"\n");
                entry.Append("Path=").Append(Path.GetDirectoryName(shortcutTargetFile)).Append('\n');
                entry.Append("Icon=").Append((iconFile ?? "").Replace('\\', '/')).Append('\n');
                entry.Append("X-AppId=").Append(applicationId).Append('\n');
                entry.Append("Terminal=false\n");
                File.WriteAllText(shortcut, entry.ToString());
                return true;
            }
            catch (Exception e)
            {
                time.track.utils.Shared.Log.Error("TryCreateShortcut " + applicationName, e);
                return false;
            }
        }

        private static string GetShortcutPath(string applicationName)
        {
            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            if (string.IsNullOrEmpty(dataHome))
            {
                dataHome = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share");
            }
            return Path.Combine(dataHome, "applications", applicationName + ".desktop");
        }
    }
}
