/*
 * Configuration agent for the USB-GPIB interface driver, built as static wrappers around functions
 * exported by cfg35732.dll. Native calls fill or take an IntfEntryStruct, which
 * ConvertToIocInterfaceGpibUsb and ConvertToIntfEntryStruct translate to and from the managed
 * IocInterfaceGpibUsb model. Read, update and add pair the native call with the model's own
 * registry read or write, so both stores are touched on each call. Unconfigured interfaces are
 * listed by index below the native count, and their PnP model string picks the 82357A or 82357B
 * wording used in selection entries and descriptions. ValidateIntfSection combines registry checks
 * with the native status code and records the result as a config status entry.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Agilent.TMFramework.Connectivity;

namespace Agilent.TMFramework.Connectivity
{
	/// <summary>
	/// Summary description for IocAgentGpibUsb.
	/// </summary>
	public class IocAgentGpibUsb
	{
		/// <summary>
		/// Holds no instance state; every member is static.
		/// </summary>
		public IocAgentGpibUsb() {}

		/////////////////////////////////////////////////////////////////////////
		////  Declarations for "constants"
		#region  Declarations for "constants"

		private const int VALIDATE_OK = 1; 
		/// <summary>
		/// Status codes returned by validate_interface_status and matched in ValidateIntfSection's
		/// switch; VALIDATE_OK is the only positive one.
		/// </summary>
		private const int VALIDATE_ERROR = 0;
		private const int VALIDATE_CARD_MISSING = -1;
		private const int VALIDATE_SWITCHES_INVALID = -2;
		private const int VALIDATE_IRQ_MISSING = -3;
		private const int VALIDATE_IRQ_INVALID = -4;
		private const int VALIDATE_IRQ_DUPLICATE = -5;

		#endregion

		/////////////////////////////////////////////////////////////////////////
		////  Declarations for PInvoke - interfacing with C++
		#region  Declarations for PInvoke - interfacing with C++

		[DllImport("cfg35732.dll", EntryPoint="delete_interface_entry", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		public static extern int DeleteInterfaceEntryRaw(string intfSectionName, int valid_entry);

		/// <summary>
		/// All imports use StdCall and ANSI strings, and ExactSpelling means each EntryPoint must
		/// match the exported name exactly, with no A or W suffix tried.
		/// </summary>
		[DllImport("cfg35732.dll", EntryPoint="valid_existing_interface_entry", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		public static extern int ValidExistingInterfaceEntry(string intfSectionName);

		// Wrapper for C++ exported function
		[DllImport("cfg35732.dll", EntryPoint="validate_interface_status", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		private static extern int ValidateInterfaceStatus(string intfSectionName);

		[DllImport("cfg35732.dll", EntryPoint="set_dword_data", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		public static extern void SetDwordData(int data);

		/// <summary>
		/// Returns the native int status unchanged; no wrapper in this class interprets it.
		/// </summary>
		[DllImport("cfg35732.dll", EntryPoint="auto_config", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		public static extern int AutoConfig();

		[DllImport("cfg35732.dll", EntryPoint="get_version", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		public static extern int GetVersion();


		// Wrapper for C++ exported function
		[DllImport("cfg35732.dll", EntryPoint="read_interface_entry", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		private static extern int ReadInterfaceEntryRaw(string intfSectionName, ref IntfEntryStruct info);
		// Wrapper for C++ exported function
		[DllImport("cfg35732.dll", EntryPoint="update_interface_entry", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		private static extern int UpdateInterfaceEntryRaw(string intfSectionName, ref IntfEntryStruct info);
		/// <summary>
		/// Unlike the read and update imports, the add call takes no section name; the target entry
		/// comes from the struct alone.
		/// </summary>
		[DllImport("cfg35732.dll", EntryPoint="add_interface_entry", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		private static extern int AddInterfaceEntryRaw(ref IntfEntryStruct info, out IntPtr cfgStatusPtr);

		// Wrapper for C++ exported function
		[DllImport("cfg35732.dll", EntryPoint="get_interface_count", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		public static extern int GetInterfaceCount();
		/// <summary>
		/// The count bounds the index accepted by get_unconfigured_interface, which
		/// GetUnconfiguredInterface and GetUnconfiguredInterfaces check before calling it.
		/// </summary>
		[DllImport("cfg35732.dll", EntryPoint="get_unconfigured_interface_count", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		public static extern int GetUnconfiguredInterfaceCount();
		[DllImport("cfg35732.dll", EntryPoint="get_unconfigured_interface", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		private static extern int GetUnconfiguredInterfaceRaw(int whichIndex, ref IntfEntryStruct siclInfo);

		/// <summary>
		/// Sequential layout means field order and the SizeConst widths must match the native
		/// structure exactly; reordering or resizing a field shifts every later field the native
		/// code reads or writes, and strings longer than their SizeConst are truncated by the
		/// marshaller.
		/// </summary>
		[StructLayoutAttribute(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
		private struct IntfEntryStruct
		{
			[MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=128)]	// 128 is hard-coded in C++
			public string name;
			[MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=128)]	// 128 is hard-coded in C++
			public string visa_name;
			[MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=32)]	// 32 is hard-coded in C++
			public string visa_intf_type;
			/// <summary>
			/// Logical unit as an int here, while the managed model keeps it as a string, so the
			/// converters use ToString and int.Parse.
			/// </summary>
			public int lu;
			public int busaddr;
			public int sysctl;
			[MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=32)]		// 32 is hard-coded in C++
			public string PNPsn;
			public int slot;
			[MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=32)]		// 32 is hard-coded in C++
			public string PNPvid;
			[MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst=32)]		// 32 is hard-coded in C++
			public string PNPmodel;
			public int TimeoutFloorMsec;
			public int TimeoutUsbFlushMsec;
			public int TimeoutWrCompleteFlushMsec;
			public int IOBufferSizeKb;
			public int Agilent488BoardNumber;
		};

		#endregion

		/////////////////////////////////////////////////////////////////////////
		////  Declarations for static interfaces
		#region  Declarations for static interfaces


		[DllImport("cfg35732.dll", EntryPoint="initialize_dll", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		public static extern int InitializeDll();

		/// <summary>
		/// Pairs with InitializeDll; neither is called from this class.
		/// </summary>
		[DllImport("cfg35732.dll", EntryPoint="uninitialize_dll", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, ExactSpelling=true)]
		public static extern void UninitializeDll();


		#endregion


		#region Private static fields

		/// <summary>
		/// Overwritten on each GetSelectionEntry call, so it only holds the text from the latest
		/// call.
		/// </summary>
		private static string s_selectionEntry = null;

		private const string s_driverName = "ag357i";
		private const VisaInterfaceType s_visaIntfType = VisaInterfaceType.Gpib;
		/// <summary>
		/// Returned unchanged by GetInterfaceDescription.
		/// </summary>
		private const string s_interfaceDescription = " GPIB\t*82357 USB to GPIB";
		private const bool s_enableExportDefault = true;
		/// <summary>
		/// Exposed only through GetAutoConfigPriority.
		/// </summary>
		private const int s_autoConfigPriority = 900;

		#endregion Private static fields

		#region Public properties


		public static string DriverName
		{
			get 
			{
				return s_driverName;
			}
		}

		public static VisaInterfaceType VisaIntfType
		{
			get 
			{
				return s_visaIntfType;
			}
		}

		/// <summary>
		/// Goes through VisaInfo, whereas GetVisaInterfaceType returns the enum member name from
		/// ToString.
		/// </summary>
		public static string VisaIntfTypeString
		{
			get
			{
				return VisaInfo.GetVisaInterfaceTypeString(s_visaIntfType);
			}
		}

		public static bool EnableExportDefault
		{
			get
			{
				return s_enableExportDefault;
			}
		}

		#endregion Public properties


		#region Public methods for IocAgentGpibUsb.cs

		public static string GetInterfaceDescription()
		{
			return s_interfaceDescription;
		}


		/// <summary>
		/// Enum ToString, not the VisaInfo string that ConvertToIntfEntryStruct stores in
		/// visa_intf_type.
		/// </summary>
		public static string GetVisaInterfaceType()
		{
			return s_visaIntfType.ToString();
		}

		public static string GetDriverName()
		{
			return s_driverName;
		}

		#endregion Public methods for IocAgentGpibUsb.cs


		#region Internal methods for Ioc CreatorCore

		public static int GetAutoConfigPriority()
		{
			return s_autoConfigPriority;
		}


		#endregion Internal methods for IocCreatorCore methods


		#region Static methods for helper functions

		/// <summary>
		/// Builds a managed model from a native entry; DriverName and AgentFound are not in the
		/// struct, so they are set here from constants.
		/// </summary>
		private static IocInterfaceGpibUsb ConvertToIocInterfaceGpibUsb(IntfEntryStruct siclInfo)
		{
			IocInterfaceGpibUsb ioci = new IocInterfaceGpibUsb();

			ioci.SiclInterfaceId = siclInfo.name;
			ioci.VisaInterfaceId = siclInfo.visa_name;
			ioci.VisaInterfaceType = VisaInfo.GetVisaInterfaceType(siclInfo.visa_intf_type);
			// Any exception from assigning the logical unit is swallowed, so the other fields
			// still get copied.
			try
			{
				ioci.LogicalUnit = siclInfo.lu.ToString();
			}
			catch
			{
				//  SilentlyeIgnored for now - this is handled by IocInterfaceGpib 
				//  where the logical unit is verified by setting it (exception handling)
			}
			ioci.BusAddress = siclInfo.busaddr;
			// Any positive sysctl counts as system controller; zero and negatives map to false.
			ioci.SystemController = (siclInfo.sysctl > 0);
			ioci.PnpSn = siclInfo.PNPsn;
			ioci.Slot = siclInfo.slot;
			ioci.PnpVid = siclInfo.PNPvid;
			ioci.PnpModel = siclInfo.PNPmodel;
			ioci.TimeoutFloorMsec = siclInfo.TimeoutFloorMsec;
			ioci.TimeoutUsbFlushMsec = siclInfo.TimeoutUsbFlushMsec;
			ioci.TimeoutWrCompleteFlushMsec = siclInfo.TimeoutWrCompleteFlushMsec;
			ioci.IoBufferSizeKb = siclInfo.IOBufferSizeKb;
			ioci.Agilent488BoardNumber = siclInfo.Agilent488BoardNumber;

			//  values that are known.
			ioci.DriverName = GetDriverName();
			ioci.AgentFound = true;

			return ioci;
		}

		/// <summary>
		/// Reverse of ConvertToIocInterfaceGpibUsb, except DriverName and AgentFound, which have no
		/// struct field.
		/// </summary>
		private static IntfEntryStruct ConvertToIntfEntryStruct(IocInterfaceGpibUsb info)
		{
			IntfEntryStruct siclInfo = new IntfEntryStruct();

			siclInfo.name = info.SiclInterfaceId;
			siclInfo.visa_name = info.VisaInterfaceId;
			siclInfo.visa_intf_type = VisaInfo.GetVisaInterfaceTypeString(info.VisaInterfaceType);
			// int.Parse throws if LogicalUnit is not a decimal integer string, so the update and
			// add wrappers fail before calling native code.
			siclInfo.lu = int.Parse(info.LogicalUnit);
			siclInfo.busaddr = info.BusAddress;
			// Booleans become 1 or 0 for the native int field.
			siclInfo.sysctl = info.SystemController? 1 : 0; 
			siclInfo.PNPsn = info.PnpSn;
			siclInfo.slot = info.Slot;
			siclInfo.PNPvid = info.PnpVid;
			siclInfo.PNPmodel = info.PnpModel;
			siclInfo.TimeoutFloorMsec = info.TimeoutFloorMsec;
			siclInfo.TimeoutUsbFlushMsec = info.TimeoutUsbFlushMsec;
			siclInfo.TimeoutWrCompleteFlushMsec = info.TimeoutWrCompleteFlushMsec;
			siclInfo.IOBufferSizeKb = info.IoBufferSizeKb;
			siclInfo.Agilent488BoardNumber = info.Agilent488BoardNumber;
			//  NOT part of the IntfEntry structure =  Driver  

			return siclInfo;
		}


		#endregion Static methods for helper functions

		/////////////////////////////////////////////////////////////////////////
		////  Methods for IocAgentTemplate (IocPluginTemplate.aug)
		#region Methods for IocAgentTemplate (IocPluginTemplate.aug)



		public static string GetSelectionEntry()
		{
			// Reloads the resource text on each call before the model-specific wording is applied.
			s_selectionEntry = ResMgr.GetString("InterfaceSelectionEntry");

			IocInterface[] intf;
			// The array holds only IocInterfaceGpibUsb objects, which makes the cast in the loop
			// below hold.
			GetUnconfiguredInterfaces(out intf);
			bool check82357A = false;
			bool check82357B = false;
			// Models other than the two known strings set neither flag and leave the text
			// unchanged.
			for (int i = 0; i < intf.Length; i++)
			{
				IocInterfaceGpibUsb gpibusb = (IocInterfaceGpibUsb)intf[i];
				if (0 == gpibusb.PnpModel.CompareTo ("0x00000107"))
				{
					check82357A = true;
				}
				else if (0 == gpibusb.PnpModel.CompareTo ("0x00000718"))
				{
					check82357B = true;
				}
			}
			// Replace changes every occurrence; e.g. with one 0x00000107 and one 0x00000718
			// device, a text containing "82357" becomes "82357A/B", and with none found it keeps
			// "82357".
			if (check82357A && check82357B)
			{
				s_selectionEntry = s_selectionEntry.Replace ("82357", "82357A/B");
			}
			else if (check82357A)
			{
				s_selectionEntry = s_selectionEntry.Replace ("82357", "82357A");
			}
			else if (check82357B)
			{
				s_selectionEntry =	s_selectionEntry.Replace ("82357", "82357B");
			}

			return s_selectionEntry;
		}



		/// <summary>
		/// Plain resource lookup with no per-device wording, unlike GetSelectionEntry.
		/// </summary>
		public static string GetDescriptionText()
		{
			return ResMgr.GetString("InterfaceDescriptionText");
		}


		/// <summary>
		/// Returns null when intfIndex is negative or not below the current native count; otherwise
		/// a fresh model built from the native entry.
		/// </summary>
		public static IocInterfaceGpibUsb GetUnconfiguredInterface(int intfIndex)
		{
			IocInterfaceGpibUsb info = null;

			// Queried on each call, so an index that was valid before a device was removed can now
			// return null.
			int intfCount = GetUnconfiguredInterfaceCount();
			if (intfIndex >= 0  &&  intfIndex < intfCount)
			{
				IntfEntryStruct siclInfo = new IntfEntryStruct();
				GetUnconfiguredInterfaceRaw(intfIndex, ref siclInfo);
				info = ConvertToIocInterfaceGpibUsb(siclInfo);
			}

			return info;
		}


		/// <summary>
		/// Creates a model with only constructor defaults, marked via DebugElement; nothing is read
		/// from native code.
		/// </summary>
		public static IocInterface GetNewInterfaceForDebug()
		{
			IocInterface ioci = new IocInterfaceGpibUsb();
			ioci.DebugElement = true;
			return ioci;
		}

		/// <summary>
		/// Returns null for an out-of-range index, since GetUnconfiguredInterface does.
		/// </summary>
		public static IocInterfaceInstanceSelection GetIocInterfaceInstanceSelection(int intfIndex)
		{
			IocInterfaceInstanceSelection intfInstance = null;

			IocInterfaceGpibUsb intf = GetUnconfiguredInterface(intfIndex);
			if (intf != null)
			{
				intfInstance = new IocInterfaceInstanceSelection();
				intfInstance.InterfaceIndex = intfIndex;
				// The PnP serial number is the instance's unique id in both the selection entry
				// and the description text.
				string uniqueId = intf.PnpSn; 
				intfInstance.SelectionEntry = GetInstanceSelectionEntry(uniqueId, intf.PnpModel);
				intfInstance.DescriptionText = GetInstanceDescriptionText(uniqueId, intf.PnpModel);
			}

			return intfInstance;		

		}

		/// <summary>
		/// Formats the resource with the id as {0} and appends the model suffix; e.g. id "X" with
		/// "0x00000718" gives the formatted text plus " (82357B)", and an unknown model gets no
		/// suffix.
		/// </summary>
		private static string GetInstanceSelectionEntry(string uniqueId, string productId)
		{
			string selectionEntry = String.Format(ResMgr.GetString("InstanceSelectionEntry"), uniqueId);
			if (0 == productId.CompareTo ("0x00000107"))
			{
				selectionEntry += " (82357A)";
			}
			else if (0 == productId.CompareTo ("0x00000718"))
			{
				selectionEntry += " (82357B)";
			}

			return selectionEntry;
		}

		/// <summary>
		/// Unlike GetInstanceSelectionEntry, this rewrites "82357" inside the formatted text
		/// instead of appending a suffix.
		/// </summary>
		private static string GetInstanceDescriptionText(string uniqueId, string productId)
		{
			string intfInstanceDescriptionText = String.Format(ResMgr.GetString("InstanceDescriptionText"), uniqueId);
			if (0 == productId.CompareTo ("0x00000107"))
			{
				intfInstanceDescriptionText = intfInstanceDescriptionText.Replace("82357", "82357A");
			}
			else if (0 == productId.CompareTo ("0x00000718"))
			{
				intfInstanceDescriptionText = intfInstanceDescriptionText.Replace("82357", "82357B");
			}


			return intfInstanceDescriptionText;
		}


		public static string GetFriendlyNameDefault(IocInterface ioci)
		{
			return ResMgr.GetString("FriendlyNameDefault");
		}


		/// <summary>
		/// Always passes 1 as valid_entry to the native delete.
		/// </summary>
		public static int DeleteInterfaceEntry(string intfSectionName)
		{
			return DeleteInterfaceEntryRaw(intfSectionName, 1);
		}


		/// <summary>
		/// Returns true only if no error message was gathered; errorMessageArray is never null,
		/// starting empty and being replaced on every exit path.
		/// </summary>
		public static bool ValidateIntfSection(string intfSectionName, out string[] errorMessageArray)
		{
			bool valid = true;
			ArrayList errorMsgList = new ArrayList();
			errorMessageArray = new string[0];

			using (IoRegistry intfKey = new IoRegistry())
			{
				using (IoRegistry intfSectionKey = intfKey.OpenSubkey(intfSectionName))
				{
					// A missing section returns before any other check and without a config status
					// entry being recorded.
					if (intfSectionKey == null)
					{
						errorMsgList.Add(String.Format(ResMgr.GetString("IntfSectionOpenFailed"), intfSectionName));
						errorMessageArray = (string[])errorMsgList.ToArray(typeof(string));
						return false;
					}

					// Shared validators append to errorMsgList instead of returning a result, so
					// their messages count toward validity like the local ones.
					IocUtility.ValidateSiclInfo(intfSectionKey, errorMsgList);
					IocUtility.ValidateVisaInfo(intfSectionKey, s_visaIntfType, true, errorMsgList);
					IocUtility.ValidateEnableExport(intfSectionKey, s_enableExportDefault, errorMsgList);
					// Called for its effect on the section key; it adds nothing to errorMsgList.
					IocInterfaceGpib.CheckCreateAgilent488Values(intfSectionKey);

					string valueName;
					// An empty or absent PNPsn is reported as missing; the same pnpSn is later
					// used in the interface-not-found message.
					valueName = "PNPsn";
					string pnpSn = intfSectionKey.GetValue(valueName, String.Empty);
					if (pnpSn == String.Empty)
					{
						errorMsgList.Add(String.Format("'{0}' registry value is missing", valueName));
					}
					// -1 is the default when absent, so it is read as missing; e.g. 31 gives the
					// out-of-range message, while 0 and 30 pass.
					valueName = "BusAddr";
					int busAddr = intfSectionKey.GetValue(valueName, -1);
					if (busAddr == -1)
					{
						errorMsgList.Add(String.Format("'{0}' registry value is missing", valueName));
					}
					else if (busAddr < 0 || busAddr > 30)
					{
						errorMsgList.Add(String.Format("'{0}' (value={1}) is out of range - it must be between 0 and 30", valueName, busAddr));
					}

					// Only presence is checked for these values, not their range.
					IocUtility.KeyValueExists(intfSectionKey, "SysCtl", String.Empty, errorMsgList);
					IocUtility.KeyValueExists(intfSectionKey, "Slot", String.Empty, errorMsgList);
					IocUtility.KeyValueExists(intfSectionKey, "IoBufferSizeKb", String.Empty, errorMsgList);
					IocUtility.KeyValueExists(intfSectionKey, "PNPmodel", String.Empty, errorMsgList);
					IocUtility.KeyValueExists(intfSectionKey, "PNPvid", String.Empty, errorMsgList); 
					IocUtility.KeyValueExists(intfSectionKey, "TimeoutFloorMsec", String.Empty, errorMsgList);
					IocUtility.KeyValueExists(intfSectionKey, "TimeoutUsbFlushMsec", String.Empty, errorMsgList);
					IocUtility.KeyValueExists(intfSectionKey, "TimeoutWrCompleteFlushMsec", String.Empty, errorMsgList);

					// Native status runs after the registry checks so that its generic message can
					// be skipped when specific errors already exist.
					int errStatus = ValidateInterfaceStatus(intfSectionName);
					switch (errStatus)
					{
						// Card missing always adds a message naming the serial number, even if
						// registry errors were already found.
						case VALIDATE_CARD_MISSING:
							errorMsgList.Add(String.Format(ResMgr.GetString("InterfaceNotFound"), pnpSn));
							break;
						case VALIDATE_SWITCHES_INVALID:
						case VALIDATE_IRQ_MISSING:
						case VALIDATE_IRQ_INVALID:
						case VALIDATE_IRQ_DUPLICATE:
						case VALIDATE_ERROR:
							// These codes add the unspecified error with the numeric code only
							// when nothing else was reported, e.g. status -2 on an otherwise clean
							// section adds one message.
							if (errorMsgList.Count == 0)
							{
								errorMsgList.Add(String.Format(ResMgr.GetString("InterfaceUnspecifiedError"), errStatus.ToString())); 
							}
							break;

						// OK and any code not listed add nothing, so validity then rests on the
						// registry checks alone.
						case VALIDATE_OK: 
						default:
							break;
					}
				}
			}

			errorMessageArray = (string[])errorMsgList.ToArray(typeof(string));
			valid = (errorMessageArray.Length == 0);
			// Records the outcome for this section under the driver name on every path that
			// reaches the end.
			IocUtility.AddConfigStatusEntry(intfSectionName, DriverName, valid);

			return valid;
		}

		/// <summary>
		/// Returns the native status unchanged; info is always set, even on failure, and Valid is
		/// true only when status is positive.
		/// </summary>
		public static int ReadInterfaceEntry(string intfSectionName, out IocInterface info)
		{
			IntfEntryStruct entry = new IntfEntryStruct();
			int status = ReadInterfaceEntryRaw(intfSectionName, ref entry);

			// Converted first and then overlaid by the model's own registry read, so registry
			// values take precedence for whatever that read sets.
			info = ConvertToIocInterfaceGpibUsb(entry);
			info.ReadValuesFromRegistry();
			info.Valid = (status > 0);

			return status;
		}

		/// <summary>
		/// The exact type check skips subclasses of IocInterfaceGpibUsb and other interface types,
		/// returning 0 without touching the native entry or the registry.
		/// </summary>
		public static int UpdateInterfaceEntry(string intfSectionName, ref IocInterface info)
		{
			int status = 0;

			if (info.GetType() == typeof(IocInterfaceGpibUsb))
			{
				IntfEntryStruct siclInfo = ConvertToIntfEntryStruct((IocInterfaceGpibUsb)info);
				status = UpdateInterfaceEntryRaw(intfSectionName, ref siclInfo);
				// Written to the registry whatever status the native update returned.
				info.WriteValuesToRegistry();
			}

			return status;
		}

		/// <summary>
		/// Same exact-type rule as UpdateInterfaceEntry: any other runtime type returns 0 and
		/// nothing is written.
		/// </summary>
		public static int AddInterfaceEntry(IocInterface info)
		{
			int status = 0;

			if (info.GetType() == typeof(IocInterfaceGpibUsb))
			{
				IntfEntryStruct siclInfo = ConvertToIntfEntryStruct((IocInterfaceGpibUsb)info);

				IntPtr cfgStatusPtr;  //  Only for Linux - not sure how to marshal this
				status = AddInterfaceEntryRaw(ref siclInfo, out cfgStatusPtr);
				// Runs regardless of the native status.
				info.WriteValuesToRegistry();
			}

			return status;
		}


		/// <summary>
		/// info is never null: empty when the native count is zero or negative, otherwise one
		/// converted model per index in native order.
		/// </summary>
		public static void GetUnconfiguredInterfaces(out IocInterface[] info)
		{
			info = new IocInterfaceGpibUsb[0];

			int intfCount = GetUnconfiguredInterfaceCount();
			// The array's runtime type is IocInterfaceGpibUsb[], stored through the IocInterface[]
			// parameter by array covariance.
			if (intfCount > 0)
			{
				info = new IocInterfaceGpibUsb[intfCount];
				for (int i = 0; i < intfCount; i++)
				{
					IntfEntryStruct siclInfo = new IntfEntryStruct();
					GetUnconfiguredInterfaceRaw(i, ref siclInfo);
					info[i] = ConvertToIocInterfaceGpibUsb(siclInfo);
				}
			}
		}


		#endregion Methods for IocAgentTemplate (IocPluginTemplate.aug)

	}
}
