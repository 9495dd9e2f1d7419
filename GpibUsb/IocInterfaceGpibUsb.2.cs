using System.Windows.Forms;

using Agilent.TMFramework.Connectivity.ApplicationUtilities;

namespace Agilent.TMFramework.Connectivity
{
    /// <summary>
    /// USB-GPIB adapter settings on top of the generic GPIB interface: PNP identity, slot, timeouts
    /// and buffer size.
    /// </summary>
    public class IocInterfaceGpibUsb : IocInterfaceGpib
    {
	    const int s_DeviceCapacityGpib			 = 930; // Default maximum devices to display.
		/// <summary>
		/// A new adapter starts at bus address 21 unless changed.
		/// </summary>
		const int s_BusAddress_InitialValue		 =  21;
		const string s_PnpSn_InitialValue		 = "";
		const int s_Slot_InitialValue			 =   0;
		const string s_PnpVid_InitialValue		 = "";
        const string s_PnpModel_InitialValue     = "";
		const int s_TimeoutFloorMsec_InitialValue = 0;
		const int s_TimeoutUsbFlushMsec_InitialValue = 0;
		const int s_TimeoutWrCompleteFlushMsec_InitialValue = 0;
		const int s_IoBufferSizeKb_InitialValue = 0;

	    public IocInterfaceGpibUsb ()
        {
            // Set default values.
            DeviceCapacity = s_DeviceCapacityGpib;
            // The constructor sets defaults; MergeElement treats empty strings and zeros as unset
            // values.
            DeviceDiscoveryEnabled = true;
            VisaInterfaceType = VisaInterfaceType.Gpib_Usb;
			BusAddress = s_BusAddress_InitialValue;
		}

		#region USB-GPIB Specific Data
        // PNP Serial Number.
		string m_PnpSn = s_PnpSn_InitialValue;
		public string PnpSn
        {
            get { return(m_PnpSn); }
            set { m_PnpSn = value; }
        }

        // Slot.
		int m_Slot = s_Slot_InitialValue;
		public int Slot
        {
            get { return(m_Slot); }
            set { m_Slot = value; }
        }

        // PNP Vendor ID.
		string m_PnpVid = s_PnpVid_InitialValue;
		public string PnpVid
        {
            get { return(m_PnpVid); }
            set { m_PnpVid = value; }
        }

        // PNP Model.
		string m_PnpModel = s_PnpModel_InitialValue;
		public string PnpModel
        {
            get { return(m_PnpModel); }
            set { m_PnpModel = value; }
        }

		int m_TimeoutFloorMsec =  s_TimeoutFloorMsec_InitialValue;
		public int TimeoutFloorMsec
        {
            get { return(m_TimeoutFloorMsec); }
            set { m_TimeoutFloorMsec = value; }
        }
		int m_TimeoutUsbFlushMsec =  s_TimeoutUsbFlushMsec_InitialValue;
		public int TimeoutUsbFlushMsec
        {
            get { return(m_TimeoutUsbFlushMsec); }
            set { m_TimeoutUsbFlushMsec = value; }
        }
		int m_TimeoutWrCompleteFlushMsec =  s_TimeoutWrCompleteFlushMsec_InitialValue;
		public int TimeoutWrCompleteFlushMsec
        {
            get { return(m_TimeoutWrCompleteFlushMsec); }
            set { m_TimeoutWrCompleteFlushMsec = value; }
        }
		int m_IoBufferSizeKb =  s_IoBufferSizeKb_InitialValue;
		public int IoBufferSizeKb
        {
            get { return(m_IoBufferSizeKb); }
            set { m_IoBufferSizeKb = value; }
        }

        #endregion USB-GPIB Specific Data

		#region Element Support Functions

		// Compare two IocElement objects to determine if values are identical.
		public override bool IsIdentical (IocElement element)
		{
			// The base comparison runs first; both must match. A different element type always
			// compares unequal.
			bool baseEquivalent = base.IsIdentical (element);
			bool derivedEquivalent = false;

			// If element to compare is same type as this IocElement,...
			if (element is IocInterfaceGpibUsb)
			{
				IocInterfaceGpibUsb compareElement = (IocInterfaceGpibUsb) element;

				// Compare values which must be identical.
				derivedEquivalent = 
					(m_PnpSn == compareElement.m_PnpSn) &&
					(m_Slot == compareElement.m_Slot) &&
					(m_PnpVid == compareElement.m_PnpVid) &&
					(m_PnpModel == compareElement.m_PnpModel) &&
					(m_TimeoutFloorMsec == compareElement.m_TimeoutFloorMsec) &&
					(m_TimeoutUsbFlushMsec == compareElement.m_TimeoutUsbFlushMsec) &&
					(m_TimeoutWrCompleteFlushMsec == compareElement.m_TimeoutWrCompleteFlushMsec) &&
					(m_IoBufferSizeKb == compareElement.m_IoBufferSizeKb);
			}

			if (baseEquivalent)
				return (derivedEquivalent);
			else
				return (false);
		}


