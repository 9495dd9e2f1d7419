// Stand-in for the host program's configuration store and its checks; the host is not part of
// this project. The store is the folder named by the setting IOC_REGISTRY (default "registry" in
// the current folder): a section is a sub-folder, a value is a file in it holding its text. The
// native stand-ins in stubs/device work on the same folder.
using System;
using System.Collections;
using System.Globalization;
using System.IO;

namespace Agilent.TMFramework.Connectivity
{
    public class IoRegistry : IDisposable
    {
        private readonly string m_path;

        /// <summary>
        /// Opens the store itself.
        /// </summary>
        public IoRegistry()
        {
            string store = Environment.GetEnvironmentVariable("IOC_REGISTRY");
            m_path = string.IsNullOrEmpty(store) ? "registry" : store;
        }

        private IoRegistry(string path)
        {
            m_path = path;
        }

        /// <summary>
        /// Returns the named section, or null when there is none.
        /// </summary>
        public IoRegistry OpenSubkey(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            string path = Path.Combine(m_path, name);
            return Directory.Exists(path) ? new IoRegistry(path) : null;
        }

        public string[] GetSubkeyNames()
        {
            if (!Directory.Exists(m_path))
                return new string[0];
            string[] names = Directory.GetDirectories(m_path);
            for (int i = 0; i < names.Length; i++)
                names[i] = Path.GetFileName(names[i]);
            return names;
        }

        public bool ValueExists(string name)
        {
            return File.Exists(Path.Combine(m_path, name));
        }

        public string GetValue(string name, string defaultValue)
        {
            string path = Path.Combine(m_path, name);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : defaultValue;
        }

        /// <summary>
        /// Reads a decimal or 0x-prefixed hexadecimal number; a missing or unreadable value gives
        /// the default.
        /// </summary>
        public int GetValue(string name, int defaultValue)
        {
            string text = GetValue(name, (string)null);
            int result;
            if (text == null)
                return defaultValue;
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return int.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public void SetValue(string name, object value)
        {
            File.WriteAllText(Path.Combine(m_path, name), Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The host's checks of an interface section. Each problem adds one message to the list.
    /// </summary>
    public sealed class IocUtility
    {
        private const string s_missingMessage = "'{0}' registry value is missing";
        private const string s_invalidMessage = "'{0}' (value={1}) is not valid";

        /// <summary>
        /// The SICL entry needs its logical unit, a whole number.
        /// </summary>
        public static void ValidateSiclInfo(IoRegistry intfKey, ArrayList errorMessageList)
        {
            if (!KeyValueExists(intfKey, "Lu", string.Empty, errorMessageList))
                return;
            if (intfKey.GetValue("Lu", -1) < 0)
                errorMessageList.Add(string.Format(s_invalidMessage, "Lu", intfKey.GetValue("Lu", string.Empty)));
        }

        /// <summary>
        /// The VISA name must be the interface type's name followed by a number, and the stored
        /// interface type must be that type.
        /// </summary>
        public static void ValidateVisaInfo(IoRegistry intfKey, VisaInterfaceType type, bool visaNameRequired, ArrayList errorMessageList)
        {
            string typeString = VisaInfo.GetVisaInterfaceTypeString(type);
            string visaName = intfKey.GetValue("VisaName", (string)null);
            int number;
            if (visaName == null)
            {
                if (visaNameRequired)
                    errorMessageList.Add(string.Format(s_missingMessage, "VisaName"));
            }
            else if (!visaName.StartsWith(typeString, StringComparison.OrdinalIgnoreCase) ||
                     !int.TryParse(visaName.Substring(typeString.Length), NumberStyles.None, CultureInfo.InvariantCulture, out number))
            {
                errorMessageList.Add(string.Format(s_invalidMessage, "VisaName", visaName));
            }
            if (KeyValueExists(intfKey, "VisaIntfType", string.Empty, errorMessageList) &&
                string.Compare(intfKey.GetValue("VisaIntfType", string.Empty), typeString, StringComparison.OrdinalIgnoreCase) != 0)
            {
                errorMessageList.Add(string.Format(s_invalidMessage, "VisaIntfType", intfKey.GetValue("VisaIntfType", string.Empty)));
            }
        }

        /// <summary>
        /// A missing export flag is created with the agent's default; a present one must be 0 or 1.
        /// </summary>
        public static void ValidateEnableExport(IoRegistry intfKey, bool enableExportDefault, ArrayList errorMessageList)
        {
            if (!intfKey.ValueExists("EnableExport"))
                intfKey.SetValue("EnableExport", enableExportDefault ? 1 : 0);
            int enableExport = intfKey.GetValue("EnableExport", -1);
            if (enableExport != 0 && enableExport != 1)
                errorMessageList.Add(string.Format(s_invalidMessage, "EnableExport", intfKey.GetValue("EnableExport", string.Empty)));
        }

        /// <summary>
        /// Reports a missing value, or creates it when a default is given.
        /// </summary>
        public static bool KeyValueExists(IoRegistry intfKey, string valueName, string defaultValue, ArrayList errorMessageList)
        {
            if (intfKey.ValueExists(valueName))
                return true;
            if (defaultValue.Length > 0)
            {
                intfKey.SetValue(valueName, defaultValue);
                return true;
            }
            errorMessageList.Add(string.Format(s_missingMessage, valueName));
            return false;
        }

        /// <summary>
        /// Records the outcome of a check in the section as its ConfigStatus value.
        /// </summary>
        public static void AddConfigStatusEntry(string intfSectionName, string driverName, bool isValid)
        {
            using (IoRegistry baseKey = new IoRegistry())
            using (IoRegistry key = baseKey.OpenSubkey(intfSectionName))
            {
                if (key != null)
                    key.SetValue("ConfigStatus", driverName + (isValid ? " valid" : " invalid"));
            }
        }
    }

    public sealed class SettingsConstants
    {
        /// <summary>
        /// Puts the view settings' defaults into a view's settings: the short view first.
        /// </summary>
        public static void InitializeSettings(Hashtable settings)
        {
            if (!settings.ContainsKey("DetailedView"))
                settings["DetailedView"] = false;
        }
    }
}
