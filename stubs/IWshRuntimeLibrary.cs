// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which has no COM to run
// on here. Holds only what the program calls: a shortcut is saved as a file holding its target path.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new Shortcut { FullName = PathLink };
        }

        class Shortcut : IWshShortcut
        {
            public string FullName;
            public string TargetPath { get; set; }

            public void Save()
            {
                File.WriteAllText(FullName, TargetPath);
            }
        }
    }
}
