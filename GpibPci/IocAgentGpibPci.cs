/*
 * Connects the configuration layer to the native cfg35032 library for one GPIB card driver. It
 * declares the library entry points, converts between the marshalled IntfEntryStruct record and
 * the managed IocInterfaceGpibPci object, and builds the selection and description text shown to
 * users. Discovery goes through GetUnconfiguredInterfaceCount and GetUnconfiguredInterfaceRaw, and
 * each raw record is converted and given a serial-number string. GetSelectionEntry fills two
 * static strings that GetDescriptionText later returns, so it must be called first.
 * ValidateIntfSection combines registry checks with the native status check and records the
 * outcome.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Agilent.TMFramework.Connectivity 
{
    public class IocAgentGpibPci
    {
        /// <summary>
        /// These codes are the possible results of validate_interface_status; in
        /// ValidateIntfSection only VALIDATE_CARD_MISSING and VALIDATE_SWITCHES_INVALID add an
        /// error message.
        /// </summary>
        private const int VALIDATE_OK = 1;
        private const int VALIDATE_ERROR = 0;
        private const int VALIDATE_CARD_MISSING = -1;
        private const int VALIDATE_SWITCHES_INVALID = -2;

        /// <summary>
        /// Compared with PnpModelCode to tell the two card models apart when building selection and
        /// description text; any other code gets neither model-specific wording.
        /// </summary>
        private const int s_modelCode82350 = 2817;
        private const int s_modelCode82351 = 4632;

        private const string s_driverName = "ag350i";
        private const VisaInterfaceType s_visaIntfType = VisaInterfaceType.Gpib;
        private const string s_interfaceDescription = " GPIB\t*82350 PCI GPIB Card";
        private const bool s_enableExportDefault = true;
        private const int s_autoConfigPriority = 950;

        /// <summary>
        /// Shared state written by GetSelectionEntry; GetDescriptionText returns whatever the last
        /// call left in s_selectionDescription, which is null before any call.
        /// </summary>
        private static string s_selectionEntry;
        private static string s_selectionDescription;

        /// <summary>
        /// Passed by reference to the native library, so field order and sizes must match the
        /// native record, since the struct uses default sequential layout. Each ByValTStr field is
        /// a fixed inline buffer whose SizeConst includes the terminator, so longer strings are
        /// truncated when marshalled.
        /// </summary>
        private struct IntfEntryStruct
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string name;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string visa_name;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
            public string visa_intf_type;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string base_address;

            public int lu;
            public int irq;
            public int busaddr;
            public int sysctl;
            public int pnp_vendor_id;
            public int pnp_model_code;
            public int pnp_sec_id;
            public int pnp_serial_number;
            public int pnp_serial_number_prefix;
            public int rebootRequired;
            public int agilent488BoardNumber;
        }

        // ******************************************************************************

        #region DLL function prototypes

        // All of the strings passed and returned are Ansi

        /// <summary>
        /// Delete the given interface instance section name from the registry
        /// </summary>
        /// <param name="intfSectionName">Name of the interface section</param>
        /// <param name="valid_entry">If set to 1, the function will check if the section name is valid</param>
        /// <returns></returns>
        [DllImport("cfg35032.dll", EntryPoint = "delete_interface_entry", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int DeleteInterfaceEntryRaw(string intfSectionName, int valid_entry);

        [DllImport("cfg35032.dll", EntryPoint = "valid_existing_interface_entry", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int ValidExistingInterfaceEntry(string intfSectionName);

        /// <summary>
        /// The result is matched against the VALIDATE_* constants by ValidateIntfSection.
        /// </summary>
        [DllImport("cfg35032.dll", EntryPoint = "validate_interface_status", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int ValidateInterfaceStatus(string intfSectionName);

        [DllImport("cfg35032.dll", EntryPoint = "set_dword_data", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetDwordData(int data);

        [DllImport("cfg35032.dll", EntryPoint = "auto_config", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int AutoConfig();

        [DllImport("cfg35032.dll", EntryPoint = "get_version", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetVersion();

        /// <summary>
        /// Fills info from the named section; ReadInterfaceEntry treats a positive return as
        /// success.
        /// </summary>
        [DllImport("cfg35032.dll", EntryPoint = "read_interface_entry", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int ReadInterfaceEntryRaw(string intfSectionName, ref IntfEntryStruct info);

        [DllImport("cfg35032.dll", EntryPoint = "update_interface_entry", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int UpdateInterfaceEntryRaw(string intfSectionName, ref IntfEntryStruct info);

        [DllImport("cfg35032.dll", EntryPoint = "add_interface_entry", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int AddInterfaceEntryRaw(ref IntfEntryStruct info, out IntPtr cfgStatusPtr);

        [DllImport("cfg35032.dll", EntryPoint = "get_interface_count", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetInterfaceCount();

        [DllImport("cfg35032.dll", EntryPoint = "get_unconfigured_interface_count", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetUnconfiguredInterfaceCount();

        /// <summary>
        /// Fills siclInfo for the unconfigured card at whichIndex; both callers keep the index
        /// between zero and GetUnconfiguredInterfaceCount minus one.
        /// </summary>
        [DllImport("cfg35032.dll", EntryPoint = "get_unconfigured_interface", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern int GetUnconfiguredInterfaceRaw(int whichIndex, ref IntfEntryStruct siclInfo);

        [DllImport("cfg35032.dll", EntryPoint = "initialize_dll", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int InitializeDll();

        [DllImport("cfg35032.dll", EntryPoint = "uninitialize_dll", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void UninitializeDll();
        

        #endregion

        // ******************************************************************************
        #region Driver Information

        public static string DriverName
        {
            get { return s_driverName; }
        }
        public static VisaInterfaceType VisaIntfType
        {
            get { return s_visaIntfType; }
        }
        public static string VisaIntfTypeString
        {
            // Goes through VisaInfo to get the string form, while GetVisaInterfaceType uses the
            // enum member name from ToString.
            get { return VisaInfo.GetVisaInterfaceTypeString(s_visaIntfType); }
        }
        public static bool EnableExportDefault
        {
            get { return s_enableExportDefault; }
        }


        public static string GetInterfaceDescription()
        {
            return s_interfaceDescription;
        }
        public static string GetVisaInterfaceType()
        {
            return s_visaIntfType.ToString();
        }
        public static string GetDriverName()
        {
            return s_driverName;
        }
        #endregion

        // ******************************************************************************
        #region Specialized Methods

        private static IocInterfaceGpibPci ConvertToIocInterfaceGpibPci(IntfEntryStruct siclInfo)
        {
            // Copies each field of the native record onto a new managed object. The int flags
            // become bools differently: sysctl counts only when positive, rebootRequired counts
            // when nonzero. AgentFound marks the object as produced by this agent.
            IocInterfaceGpibPci info = new IocInterfaceGpibPci();

            info.SiclInterfaceId = siclInfo.name;
            info.VisaInterfaceId = siclInfo.visa_name;
            info.VisaInterfaceType = VisaInfo.GetVisaInterfaceType(siclInfo.visa_intf_type);
            try
            {
                info.LogicalUnit = siclInfo.lu.ToString();
            }
            catch
            {
            }
            info.BaseAddress = siclInfo.base_address;
            info.Irq = siclInfo.irq;
            info.BusAddress = siclInfo.busaddr;
            info.SystemController = (siclInfo.sysctl > 0);
            info.PnpVendorId = siclInfo.pnp_vendor_id;
            info.PnpModelCode = siclInfo.pnp_model_code;
            info.PnpSecId = siclInfo.pnp_sec_id;
            info.PnpSerialNumber = siclInfo.pnp_serial_number;
            info.PnpSerialNumberPrefix = siclInfo.pnp_serial_number_prefix;
            info.Agilent488BoardNumber = siclInfo.agilent488BoardNumber;

            // Must run after the PnP serial and prefix fields are assigned, because
            // GetSerialNumberString reads them back from info.
            info.SerialNumberString = GetSerialNumberString(info);

            info.RebootRequired = (siclInfo.rebootRequired != 0);
            info.DriverName = GetDriverName();

            info.AgentFound = true;

            return info;
        }
        private static IntfEntryStruct ConvertToIntfEntryStruct(IocInterfaceGpibPci info)
        {
            // Reverse of ConvertToIocInterfaceGpibPci. LogicalUnit must parse as an int: int.Parse
            // throws on null, non-numeric or out-of-range text. SerialNumberString is not carried
            // back because the native record has no field for it.
            IntfEntryStruct siclInfo = new IntfEntryStruct();
            siclInfo.name = info.SiclInterfaceId;
            siclInfo.visa_name = info.VisaInterfaceId;
            siclInfo.visa_intf_type = VisaInfo.GetVisaInterfaceTypeString(info.VisaInterfaceType);
            siclInfo.lu = int.Parse(info.LogicalUnit);
            siclInfo.base_address = info.BaseAddress;
            siclInfo.irq = info.Irq;
            siclInfo.busaddr = info.BusAddress;
            siclInfo.sysctl = info.SystemController ? 1 : 0;
            siclInfo.pnp_vendor_id = info.PnpVendorId;
            siclInfo.pnp_model_code = info.PnpModelCode;
            siclInfo.pnp_sec_id = info.PnpSecId;
            siclInfo.pnp_serial_number = info.PnpSerialNumber;
            siclInfo.pnp_serial_number_prefix = info.PnpSerialNumberPrefix;
            siclInfo.agilent488BoardNumber = info.Agilent488BoardNumber;

            siclInfo.rebootRequired = (info.RebootRequired ? 1 : 0);
            return siclInfo;
        }

        private static string GetSerialNumberString(IocInterfaceGpibPci info)
        {
            // Builds the display ID from an optional two-character prefix followed by the serial
            // number as eight lowercase hex digits. The high byte of the prefix becomes the first
            // character and the low byte the second, decoded as ASCII, so bytes above 0x7F become
            // '?' and the upper 16 bits are ignored. Example: prefix 0x4142 and serial 255 give
            // "AB000000ff". A zero prefix gives just "000000ff", and a negative serial such as -1
            // formats as "ffffffff".
            string prefixStr = string.Empty;
            if (info.PnpSerialNumberPrefix != 0)
            {
                byte[] b2 = new byte[2];
                b2[0] = (byte)((info.PnpSerialNumberPrefix >> 8) & 0xFF);
                b2[1] = (byte)(info.PnpSerialNumberPrefix & 0xFF);
                prefixStr = System.Text.Encoding.ASCII.GetString(b2);
            }
            string serialNumStr = string.Format("{0:x8}", info.PnpSerialNumber);
            string uniqueId = string.Format("{0}{1}", prefixStr, serialNumStr);

            return uniqueId;
        }

        public static int GetAutoConfigPriority()
        {
            return s_autoConfigPriority;
        }

        public static string GetSelectionEntry()
        {
            IocInterface[] info;
            IocInterfaceGpibPci pciInfo;

            bool foundModel82350 = false;
            bool foundModel82351 = false;

            // Both strings are reloaded from resources on every call, so the replacements below
            // never pile up across calls.
            s_selectionEntry = ResMgr.GetString("InterfaceSelectionEntry");
            s_selectionDescription = ResMgr.GetString("InterfaceDescriptionText");

            // Need to check model code on interfaces that were found with this agent
            // to determine if we need to append "82350/1" to the text.
            GetUnconfiguredInterfaces(out info);

            // The cast holds because GetUnconfiguredInterfaces fills the array only with
            // IocInterfaceGpibPci objects; model codes matching neither constant leave both flags
            // unchanged.
            for (int i = 0; i < info.Length; i++)
            {
                pciInfo = (IocInterfaceGpibPci)info[i];

                if (pciInfo.PnpModelCode == s_modelCode82350)
                {
                    foundModel82350 = true;
                }
                else if (pciInfo.PnpModelCode == s_modelCode82351)
                {
                    foundModel82351 = true;
                }
            }
 
            // Replace changes every occurrence, and the brand prefix goes in first, so later
            // replacements work on the prefixed text. Example: "82350 PCI" becomes "Agilent 82350
            // PCI", then with both models found "Agilent 82350/1 PCI/PCI-E".
            s_selectionEntry = s_selectionEntry.Replace("8235", "Agilent 8235");
            s_selectionDescription = s_selectionDescription.Replace("8235", "Agilent 8235");

            // If only the 82350, or no card, was found, the text keeps just the brand prefix. If
            // only the 82351 was found, both the model number and the bus name change. The
            // description text never gets a model number change.
            if (foundModel82350 && foundModel82351)
            {
                s_selectionEntry = s_selectionEntry.Replace("82350", "82350/1");
                s_selectionEntry = s_selectionEntry.Replace("PCI", "PCI/PCI-E");

                s_selectionDescription = s_selectionDescription.Replace("PCI", "PCI/PCI-E");
            }
            else if (foundModel82351)
            {
                s_selectionEntry = s_selectionEntry.Replace("82350", "82351");
                s_selectionEntry = s_selectionEntry.Replace("PCI", "PCI-E");

                s_selectionDescription = s_selectionDescription.Replace("PCI", "PCI-E");
            }

            return s_selectionEntry;
        }

        public static string GetDescriptionText()
        {
            return s_selectionDescription;
        }

        public static IocInterfaceGpibPci GetUnconfiguredInterface(int intfIndex)
        {
            // Returns null for any index outside zero to count minus one, including every index
            // when the count is zero; the count is queried from the library again on each call.
            IocInterfaceGpibPci pciInfo = null;
            int count = GetUnconfiguredInterfaceCount();

            if (intfIndex >= 0 && intfIndex < count) 
            {
                IntfEntryStruct siclInfo;
                siclInfo = new IntfEntryStruct();

                IocAgentGpibPci.GetUnconfiguredInterfaceRaw(intfIndex, ref siclInfo);
                pciInfo = ConvertToIocInterfaceGpibPci(siclInfo);
            }
            
            return pciInfo;
        }
        
        public static IocInterface GetNewInterfaceForDebug()
        {
            // Creates an empty card object marked as a debug element, without calling the native
            // library.
            IocInterface info = new IocInterfaceGpibPci();
            info.DebugElement = true;
            return info;
        }

        #endregion

        // ******************************************************************************
        #region Device (instance) configuration

        public static IocInterfaceInstanceSelection GetIocInterfaceInstanceSelection(int intfIndex)
        {
            // Returns null when the index is out of range, because GetUnconfiguredInterface
            // returns null then. Otherwise it builds both texts from the card's serial-number
            // string and model code.
            IocInterfaceInstanceSelection info = null;
            IocInterfaceGpibPci pciInfo = GetUnconfiguredInterface(intfIndex);

            if (pciInfo != null)
            {
                info = new IocInterfaceInstanceSelection();
                info.InterfaceIndex = intfIndex;
                string uniqueId = GetSerialNumberString(pciInfo);

                info.SelectionEntry = GetInstanceSelectionEntry(uniqueId, pciInfo.PnpModelCode);
                info.DescriptionText = GetInstanceDescriptionText(uniqueId, pciInfo.PnpModelCode);
            }

            return info;
        }

        private static string GetInstanceSelectionEntry(string uniqueId, int ModelCode)
        {
            // The resource string is a format pattern whose {0} receives the unique ID; a model
            // code matching neither card adds no suffix.
            string entry = string.Format(ResMgr.GetString("InstanceSelectionEntry"), uniqueId);

            if (ModelCode == s_modelCode82350)
            {
                entry += " (82350)";
            }
            else if (ModelCode == s_modelCode82351)
            {
                entry += " (82351)";
            }

            return entry;
        }
        private static string GetInstanceDescriptionText(string uniqueId, int ModelCode)
        {
            string entry = string.Format(ResMgr.GetString("InstanceDescriptionText"), uniqueId);

            // Every "GPIB" gains the brand prefix; " PCI " is replaced only when spaces surround
            // it, and only for the 82351 model code.
            entry = entry.Replace("GPIB", "Agilent GPIB");

            if (ModelCode == s_modelCode82351)
            {
                entry = entry.Replace(" PCI ", " PCI-E ");
            }

            return entry;
        }

        #endregion
        // ******************************************************************************
        #region Wrappers for DLL functions

        public static int DeleteInterfaceEntry(string intfSectionName)
        {
            // With this wrapper the library always checks the section name before deleting.
            return DeleteInterfaceEntryRaw(intfSectionName, 1);
        }

        public static bool ValidateIntfSection(string intfSectionName, out string[] errorMessageArray)
        {
            // Collects every problem instead of stopping at the first. The only early exit is a
            // section that cannot be opened: it returns false with one message and records no
            // config status entry.
            bool isValid = true;
            ArrayList errorMessageList = new ArrayList();
            errorMessageArray = new string[0];

           
            using (IoRegistry baseRegKey = new IoRegistry())
            {
                using (IoRegistry intfRegKey = baseRegKey.OpenSubkey(intfSectionName))
                {
                    if (intfRegKey == null)
                    {
                        errorMessageList.Add(string.Format(ResMgr.GetString("IntfSectionOpenFailed"), intfSectionName));
                        errorMessageArray = (string[])errorMessageList.ToArray(typeof(string));
                        return false;
                    }

                    // Generic SICL, VISA and export checks run before the card-specific ones, and
                    // all of them append to the same list.
                    IocUtility.ValidateSiclInfo(intfRegKey, errorMessageList);

                    IocUtility.ValidateVisaInfo(intfRegKey, VisaIntfType, true, errorMessageList);

                    IocUtility.ValidateEnableExport(intfRegKey, EnableExportDefault, errorMessageList);

                    // For GPIB, we need to determine whether the interface supports Agilent 488 IO
                    IocInterfaceGpib.CheckCreateAgilent488Values(intfRegKey);

                    // Validate the specific data
                    IocUtility.KeyValueExists(intfRegKey, "BusAddr", string.Empty, errorMessageList);
                    // A missing BusAddr reads as 0, which passes the range check, so only the
                    // KeyValueExists call above reports it missing. Accepted addresses are 0
                    // through 30.
                    int busAddr = intfRegKey.GetValue("BusAddr", 0);
                    if ((busAddr < 0) || (busAddr > 30))
                        errorMessageList.Add(string.Format(ResMgr.GetString("BusAddressOutOfRange"), busAddr));
                        
                    IocUtility.KeyValueExists(intfRegKey, "Slot", string.Empty, errorMessageList);

                    IocUtility.KeyValueExists(intfRegKey, "Switches", string.Empty, errorMessageList);

                    IocUtility.KeyValueExists(intfRegKey, "SysCtl", string.Empty, errorMessageList);

                    IocUtility.KeyValueExists(intfRegKey, "PNPsn", string.Empty, errorMessageList);

                    IocUtility.KeyValueExists(intfRegKey, "PNPvid", string.Empty, errorMessageList);

                    IocUtility.KeyValueExists(intfRegKey, "PNPModel", string.Empty, errorMessageList);

                    IocUtility.KeyValueExists(intfRegKey, "PNPSecId", string.Empty, errorMessageList);

                    // These values are read only to fill the two error messages below; the given
                    // defaults are used when the values are absent.
                    string switches = intfRegKey.GetValue("Switches", string.Empty);
                    string pnpsn = intfRegKey.GetValue("PNPsn", "0xO");

                    // VALIDATE_OK, VALIDATE_ERROR or any other return code adds no message here.
                    int rc = ValidateInterfaceStatus(intfSectionName);
                    switch (rc)
                    {
                        case VALIDATE_CARD_MISSING:
                            errorMessageList.Add(string.Format(ResMgr.GetString("InterfaceNotFound"), pnpsn));
                            break;
                        case VALIDATE_SWITCHES_INVALID:
                            errorMessageList.Add(string.Format(ResMgr.GetString("SwitchesValueInvalid"), switches));
                            break;
                    }
           
                }
            } // using
            
            // Validity depends only on whether any message was collected; AddConfigStatusEntry
            // then records the result under this driver's name.
            errorMessageArray = (string[])errorMessageList.ToArray(typeof(string));
            
            isValid = errorMessageArray.Length == 0;
            
            IocUtility.AddConfigStatusEntry(intfSectionName, DriverName, isValid);
            

            return isValid;
        }
        
        public static int ReadInterfaceEntry(string intfSectionName, out IocInterface info)
        {

            // The struct is converted even when the native read fails, so info is never null.
            // ReadValuesFromRegistry is called on it afterwards, and Valid shows only whether the
            // native return was positive.
            IntfEntryStruct siclInfo;
            siclInfo = new IntfEntryStruct();
            
            int ret = ReadInterfaceEntryRaw(intfSectionName, ref siclInfo);
            info = ConvertToIocInterfaceGpibPci(siclInfo);

            info.ReadValuesFromRegistry();

            info.Valid = (ret > 0);

            return ret;
        }
        
        public static int UpdateInterfaceEntry(string intfSectionName, ref IocInterface info)
        {
            // Acts only on objects whose exact runtime type is IocInterfaceGpibPci, so subclasses
            // are skipped and 0 is returned. WriteValuesToRegistry runs whatever the native
            // result, but RebootRequired is taken from the by-ref struct only on a positive
            // return.
            int ret = 0;

            if (info.GetType() == typeof(IocInterfaceGpibPci))
            {
                IocInterfaceGpibPci pciInfo = (IocInterfaceGpibPci)info;
                IntfEntryStruct siclInfo = ConvertToIntfEntryStruct(pciInfo);

                ret = UpdateInterfaceEntryRaw(intfSectionName, ref siclInfo);

                info.WriteValuesToRegistry();

                if (ret > 0)
                {
                    info.RebootRequired = siclInfo.rebootRequired != 0;
                }

            }

            return ret;
        }
        
        public static int AddInterfaceEntry(IocInterface info)
        {
            // Same flow as UpdateInterfaceEntry but creates a new entry; the status pointer from
            // the out parameter is not read here.
            int ret = 0;

            if (info.GetType() == typeof(IocInterfaceGpibPci))
            {
                IocInterfaceGpibPci pciInfo = (IocInterfaceGpibPci)info;
                IntfEntryStruct siclInfo = ConvertToIntfEntryStruct(pciInfo);
                IntPtr voidP;

                ret = AddInterfaceEntryRaw(ref siclInfo, out voidP);

                info.WriteValuesToRegistry();

                if (ret > 0)
                {
                    info.RebootRequired = siclInfo.rebootRequired != 0;
                }
            }

            return ret;
        }
        
        public static void GetUnconfiguredInterfaces(out IocInterface[] info)
        {
            // info is an empty array, never null, when the library reports zero or a negative
            // count. Otherwise indexes zero to count minus one are read and converted in order.
            // The array's element type is IocInterfaceGpibPci, so storing a different IocInterface
            // subtype in it throws ArrayTypeMismatchException.
            info = new IocInterfaceGpibPci[0];
            int count = GetUnconfiguredInterfaceCount();

            if (count > 0)
            {
                info = new IocInterfaceGpibPci[count];

                for (int i = 0; i < count; i++)
                {
                    IntfEntryStruct siclInfo;
                    siclInfo = new IntfEntryStruct();

                    IocAgentGpibPci.GetUnconfiguredInterfaceRaw(i, ref siclInfo);
                    info[i] = ConvertToIocInterfaceGpibPci(siclInfo);
                }
            }
        }

        #endregion
        


    }
}
