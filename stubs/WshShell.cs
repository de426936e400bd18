// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which has no COM here.
// Save() writes the shortcut's target, working folder, description and icon into the file.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new Shortcut(pathLink);
        }

        private class Shortcut : IWshShortcut
        {
            private readonly string path;
            public Shortcut(string pathLink) { path = pathLink; }
            public string TargetPath { get; set; }
            public string WorkingDirectory { get; set; }
            public int WindowStyle { get; set; }
            public string Description { get; set; }
            public string IconLocation { get; set; }

            /// <summary>
            /// Writes a plain text key=value file, not the binary .lnk shell link that WSH's Save
            /// creates.
            /// </summary>
            public void Save()
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                File.WriteAllLines(path, new[] {
                    "[Shortcut]",
                    "TargetPath=" + TargetPath,
                    "WorkingDirectory=" + WorkingDirectory,
                    "WindowStyle=" + WindowStyle,
                    "Description=" + Description,
                    "IconLocation=" + IconLocation });
            }
        }
    }
}