		// Compare two IocElement objects to determine if values probably don't require updating the registry.
		public override bool IsEquivalent (IocElement element)
		{
			bool baseEquivalent = base.IsEquivalent (element);
			return (baseEquivalent);
		}


		// Make a copy of this IocInterface object.
		public override IocElement MakeCopy ()
		{
			// Create the copy and fill in the data.
			IocInterfaceGpibUsb copy = new IocInterfaceGpibUsb ();
			CopyData (copy);
			return (copy);
		}

		/// <summary>
		/// The incoming serial number wins whenever it is non-empty. Every other field is filled
		/// only while this object still holds its default empty string or 0.
		/// </summary>
		public override void MergeElement (IocElement element)
		{
			base.MergeElement (element);

			// If element to merge is same type as base class, ...
			if (element is IocInterfaceGpibUsb)
			{
				// Cast to USB-GPIB interface.
				IocInterfaceGpibUsb per = (IocInterfaceGpibUsb) element;

				// Merge values
				if (per.m_PnpSn != "")
					m_PnpSn = per.m_PnpSn;
				// A real slot 0 is indistinguishable from unset and is replaced by the other
				// element's slot.
				if (Slot == 0)
 					Slot = per.Slot;
				if (m_PnpVid == "")
					m_PnpVid = per.m_PnpVid;
				if (m_PnpModel == "")
					m_PnpModel = per.m_PnpModel;
				if (m_TimeoutFloorMsec == 0)
					m_TimeoutFloorMsec = per.m_TimeoutFloorMsec;
				if (m_TimeoutUsbFlushMsec == 0)
					m_TimeoutUsbFlushMsec = per.m_TimeoutUsbFlushMsec;
				if (m_TimeoutWrCompleteFlushMsec == 0)
					m_TimeoutWrCompleteFlushMsec = per.m_TimeoutWrCompleteFlushMsec;
				if (m_IoBufferSizeKb == 0)
					m_IoBufferSizeKb = per.m_IoBufferSizeKb;
			}
		}
		#endregion Element Support Functions
		#region Functions to display properties

        // Creates an instance of the default properties view for this Ioc element type.
        public override IocElementPropertiesView CreateDefaultPropertiesView(IocModel model, ApplicationServices services)
        {
            IocInterfacePropertiesView view = new IocInterfaceGpibUsbPropertiesView(this, model, services);

            // View starts hidden so it can be explicitly shown later.
            view.Hide();
            return (view);
        }

        // Creates an instance of the properties dialog for this Ioc element type.
        public override IocElementPropertiesDialog CreateDefaultPropertiesDialog(IocModel model, ApplicationServices services)
        {
            IocInterfacePropertiesDialog propDlgPanel = new IocInterfaceGpibUsbPropertiesDialog(this, model, services);

            // Panel starts hidden so it can be explicitly shown later.
            propDlgPanel.Hide();

            // Update property dialog box.
            propDlgPanel.UpdatePropertiesDialog();
            return (propDlgPanel);
        }
		#endregion Functions to display properties

		#region Debugging support
        // Creates a debugging ASCII string representation of this interface declaration.
        public override string DumpString()
        {
            string str = base.DumpString();
            str += "\nIocInterfaceGpibUsb" +
					"\n   PnpSn = "+ PnpSn +
					"\n   Slot = "+ Slot +
					"\n   PnpVid = "+ PnpVid +
					"\n   PnpModel = "+ PnpModel +
					"\n   TimeoutFloorMsec = "+ TimeoutFloorMsec +
					"\n   TimeoutUsbFlushMsec = "+ TimeoutUsbFlushMsec +
					"\n   TimeoutWrCompleteFlushMsec = "+ TimeoutWrCompleteFlushMsec +
					"\n   IoBufferSizeKb = "+ IoBufferSizeKb;
            return(str);
        }
		#endregion Debugging support

		// Copy all member data.
		protected void CopyData (IocInterfaceGpibUsb element)
		{
			base.CopyData (element);

			element.m_PnpSn = m_PnpSn;
			element.m_Slot = m_Slot;
			element.m_PnpVid = m_PnpVid;
			element.m_PnpModel = m_PnpModel;
			element.m_TimeoutFloorMsec = m_TimeoutFloorMsec;
			element.m_TimeoutUsbFlushMsec = m_TimeoutUsbFlushMsec;
			element.m_TimeoutWrCompleteFlushMsec = m_TimeoutWrCompleteFlushMsec;
			element.m_IoBufferSizeKb = m_IoBufferSizeKb;
		}
    } // End of class.
} // End of namespace.
