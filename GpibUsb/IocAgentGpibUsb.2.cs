/*
 * Connects the configuration UI to a native configuration library for USB-attached GPIB
 * interfaces. The native entry points exchange a fixed-layout record, and two converters translate
 * that record to and from the managed interface object. The read, update and add methods each pair
 * a native call with a registry read or write of extra values. Unconfigured hardware is listed by
 * index against a count that is queried again on each call, and instance-selection text is built
 * from each device's serial number. Validation gathers messages from registry checks and a native
 * status code, then records the outcome.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;

using Agilent.TMFramework.Connectivity.ApplicationUtilities;

namespace Agilent.TMFramework.Connectivity
{
    public class IocAgentGpibUsb
    {
		/// <summary>
		/// Managed image of the native interface record. Fields are laid out in declaration order,
		/// with single-byte strings stored inline, so the field order, the integer fields and each
		/// SizeConst must match the native definition exactly. Otherwise every later field is read
		/// from the wrong offset. Strings too long for their buffer are cut short by the marshaler.
		/// </summary>
		[StructLayout (LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		private struct IntfEntryStruct
		{
			[MarshalAs (UnmanagedType.ByValTStr, SizeConst = 128)]
			public string name;
			[MarshalAs (UnmanagedType.ByValTStr, SizeConst = 128)]
			public string visa_name;
			[MarshalAs (UnmanagedType.ByValTStr, SizeConst = 32)]
			public string visa_intf_type;
			public int lu;
			public int busaddr;
			public int sysctl;

			[MarshalAs (UnmanagedType.ByValTStr, SizeConst = 32)]
			public string PNPsn;
			public int slot;
			[MarshalAs (UnmanagedType.ByValTStr, SizeConst = 32)]
			public string PNPvid;
			[MarshalAs (UnmanagedType.ByValTStr, SizeConst = 32)]
			public string PNPmodel;

			public int TimeoutFloorMsec;
			public int TimeoutUsbFlushMsec;
			public int TimeoutWrCompleteFlushMsec;
			public int IOBufferSizeKb;

			public int Agilent488BoardNumber;
		};

        [DllImport ("cfg35732.dll", EntryPoint="get_interface_description", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern string GetInterfaceDescription ();

		[DllImport ("cfg35732.dll", EntryPoint="get_visa_interface_type", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern string GetVisaInterfaceType ();

		[DllImport ("cfg35732.dll", EntryPoint="get_driver_name", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern string GetDriverName ();

		[DllImport ("cfg35732.dll", EntryPoint="delete_interface_entry", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern int DeleteInterfaceEntryRaw (string intfSectionName, int valid_entry);

		[DllImport ("cfg35732.dll", EntryPoint="valid_existing_interface_entry", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern int ValidExistingInterfaceEntry (string intfSectionName);

		[DllImport ("cfg35732.dll", EntryPoint="validate_interface_status", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		private static extern int ValidateInterfaceStatus (string intfSectionName);

        [DllImport ("cfg35732.dll", EntryPoint="set_dword_data", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern void SetDwordData (int data);

		[DllImport ("cfg35732.dll", EntryPoint="auto_config", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern int AutoConfig ();

        [DllImport ("cfg35732.dll", EntryPoint="get_version", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern int GetVersion ();


		[DllImport ("cfg35732.dll", EntryPoint="read_interface_entry", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		private static extern int ReadInterfaceEntryRaw (string intfSectionName, ref IntfEntryStruct info);

		[DllImport ("cfg35732.dll", EntryPoint="update_interface_entry", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		private static extern int UpdateInterfaceEntryRaw (string intfSectionName, ref IntfEntryStruct info);

		[DllImport ("cfg35732.dll", EntryPoint="add_interface_entry", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		private static extern int AddInterfaceEntryRaw (ref IntfEntryStruct info, out IntPtr cfgStatusPtr);


		[DllImport ("cfg35732.dll", EntryPoint="get_interface_count", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern int GetInterfaceCount ();

		[DllImport ("cfg35732.dll", EntryPoint="get_unconfigured_interface_count", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		public static extern int GetUnconfiguredInterfaceCount ();

		[DllImport ("cfg35732.dll", EntryPoint="get_unconfigured_interface", CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
		private static extern int GetUnconfiguredInterfaceRaw (int whichIndex, ref IntfEntryStruct siclInfo);

        [DllImport("cfg35732.dll", EntryPoint = "initialize_dll", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int InitializeDll();

        [DllImport("cfg35732.dll", EntryPoint = "uninitialize_dll", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void UninitializeDll();


        // Returns the name of this hardware's driver.
        const string s_driverName = "ag357i";
        /// <summary>
        /// Fixed driver name used when recording validation status. ConvertToIocInterfaceGpibUsb
        /// instead takes the name from the native GetDriverName call.
        /// </summary>
        public static string DriverName { get { return (s_driverName); } }

        // Returns the VISA interface type for this driver.
        const VisaInterfaceType s_visaIntfType = VisaInterfaceType.Gpib_Usb;
        public static VisaInterfaceType VisaIntfType { get { return (s_visaIntfType); } }
        /// <summary>
        /// Text form of the interface type, produced by the same VisaInfo mapping that writes the
        /// record's visa_intf_type field.
        /// </summary>
        public static string VisaIntfTypeString { get { return (VisaInfo.GetVisaInterfaceTypeString(s_visaIntfType)); } }

        // Returns the properties of VISA interface field 'EnableExport' for this driver.
        const bool s_enableExportDefault = true;
        /// <summary>
        /// Default value passed to the EnableExport registry check during validation.
        /// </summary>
        public static bool EnableExportDefault { get { return (s_enableExportDefault); } }

        /***************************************************************************
        Name: ConvertSiclInfo
        Purpose: Convert an SICLINFO structure to an IocInterfaceGpibUsb structure.
        ***************************************************************************/
		static IocInterfaceGpibUsb ConvertToIocInterfaceGpibUsb (IntfEntryStruct siclInfo)
        {
			// Create an IOC interface information object.
			IocInterfaceGpibUsb info = new IocInterfaceGpibUsb();

			// Copy from SICLINFO structure fields.
			info.SiclInterfaceId = siclInfo.name;
			info.VisaInterfaceId = siclInfo.visa_name;
			// The record carries the interface type as text, and VisaInfo maps it back to the
			// enum; ConvertToIntfEntryStruct applies the reverse mapping.
			info.VisaInterfaceType = VisaInfo.GetVisaInterfaceType (siclInfo.visa_intf_type);
			try { 
				info.LogicalUnit = siclInfo.lu.ToString ();
			}
			catch { // Do nothing
			}

			info.BusAddress			        = siclInfo.busaddr;
			// Any positive native value marks a system controller, and zero or a negative value
			// does not. The reverse conversion writes back only 1 or 0.
			info.SystemController	        = siclInfo.sysctl > 0;
			info.PnpSn			            = siclInfo.PNPsn;
			info.Slot			            = siclInfo.slot;
            info.PnpVid                     = siclInfo.PNPvid;           
            info.PnpModel                   = siclInfo.PNPmodel;       

			info.TimeoutFloorMsec		    = siclInfo.TimeoutFloorMsec;
			info.TimeoutUsbFlushMsec	    = siclInfo.TimeoutUsbFlushMsec;
			info.TimeoutWrCompleteFlushMsec = siclInfo.TimeoutWrCompleteFlushMsec;
			info.IoBufferSizeKb		        = siclInfo.IOBufferSizeKb;
			info.Agilent488BoardNumber      = siclInfo.Agilent488BoardNumber;

			// Copy other common property values.
			info.DriverName  = IocAgentGpibUsb.GetDriverName();
			// Marks the object as filled from a record returned by the native library.
			info.AgentFound  = true;
       
            // Name the selection entry after the detected model.
            s_selectionEntry = ResMgr.GetString ("InterfaceSelectionEntry");
            // Every conversion first resets the shared selection text from resources. For the two
            // recognized model strings it then replaces a substring with a lettered variant, and
            // any other model keeps the plain resource text. As a result, the last interface
            // converted decides what GetSelectionEntry returns.
            if (info.PnpModel.CompareTo("0x00000107") == 0) {
               s_selectionEntry = s_selectionEntry.Replace ("82357", "82357A");
            } else if (info.PnpModel.CompareTo("0x00000718") == 0) {
               s_selectionEntry = s_selectionEntry.Replace("82357", "82357B");
            }		
			return (info);
		}

		/// <summary>
		/// Inverse of ConvertToIocInterfaceGpibUsb; it fills the fixed-layout record from the
		/// managed object before a native update or add. Fields the record has no slot for, such as
		/// the driver name and the agent flag, are not carried.
		/// </summary>
		static IntfEntryStruct ConvertToIntfEntryStruct (IocInterfaceGpibUsb info)
		{
			// Create an IOC interface information object.
			IntfEntryStruct structType = new IntfEntryStruct();

			// Copy from derived class fields.
			structType.name = info.SiclInterfaceId;
			structType.visa_name = info.VisaInterfaceId;
			structType.visa_intf_type = VisaInfo.GetVisaInterfaceTypeString (info.VisaInterfaceType);
			// Int32.Parse throws when LogicalUnit is null or not an integer string. For example,
			// "7" gives 7 but "" throws, so update and add fail before any native call is made.
			structType.lu = Int32.Parse (info.LogicalUnit);
			structType.busaddr = info.BusAddress;
			structType.sysctl = info.SystemController ? 1 : 0;
			structType.PNPsn = info.PnpSn;
			structType.slot = info.Slot;
			structType.PNPvid = info.PnpVid;
			structType.PNPmodel = info.PnpModel;	

			structType.TimeoutFloorMsec = info.TimeoutFloorMsec;
			structType.TimeoutUsbFlushMsec = info.TimeoutUsbFlushMsec;
			structType.TimeoutWrCompleteFlushMsec = info.TimeoutWrCompleteFlushMsec;
			structType.IOBufferSizeKb = info.IoBufferSizeKb;
			structType.Agilent488BoardNumber = info.Agilent488BoardNumber;

			return (structType);
		}

		/// <summary>
		/// Shared selection text. GetSelectionEntry fills it lazily from resources, and each record
		/// conversion overwrites it with model-specific text, so its value depends on which
		/// interface was converted last.
		/// </summary>
		static string s_selectionEntry = null;
		public static string GetSelectionEntry ()
		{
			// The plain resource text is loaded only if no call or conversion has set the field
			// yet.
			if (s_selectionEntry == null) {
				s_selectionEntry = ResMgr.GetString ("InterfaceSelectionEntry");
			}

			return (s_selectionEntry);
		}

		public static string GetDescriptionText ()
        {
            string strDescription = ResMgr.GetString ("InterfaceDescriptionText");
            return (strDescription);
        }

		/// <summary>
		/// Returns null for an index outside 0..count-1, where count is queried again from the
		/// native library on each call. For example, with two unconfigured devices, index 2 gives
		/// null. A valid index reads the record and converts it, which also resets the shared
		/// selection text.
		/// </summary>
		public static IocInterfaceGpibUsb GetUnconfiguredInterface (int intfIndex)
		{
			IocInterfaceGpibUsb ioci = null;

			int maxCount = GetUnconfiguredInterfaceCount ();
			if ((intfIndex >= 0) && (intfIndex < maxCount)) {
				IntfEntryStruct siclInfo = new IntfEntryStruct();
				GetUnconfiguredInterfaceRaw (intfIndex, ref siclInfo);
				ioci = ConvertToIocInterfaceGpibUsb (siclInfo);
			}

            return (ioci);
		}

		/// <summary>
		/// Builds an object flagged as a debug element that holds only constructor defaults;
		/// nothing is read from the native library.
		/// </summary>
		public static IocInterface GetNewInterfaceForDebug ()
		{
			IocInterface ioci = new IocInterfaceGpibUsb ();
			ioci.DebugElement = true;
			
			return (ioci);
		}

        /// <summary>
        /// Returns null when the index is out of range, so callers must check the result before
        /// use. Otherwise both the entry and the description embed the device's serial number.
        /// </summary>
        public static IocInterfaceInstanceSelection GetIocInterfaceInstanceSelection (int intfIndex)
        {
            IocInterfaceInstanceSelection instance = null;

            // Use the "unconfigured" PNP serial number to build an instance.
            IocInterfaceGpibUsb unconfiguredIoc = GetUnconfiguredInterface(intfIndex);
            if (unconfiguredIoc != null) {
                // Set up the instance from the interface declaration.
                instance = new IocInterfaceInstanceSelection ();
                instance.InterfaceIndex = intfIndex;
                string uniqueId = unconfiguredIoc.PnpSn;
                instance.SelectionEntry = GetInstanceSelectionEntry (uniqueId);
                instance.DescriptionText = GetInstanceDescriptionText (uniqueId);
            }

            return (instance);
        }

		/// <summary>
		/// The resource string is a format pattern whose {0} receives the serial number; the same
		/// holds for the description below.
		/// </summary>
		private static string GetInstanceSelectionEntry (string uniqueId)
		{
			string strEntry = string.Format (ResMgr.GetString("InstanceSelectionEntry"), uniqueId);
			return (strEntry);
		}

		private static string GetInstanceDescriptionText (string uniqueId)
		{
			string strDescription = string.Format (ResMgr.GetString ("InstanceDescriptionText"), uniqueId);
			return (strDescription);
		}

		/// <summary>
		/// Returns the same resource text for every interface passed in.
		/// </summary>
		public static string GetFriendlyNameDefault (IocInterface ioci)
		{
			return (ResMgr.GetString ("FriendlyNameDefault"));
		}

		public static int DeleteInterfaceEntry (string intfSectionName)
		{
            // Deletes through the native call with its second argument fixed at 1, and returns the
            // native result unchanged.
            return DeleteInterfaceEntryRaw(intfSectionName, 1);
		}


        /// <summary>
        /// Returns true only when no message was gathered from the shared registry checks, this
        /// driver's own field checks or the native status call. The outcome is then recorded
        /// against the driver name. If the section's registry key cannot be opened, a single
        /// message is returned and nothing is recorded.
        /// </summary>
        public static bool ValidateIntfSection(string intfSectionName, out string[] errorMessageArray)
        {
			bool retVal = true;
			ArrayList resultArray = new ArrayList();
			// Assigned first so that the out parameter is an empty array, and never null, on every
			// return path.
			errorMessageArray = new string[0];

			// Open the registry for the specified interface.
			using (IoRegistry rIobase = new IoRegistry ()) {
				using (IoRegistry rInterface = rIobase.OpenSubkey(intfSectionName)) {
					// This early exit skips both the native status query and the status record.
					if (rInterface == null) {
						resultArray.Add (string.Format (ResMgr.GetString ("IntfSectionOpenFailed"), intfSectionName));
						errorMessageArray = (string[]) resultArray.ToArray (typeof (string));
						return (false);
					}

					// Execute common validation functions.
					IocUtility.ValidateSiclInfo (rInterface, resultArray);
					IocUtility.ValidateVisaInfo (rInterface, VisaIntfType, true, resultArray);
					IocUtility.ValidateEnableExport (rInterface, EnableExportDefault, resultArray);
					// Unlike the checks around it, this call takes no message list, so it adds no
					// messages.
					IocInterfaceGpib.CheckCreateAgilent488Values (rInterface);

					// Validate "PNPsn" field.
					string registryKey = "PNPsn";
					// The serial number is read before the status query because the missing-card
					// message embeds it. An absent value reads as empty and is reported as
					// missing.
					string intfUniqueId = rInterface.GetValue (registryKey, string.Empty);
					if (intfUniqueId == string.Empty)   // If no Serial Number...
						resultArray.Add (string.Format("'{0}' registry value is missing", registryKey));

					// Validate "BusAddr" field.
					const int minBusAddr = 0;
					const int maxBusAddr = 30;
					registryKey = "BusAddr";
					// -1 is the fallback for an absent value, so it is reported as missing rather
					// than out of range. Valid addresses run from 0 to 30 inclusive: for example,
					// 31 yields the out-of-range message, while 0 and 30 pass.
					int busAddr = rInterface.GetValue (registryKey, -1);
					if (busAddr == -1)								// If not found...
						resultArray.Add (string.Format("'{0}' registry value is missing", registryKey));
					else if ((busAddr < minBusAddr) ||				// IF BusAddr is out of range...
						     ( busAddr > maxBusAddr))
						resultArray.Add (string.Format("'{0}' (value={1}) is out of range - it must be between {2} and {3}", registryKey, busAddr, minBusAddr, maxBusAddr));

					// Validate "SysCtl" field.
					IocUtility.KeyValueExists(rInterface, "SysCtl", string.Empty, resultArray);

					// Validate "Slot" field.
					IocUtility.KeyValueExists(rInterface, "Slot", string.Empty, resultArray);

					// Validate "IoBufferSizeKb" field.
					IocUtility.KeyValueExists(rInterface, "IoBufferSizeKb", string.Empty, resultArray);

					// Validate "PNPmodel" field.
					IocUtility.KeyValueExists(rInterface, "PNPmodel", string.Empty, resultArray);

					// Validate "PNPvid" field.
					IocUtility.KeyValueExists(rInterface, "PNPvid", string.Empty, resultArray);

					// Validate "TimeoutFloorMsec" field.
					IocUtility.KeyValueExists(rInterface, "TimeoutFloorMsec", string.Empty, resultArray);

					// Validate "TimeoutUsbFlushMsec" field.
					IocUtility.KeyValueExists(rInterface, "TimeoutUsbFlushMsec", string.Empty, resultArray);

					// Validate "TimeoutWrCompleteFlushMsec" field.
					IocUtility.KeyValueExists(rInterface, "TimeoutWrCompleteFlushMsec", string.Empty, resultArray);

					// Get high-level information about the interface entry.
					int validationResults = ValidateInterfaceStatus (intfSectionName);
					// Status codes not listed, such as 2, add nothing. A missing card always adds
					// a not-found message that includes the serial number read above.
					switch (validationResults)
					{
						case IocAgentGpibUsb.VALIDATE_CARD_MISSING:
												// If no interface, ...
							resultArray.Add (string.Format (ResMgr.GetString ("InterfaceNotFound"), intfUniqueId));
							break;
						// These codes share one path: the numbered fallback message is added only
						// when the list is still empty, so it never sits on top of specific
						// messages yet still makes the result fail.
						case IocAgentGpibUsb.VALIDATE_SWITCHES_INVALID:
						case IocAgentGpibUsb.VALIDATE_IRQ_MISSING:
						case IocAgentGpibUsb.VALIDATE_IRQ_INVALID:
						case IocAgentGpibUsb.VALIDATE_IRQ_DUPLICATE:
						case IocAgentGpibUsb.VALIDATE_ERROR:
												// If an unknown error,...
							if (resultArray.Count == 0)    // But no errors were logged...
								resultArray.Add (string.Format (ResMgr.GetString ("InterfaceUnspecifiedError"), validationResults.ToString ()));
							break;
						case IocAgentGpibUsb.VALIDATE_OK:
							break;
					}
				}
			}

			errorMessageArray = (string[]) resultArray.ToArray (typeof (string));
			// Success is derived only from the message count, so any message, even one from a
			// shared check, fails validation.
			retVal = errorMessageArray.Length == 0;	// Return true IF no errors.

            // Record the configuration status of this interface.
            IocUtility.AddConfigStatusEntry(intfSectionName, IocAgentGpibUsb.DriverName, retVal);

			return (retVal);
        }


		/// <summary>
		/// Result codes of the native status call: 1 means success, 0 a generic error, and the
		/// negative values specific failures.
		/// </summary>
		private const int VALIDATE_OK = 1;
		private const int VALIDATE_ERROR = 0;
		private const int VALIDATE_CARD_MISSING = -1;
		private const int VALIDATE_SWITCHES_INVALID = -2;
		private const int VALIDATE_IRQ_MISSING = -3;
		private const int VALIDATE_IRQ_INVALID = -4;
		private const int VALIDATE_IRQ_DUPLICATE = -5;


		// Read the interface entry for the specified section name.
		public static int ReadInterfaceEntry (string intfSectionName, out IocInterface info)
		{
			// Read the "raw" interface entry.
			IntfEntryStruct siclinfo = new IntfEntryStruct ();
			// The record is converted and its registry extras are read even when the native read
			// reports failure. Callers tell the cases apart through Valid or the returned value,
			// where any positive value counts as valid.
			int valid_entry = ReadInterfaceEntryRaw (intfSectionName, ref siclinfo);
			info = ConvertToIocInterfaceGpibUsb (siclinfo);
            info.ReadValuesFromRegistry();	// Additional interface specific values are read from the registry.

			info.Valid = valid_entry > 0;	// Set the 'Valid' indicator.
			return (valid_entry);
		}

		// Update the interface entry for the specified section name.
		public static int UpdateInterfaceEntry (string intfSectionName, ref IocInterface info)
		{
			int valid_result = 0;
            // This is an exact type test: objects of any other type, including subclasses, are
            // skipped, and 0 is returned without touching the native store or the registry.
            if (info.GetType() == typeof(IocInterfaceGpibUsb)) {
				IntfEntryStruct siclInfo = ConvertToIntfEntryStruct ((IocInterfaceGpibUsb)info);
				valid_result = UpdateInterfaceEntryRaw (intfSectionName, ref siclInfo);

                // Registry extras are written after the native update, whatever result that update
                // returned.
                info.WriteValuesToRegistry();	// Additional interface specific values are written to the registry.
			}

			return (valid_result);
		}

		// Add an interface entry using the specified interface information object.
		public static int AddInterfaceEntry (IocInterface info)
		{
			int valid_result = 0;
            // Uses the same exact type gate as UpdateInterfaceEntry; any other type returns 0
            // without writing.
            if (info.GetType() == typeof(IocInterfaceGpibUsb)) {
				IntPtr cfgStatusPtr;
				IntfEntryStruct siclInfo = ConvertToIntfEntryStruct ((IocInterfaceGpibUsb)info);
				valid_result = AddInterfaceEntryRaw (ref siclInfo, out cfgStatusPtr);

                // As with update, the registry write follows the native add regardless of its
                // result.
                info.WriteValuesToRegistry();	// Additional interface specific values are written to the registry.
			}
			return (valid_result);
		}

		// Read unconfigured interface entries.
		public static void GetUnconfiguredInterfaces (out IocInterface[] info)
		{
			// Starts as an empty array so that a zero count yields no elements rather than null.
			// The array's element type is the derived class, so storing any other IocInterface in
			// it throws ArrayTypeMismatchException.
			info = new IocInterfaceGpibUsb[0];

			int count = GetUnconfiguredInterfaceCount ();
			if (count > 0) {
				info = new IocInterfaceGpibUsb[count];
				// Indexes run from 0 to count-1 against a count taken once, before the loop.
				for (int ndx=0; ndx < count; ndx++) {
					IntfEntryStruct siclinfo = new IntfEntryStruct ();
					GetUnconfiguredInterfaceRaw (ndx, ref siclinfo);
					info [ndx] = ConvertToIocInterfaceGpibUsb (siclinfo);
				}
			}
		}
    } // End of class.
} // End of namespace.
