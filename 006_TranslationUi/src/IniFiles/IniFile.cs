/*
 * Reads, writes and deletes key/value pairs in an INI file through the Win32 profile-string calls,
 * using the running assembly's name as the section when none is given. The absolute path is fixed
 * at construction, either from the given path or from the assembly name plus a suffix from the
 * string table, and every call goes straight to the file.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Reflection;
using TranslationUi;

namespace IniFiles
{
    internal class IniFile
    {
		private string path;
        private string exeName;

        public IniFile(string iniPath = null)
        {
            exeName = Assembly.GetExecutingAssembly().GetName().Name;
            path = new FileInfo(iniPath ?? exeName + (string)StringTable.StringAt7782Len8()).FullName.ToString();
        }

		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public string ReadString(string key, string Section = null)
        {
            var RetVal = new StringBuilder(255);
            // An empty default makes a missing key read as an empty string, and longer values are
            // cut to fit the 255-character buffer.
            GetPrivateProfileString(Section ?? exeName, key, "", RetVal, 255, path);
            return RetVal.ToString();
        }

        public void WriteString(string key, string value, string section = null)
        {
            WritePrivateProfileString(section ?? exeName, key, value, path);
        }

        public void DeleteKey(string Key, string Section = null)
        {
            WriteString(Key, null, Section ?? exeName);
        }

        public void DeleteSection(string Section = null)
        {
            WriteString(null, null, Section ?? exeName);
        }

        public bool KeyExists(string key, string section = null)
        {
            // A key stored with an empty value also reports as absent.
            return ReadString(key, section).Length > 0;
        }
    }

}
