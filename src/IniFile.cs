/*
 * Wraps the Win32 private-profile calls in kernel32 to read and write key/value strings in one INI
 * file. The path is fixed at construction and used by every call.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace Bitmap2Gcode
{
	class IniFile
	{
        private string iniPath;
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern long WritePrivateProfileString
            (string section, string key, string val, string filePath);
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString
            (string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFile(string IniPath)
        {
            iniPath = IniPath;
        }
		public void iniWrite(string section,string key,string value)
		{
			WritePrivateProfileString(section, key, value, this.iniPath);
		}
        public string iniRead(string section, string key)
        {
            StringBuilder temp = new StringBuilder(500);
            // A missing key returns the empty default, and a value longer than the 500-character
            // buffer comes back truncated.
            GetPrivateProfileString(section, key, "", temp, 500, this.iniPath);
            return temp.ToString();
        }
	}
}
