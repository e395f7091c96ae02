/*
 * Wraps the platform services the launcher pages need. Product text and paths come from Oem_DLL
 * into 1024-character buffers. A call counts as successful only when it returns zero, and on
 * failure the string getters return an empty string instead of throwing. Program paths resolve
 * against a root one folder above the running assembly. Graphics-device and automatic-update
 * settings are read and toggled under the product's key in HKEY_CURRENT_USER, and files are
 * launched through the shell with Process.Start. Launch helpers catch Win32Exception instead of
 * letting it reach the caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using Microsoft.Win32;

namespace company.cad.center {

    class PLUtils
    {
        /// <summary>
        /// These are the values of GSDEVICEMODE in a profile's Config key. The readers treat any
        /// stored value other than 1 as advanced.
        /// </summary>
        private const int ADVANCED_GSDEVICE_MODE = 2;
        private const int BASIC_GSDEVICE_MODE = 1;
        /// <summary>
        /// Relative step from the assembly folder up to the program root, applied by
        /// GetEvvomexRootDir.
        /// </summary>
        private const string EVVOMEX_ROOT = "..";


        /// <summary>
        /// Receives every Win32Exception caught by the launch helpers. With an empty body, nothing
        /// is recorded.
        /// </summary>
        private void LogError(Exception ex)
        {
        }

        /// <summary>
        /// The buffer's capacity is passed as its size limit. A non-zero result yields "", which
        /// GetProductName treats as no description.
        /// </summary>
        internal string GetProgramDescription()
        {
            StringBuilder sb = new StringBuilder(1024);
            int result = Oem_DLL.GetProgramDescription(sb, (uint)sb.Capacity);
            if (result == 0)
            {
                return sb.ToString();
            }
            else
            {
                // empty string signals error
                return "";
            }
        }

        /// <summary>
        /// Same buffer pattern as GetProgramDescription: zero means success, and anything else
        /// gives "".
        /// </summary>
        internal string GetProgramName()
        {
            StringBuilder sb = new StringBuilder(1024);
            int result = Oem_DLL.GetProgramName(sb, (uint)sb.Capacity);
            if (result == 0)
            {
                return sb.ToString();
            }
            else
            {
                // empty string signals error
                return "";
            }
        }

        internal string GetProgramYear()
        {
            StringBuilder sb = new StringBuilder(1024);
            int result = Oem_DLL.GetProgramYear(sb, (uint)sb.Capacity);
            if (result == 0)
            {
                return sb.ToString();
            }
            else
            {
                // empty string signals error
                return "";
            }
        }

        internal string GetProgramType()
        {
            StringBuilder sb = new StringBuilder(1024);
            int result = Oem_DLL.GetProgramType(sb, (uint)sb.Capacity);
            if (result == 0)
            {
                return sb.ToString();
            }
            else
            {
                // empty string signals error
                return "";
            }
        }

        /// <summary>
        /// The description is used when it is non-empty; otherwise name, year and type are joined
        /// with single spaces. For example, "Pro", "X" and "Lite" give "Pro X Lite". A part whose
        /// lookup failed contributes an empty string, so its neighbouring spaces remain.
        /// </summary>
        internal string GetProductName()
        {
            string desc = GetProgramDescription();
            if (String.IsNullOrEmpty(desc))
            {
                return GetProgramName() + " " + GetProgramYear() + " " + GetProgramType();
            }
            else
            {
                return desc;
            }
        }

        public string GetProgramPath(string programName)
        {
            // Path.Combine returns a rooted second argument unchanged, so the leading backslash is
            // trimmed first. For example, with the assembly in C:\App\bin, "\help\PCAD.chm"
            // resolves to C:\App\help\PCAD.chm. Trim also removes trailing backslashes.
            if (programName.StartsWith("\\"))
            {
                programName = programName.Trim('\\');
            }

            // Forward slashes from callers are turned into backslashes after combining.
            return Path.Combine(GetEvvomexRootDir(), programName)
                .Replace('/', '\\');
        }

        /// <summary>
        /// GetFullPath collapses the "..", so callers get C:\App rather than C:\App\bin\.. for an
        /// assembly in C:\App\bin.
        /// </summary>
        private string GetEvvomexRootDir()
        {
            return Path.GetFullPath(
                Path.Combine(GetCurrentDirectory(), EVVOMEX_ROOT)
            );
        }

        /// <summary>
        /// Uses the folder of the executing assembly. Only when that folder cannot be derived does
        /// it fall back to the process working directory, which need not be the install folder.
        /// </summary>
        public string GetCurrentDirectory()
        {
            Assembly? executingAssembly = Assembly.GetExecutingAssembly();
            if (executingAssembly != null)
            {
                // Get the path of the executable
                string? executablePath = Path.GetDirectoryName(executingAssembly.Location);

                // Change the current directory
                if (executablePath != null)
                {
                    return executablePath;
                }
            }
            // fallback with dated wide sense of what is the current dir
            return Directory.GetCurrentDirectory();
        }

        internal string GetUserDataPath()
        {
            StringBuilder sb = new StringBuilder(1024);
            // Unlike the getters above, this passes the capacity as an int. A non-zero result
            // still yields "".
            if (Oem_DLL.GetProductAppDataBuffer(sb, sb.Capacity) == 0)
            {
                return sb.ToString();
            }
            // empty string signals error
            return "";
        }

        /// <summary>
        /// Builds the support URL from Oem_DLL. "?supportcode=" and the trimmed registered code are
        /// appended only when a non-blank code is returned. For example, base "L" and code " 123 "
        /// give "L?supportcode=123". A failed base lookup yields "", and a failed or blank code
        /// yields the bare link.
        /// </summary>
        internal string GetOnlineSupportLink()
        {
            string url = "";
            StringBuilder sb = new StringBuilder(1024);
            if (Oem_DLL.GetSupportLink(sb, sb.Capacity) == 0)
            {
                url += sb.ToString();
                StringBuilder sb2 = new StringBuilder(1024);
                if (Oem_DLL.GetRegisteredSupportCodeBuffer(sb2, sb2.Capacity) == 0)
                {
                    // there is a supportcode
                    string supportcode = sb2.ToString().Trim();
                    if (!String.IsNullOrEmpty(supportcode))
                    {
                        url += "?supportcode=";
                        url += supportcode;
                    }
                }
            }
            return url;
        }

        public string GetRescueLink()
        {
            StringBuilder sb = new StringBuilder(1024);
            if (Oem_DLL.GetRescueLink(sb, sb.Capacity) == 0)
            {
                return sb.ToString();
            }
            // empty string signals error
            return "";
        }

        internal bool IsThereTroubleshooter(string path)
        {
            if (File.Exists(path))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// UseShellExecute lets a document such as a .chm or .pdf open in its associated program.
        /// Returns false when Process.Start returns null or throws Win32Exception.
        /// </summary>
        public bool DoExecuteFile(string file)
        {
            try
            {
                // see: https://stackoverflow.com/questions/58022101/win32-exception-the-system-cannot-find-the-file-specified-process-start
                Process? p = Process.Start(new ProcessStartInfo() { UseShellExecute = true, FileName = file });
                return p != null;
            }
            catch (Win32Exception e)
            {
                LogError(e);
                return false;
            }


        }

        public bool FileExists(string path)
        {
          return File.Exists( path );

        }

        internal void DoCleverOpen(string? arg)
        {
            // If file is null, it means the user explicitly requested an action
            // Check whether we are dealing with a URL
            if (arg != null)
            {

                if (arg.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase))
                {
                    try
                    {
                        // see: https://stackoverflow.com/questions/4580263/how-to-open-it-in-default-browser
                        Process.Start(new ProcessStartInfo(arg) { UseShellExecute = true });
                    }
                    catch (Win32Exception e)
                    {
                        LogError(e);
                    }
                }
                else
                {
                    DoExecuteFile(arg);
                }
            }
        }

        /// <summary>
        /// Looks for center.sph next to the assembly rather than under the program root, and
        /// returns "" when it is absent.
        /// </summary>
        internal string GetCenterSplash()
        {
            string splashfile = Path.Combine(GetCurrentDirectory(), "center.sph");
            if (File.Exists(splashfile))
            {
                return splashfile;
            }
            // empty string signals error
            return "";
        }

        /// <summary>
        /// Reads the current profile's GSDEVICEMODE. Any missing step (product key, Profiles,
        /// profile Config or the value itself) leaves the result true, so only a stored 1 reports
        /// the basic device.
        /// </summary>
        internal bool IsUsingAdvancedGraphicDevice()
        {
            // <prodreg>-key\Profiles\<current profile>\Config: GSDEVICEMODE-integer: (1 == basic), (2 == advanced)
            bool usingAdvanced = true;
            StringBuilder sb = new StringBuilder(1024);
            if (Oem_DLL.GetProductRegistryKey(sb, 1024) == 0)
            {
                sb.Append("\\Profiles");
                string ProfilesPath = sb.ToString();
                using RegistryKey? ProfilesKey = Registry.CurrentUser.OpenSubKey(ProfilesPath);
                if (ProfilesKey != null)
                {
                    string? currProfile = ProfilesKey.GetValue(String.Empty, "Default1") as string;
                    if (currProfile != null)
                    {
                        using RegistryKey? ConfigKey = ProfilesKey.OpenSubKey(currProfile + "\\Config");
                        if (ConfigKey != null)
                        {
                            int? gsDefaultMode = ((int?)ConfigKey.GetValue("GSDEVICEMODE", ADVANCED_GSDEVICE_MODE));
                            if (gsDefaultMode != null)
                            {
                                usingAdvanced = (gsDefaultMode != BASIC_GSDEVICE_MODE);

                            }
                        }
                    }

                }
            }
            return usingAdvanced;
        }

        /// <summary>
        /// Opens the same profile chain for writing. If the product-key lookup fails or any key is
        /// missing, it returns without asking. Otherwise it shows the message for the mode in use,
        /// and only a Yes writes the opposite mode.
        /// </summary>
        internal void ToggleGraphicDevice(string caption, string msgBasicDeviceInUse, string msgAdvancedDeviceInUse)
        {
            StringBuilder sb = new StringBuilder(1024);
            if (Oem_DLL.GetProductRegistryKey(sb, 1024) == 0)
            {
                string keyPath = sb.ToString();
                using RegistryKey? ProfilesKey = Registry.CurrentUser.OpenSubKey(keyPath + "\\Profiles", true);
                if (ProfilesKey != null)
                {
                    // The unnamed default value of Profiles names the current profile; Default1 is
                    // used when it is absent, as when reading.
                    string? currProfile = ProfilesKey.GetValue(String.Empty, "Default1") as string;
                    if (currProfile != null)
                    {
                        using RegistryKey? ConfigKey = ProfilesKey.OpenSubKey(currProfile + "\\Config", true);
                        if (ConfigKey != null)
                        {
                            // A missing value counts as advanced, the same default
                            // IsUsingAdvancedGraphicDevice uses.
                            int? gsDefaultMode = new int?((int)ConfigKey.GetValue("GSDEVICEMODE", ADVANCED_GSDEVICE_MODE)!);
                            if (gsDefaultMode != null)
                            {
                                bool usingAdvanced = (gsDefaultMode != BASIC_GSDEVICE_MODE);
                                MessageBoxResult result = MessageBox.Show(usingAdvanced ? msgAdvancedDeviceInUse : msgBasicDeviceInUse, caption, MessageBoxButton.YesNo, MessageBoxImage.Question);
                                if (result == MessageBoxResult.Yes)
                                {
                                    // Writes 1 when advanced was in use and 2 otherwise, so a
                                    // stored value outside 1 and 2 becomes basic.
                                    ConfigKey.SetValue("GSDEVICEMODE", usingAdvanced ? BASIC_GSDEVICE_MODE : ADVANCED_GSDEVICE_MODE);
                                    ConfigKey.Close();
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads AC under the product key's Setup subkey. A missing key, a missing value or a
        /// non-string value means disabled. Any string other than "0", such as "1", means enabled.
        /// </summary>
        internal bool IsAutomaticUpdateEnabled()
        {
            bool enabled = false;
            StringBuilder sb = new StringBuilder(1024);
            if (Oem_DLL.GetProductRegistryKey(sb, 1024) == 0)
            {
                string keyPath = sb.ToString();
                using RegistryKey? setupKey = Registry.CurrentUser.OpenSubKey(keyPath + "\\Setup", false);
                if (setupKey != null)
                {
                    string? value = setupKey.GetValue("AC") as string;
                    if (value != null)
                    {
                        enabled = value != "0";
                    }
                }
            }
            return enabled;
        }

        /// <summary>
        /// Flips AC and writes AD with the same new value, so both end as "0" or both as "1". When
        /// AC is absent or not a string, nothing is created.
        /// </summary>
        internal void ToggleAutomaticUpdate()
        {
            StringBuilder sb = new StringBuilder(1024);
            if (Oem_DLL.GetProductRegistryKey(sb, 1024) == 0)
            {
                string keyPath = sb.ToString();
                using RegistryKey? setupKey = Registry.CurrentUser.OpenSubKey(keyPath + "\\Setup", true);
                if (setupKey != null)
                {
                    string? value = setupKey.GetValue("AC") as string;
                    if (value != null)
                    {
                        bool enabled = value != "0";
                        setupKey.SetValue("AC", enabled ? "0" : "1");
                        setupKey.SetValue("AD", enabled ? "0" : "1");
                    }
                }
            }
        }

        /// <summary>
        /// Shorthand for running a file with no arguments and without elevation.
        /// </summary>
        internal bool DoExecute(string file)
        {
            return DoExecute(file, "");
        }
        internal bool DoExecute(string file, string param)
        {
            return DoExecute(file, param, false);
        }

        /// <summary>
        /// admin selects the runas verb, which requests elevation; an empty verb uses the default
        /// action. A missing file, or a cancelled elevation prompt, raises Win32Exception and
        /// returns false.
        /// </summary>
        internal bool DoExecute(string file, string param, bool admin)
        {
            try
            {

                Process? p = Process.Start(new ProcessStartInfo()
                {
                    UseShellExecute = true,
                    FileName = file,
                    Arguments = param,
                    Verb = admin ? "runas" : ""
                });
                return p != null;
            }
            catch (Win32Exception e)
            {
                LogError(e);
                return false;
            }
        }

        /// <summary>
        /// Asks for confirmation first, and a No returns silently. It then runs PrinterSetup.exe
        /// elevated with /reinstall /all and waits on the calling thread until it exits, then
        /// reports success.
        /// </summary>
        internal void RestorePrinter(string caption, string msgConfirm, string msgSuccess, string msgFailed)
        {
            // Ask if the user really want to restore printer settings...
            MessageBoxResult result = MessageBox.Show(msgConfirm, caption, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // Get file of printer setup
            string exec = GetProgramPath("PrinterSetup.exe");
            // A missing executable skips the launch and falls through to the failure message.
            if (FileExists(exec))
            {

                // Start the child process.
                ProcessStartInfo info = new ProcessStartInfo();
                info.UseShellExecute = true;
                // see: https://stackoverflow.com/questions/2818179/how-to-elevate-process-privilege-programmatically
                info.Verb = "runas"; // show the UAC prompt
                info.FileName = exec;
                info.Arguments = "/reinstall /all";

                try
                {

                    Process? p = Process.Start(info);
                    if (p != null)
                    {
                        // Wait until PrinterSetup is completed
                        p.WaitForExit();

                        // Inform user...
                        MessageBox.Show(msgSuccess, caption, MessageBoxButton.OK, MessageBoxImage.Information);

                        // Done(Is it true? No check of exit code done)
                        return;
                    }
                }
                catch (Win32Exception e) 
                {
                    LogError(e);
                }
            }

            // Reached by every path except a declined confirmation and a completed run: missing
            // executable, launch exception or null process.
            MessageBox.Show(msgFailed, caption, MessageBoxButton.OK, MessageBoxImage.Error);

        }
    }
}
