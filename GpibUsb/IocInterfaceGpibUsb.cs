/*
 * Managed model of one USB-GPIB interface, adding PnP identity, slot, timeout and buffer-size
 * fields to the GPIB interface base. Comparison, copying and merging each call the base version
 * first and then handle these eight fields, so each step up the hierarchy covers its own state.
 * Merge fills fields only where this object still has its initial value, apart from the serial
 * number and model, which take any non-empty incoming value. Views and dialogs are created hidden
 * for the caller to show.
 */
namespace Agilent.TMFramework.Connectivity
{
	/// <summary>
	/// Summary description for IocInterfaceGpibUsb.
	/// </summary>
	public class IocInterfaceGpibUsb : IocInterfaceGpib
	{

		//////////////////////////////////////////////////////
		// #pragma mark  Declarations for constants
		#region Declarations for constants

		const int s_DeviceCapacityGpib = 930; 
		/// <summary>
		/// Default bus address set by the constructor; ValidateIntfSection accepts 0 through 30 for
		/// the stored value.
		/// </summary>
		const int s_BusAddress_InitialValue = 21;

		const string s_PnpSn_InitialValue = "";
		const int s_Slot_InitialValue = 0;
		const string s_PnpVid_InitialValue = "";
		const string s_PnpModel_InitialValue = "";
		const int s_TimeoutFloorMsec_InitialValue = 0;
		const int s_TimeoutUsbFlushMsec_InitialValue = 0;
		const int s_TimeoutWrCompleteFlushMsec_InitialValue = 0;
		const int s_IoBufferSizeKb_InitialValue = 0;

		#endregion Declarations for constants

		#region Declarations of Instance variables
		/// <summary>
		/// The initial values double as "unset" markers in MergeElement, so changing one changes
		/// which fields a merge will overwrite.
		/// </summary>
		private string m_PnpSn = s_PnpSn_InitialValue; 
		int            m_Slot = s_Slot_InitialValue;
		private string m_PnpVid = s_PnpVid_InitialValue;
		private string m_PnpModel = s_PnpModel_InitialValue;
		int            m_TimeoutFloorMsec = s_TimeoutFloorMsec_InitialValue;
		int            m_TimeoutUsbFlushMsec = s_TimeoutUsbFlushMsec_InitialValue;
		int            m_TimeoutWrCompleteFlushMsec = s_TimeoutWrCompleteFlushMsec_InitialValue;
		int            m_IoBufferSizeKb = s_IoBufferSizeKb_InitialValue;
		#endregion

		//////////////////////////////////////////////////////
		// #pragma mark  Constructor/Destructores
		#region Constructor/Destructores

		public IocInterfaceGpibUsb()
		{
			// Base properties set here override whatever the base constructor chose, so every new
			// instance starts as a GPIB interface with these defaults.
			this.DeviceCapacity = s_DeviceCapacityGpib;
			this.DeviceDiscoveryEnabled = true;	// always for real instruments
			this.VisaInterfaceType = VisaInterfaceType.Gpib;
			this.BusAddress = s_BusAddress_InitialValue;
		}

		#endregion Constructor/Destructores


		//////////////////////////////////////////////////////
		// #pragma mark  Accessor functions
		#region Accessor functions
   
		public string PnpSn
		{
			get { return m_PnpSn; }
			set { m_PnpSn = value; }
		}

		public int Slot
		{
			get { return m_Slot; }
			set { m_Slot = value; }
		}

		public string PnpVid
		{
			get { return m_PnpVid; }
			set { m_PnpVid = value; }
		}

		public string PnpModel
		{
			get { return m_PnpModel; }
			set { m_PnpModel = value; }
		}

		public int TimeoutFloorMsec
		{
			get { return m_TimeoutFloorMsec; }
			set { m_TimeoutFloorMsec = value; }
		}

		public int TimeoutUsbFlushMsec
		{
			get { return m_TimeoutUsbFlushMsec; }
			set { m_TimeoutUsbFlushMsec = value; }
		}

		public int TimeoutWrCompleteFlushMsec
		{
			get { return m_TimeoutWrCompleteFlushMsec; }
			set { m_TimeoutWrCompleteFlushMsec = value; }
		}

		public int IoBufferSizeKb
		{
			get { return m_IoBufferSizeKb; }
			set { m_IoBufferSizeKb = value; }
		}

		#endregion


		//////////////////////////////////////////////////////
		// #pragma mark  Basic functions
		#region Basic functions

		public override bool IsIdentical(IocElement element)
		{
			// Both base and derived results are computed before combining, so the base comparison
			// always runs.
			bool baseIdentical = base.IsIdentical(element);
			bool derivedIdentical = false;

			// An element of any other type leaves derivedIdentical false, so the result is false
			// whatever the base says.
			if (element is IocInterfaceGpibUsb)
			{
				IocInterfaceGpibUsb gpibusbInterface = (IocInterfaceGpibUsb)element;

				derivedIdentical = (m_PnpSn == gpibusbInterface.m_PnpSn)
					&& (m_Slot == gpibusbInterface.m_Slot) 
					&& (m_PnpVid == gpibusbInterface.m_PnpVid )
					&& (m_PnpModel == gpibusbInterface.m_PnpModel)
					&& (m_TimeoutFloorMsec == gpibusbInterface.m_TimeoutFloorMsec)
					&& (m_TimeoutUsbFlushMsec == gpibusbInterface.m_TimeoutUsbFlushMsec)
					&& (m_TimeoutWrCompleteFlushMsec == gpibusbInterface.m_TimeoutWrCompleteFlushMsec)
					&& (m_IoBufferSizeKb == gpibusbInterface.m_IoBufferSizeKb)
					;
			}
			// True only when the base fields and all eight USB fields match; e.g. two objects
			// differing only in IoBufferSizeKb are not identical.
			return ((baseIdentical) ? derivedIdentical : false);
		}
   
		/// <summary>
		/// The USB fields play no part here, so objects differing only in them can still be
		/// equivalent.
		/// </summary>
		public override bool IsEquivalent(IocElement element)
		{
			return base.IsEquivalent(element);
		}

		/// <summary>
		/// The copy starts from constructor defaults, then CopyData overwrites base and derived
		/// state.
		/// </summary>
		public override IocElement MakeCopy()
		{
			IocInterfaceGpibUsb copy = new IocInterfaceGpibUsb();
			// copy is typed IocInterfaceGpibUsb, so this resolves to the derived CopyData overload
			// that also copies the USB fields.
			this.CopyData(copy);
			return copy;
		}
   
		public override void MergeElement(IocElement element)
		{
			// Base fields merge first; the derived fields are merged only when element is an
			// IocInterfaceGpibUsb.
			base.MergeElement(element);

			if (element is IocInterfaceGpibUsb)
			{
				IocInterfaceGpibUsb gpibusbInterface = (IocInterfaceGpibUsb)element;

				// Serial number and model take any non-empty incoming value, even over a value
				// already set here.
				if (gpibusbInterface.m_PnpSn != ""  &&  gpibusbInterface.m_PnpSn != IocInterfaceGpibUsb.s_PnpSn_InitialValue)
				{
					m_PnpSn = gpibusbInterface.m_PnpSn;
				}
				if (gpibusbInterface.m_PnpModel != ""  &&  gpibusbInterface.m_PnpModel != IocInterfaceGpibUsb.s_PnpModel_InitialValue)
				{
					m_PnpModel = gpibusbInterface.m_PnpModel;
				}
				// Remaining fields fill only while this still holds the initial value; e.g.
				// TimeoutFloorMsec 0 here and 500 incoming gives 500, but 200 here stays 200.
				if (m_Slot == IocInterfaceGpibUsb.s_Slot_InitialValue)
				{
					m_Slot = gpibusbInterface.m_Slot;
				}
				if (m_PnpVid == IocInterfaceGpibUsb.s_PnpVid_InitialValue)
				{
					m_PnpVid = gpibusbInterface.m_PnpVid;
				}
				if (m_TimeoutFloorMsec == IocInterfaceGpibUsb.s_TimeoutFloorMsec_InitialValue)
				{
					m_TimeoutFloorMsec = gpibusbInterface.m_TimeoutFloorMsec;
				}
				if (m_TimeoutUsbFlushMsec == IocInterfaceGpibUsb.s_TimeoutUsbFlushMsec_InitialValue)
				{
					m_TimeoutUsbFlushMsec = gpibusbInterface.m_TimeoutUsbFlushMsec;
				}
				if (m_TimeoutWrCompleteFlushMsec == IocInterfaceGpibUsb.s_TimeoutWrCompleteFlushMsec_InitialValue)
				{
					m_TimeoutWrCompleteFlushMsec = gpibusbInterface.m_TimeoutWrCompleteFlushMsec;
				}
				if (m_IoBufferSizeKb == IocInterfaceGpibUsb.s_IoBufferSizeKb_InitialValue)
				{
					m_IoBufferSizeKb = gpibusbInterface.m_IoBufferSizeKb;
				}
			}
		}
   
		// Used to override virtual method on IocElement
		public override IocElementPropertiesView CreateDefaultPropertiesView(IocModel model, ApplicationServices services)
		{
			// Returned hidden; showing it is up to the caller.
			IocInterfacePropertiesView view = new IocInterfaceGpibUsbPropertiesView(this, model, services);
			view.Hide();
			return view;
		}
	
		public override IocElementPropertiesDialog CreateDefaultPropertiesDialog(IocModel model, ApplicationServices services)
		{
			IocInterfacePropertiesDialog dialog = new IocInterfaceGpibUsbPropertiesDialog(this, model, services);
			dialog.Hide();
			// Populated after hiding so the dialog holds this interface's values before the caller
			// shows it.
			dialog.UpdatePropertiesDialog();
			return dialog;
		}
    
		/// <summary>
		/// Returns a multi-line debug string that represents the state of the object.
		/// </summary>
		/// <returns></returns>
		public override string DumpString()
		{
			// Base state comes first, then one indented line per USB field.
			string s = base.DumpString();
			s += "\nIocInterfaceGpibUsb\n   PnpSn = " + this.PnpSn
				+ "\n   Slot = " + this.Slot
				+ "\n   PnpVid = " + this.PnpVid
				+ "\n   PnpModel = " + this.PnpModel
				+ "\n   TimeoutFloorMsec = " + this.TimeoutFloorMsec
				+ "\n   TimeoutUsbFlushMsec = " + this.TimeoutUsbFlushMsec
				+ "\n   TimeoutWrCompleteFlushMsec = " + this.TimeoutWrCompleteFlushMsec
				+ "\n   IoBufferSizeKb = " + this.IoBufferSizeKb
				;

			return s;
		}
		#endregion Basic functions

		//////////////////////////////////////////////////////
		// #pragma mark  Internal functions
		#region Internal functions

		protected void CopyData(IocInterfaceGpibUsb element)
		{
			// Base data is copied first, then the eight USB fields; a new field added to the class
			// needs a line here to survive MakeCopy.
			base.CopyData(element);
			element.m_PnpSn = this.m_PnpSn;
			element.m_Slot = this.m_Slot;
			element.m_PnpVid = this.m_PnpVid;
			element.m_PnpModel = this.m_PnpModel;
			element.m_TimeoutFloorMsec = this.m_TimeoutFloorMsec;
			element.m_TimeoutUsbFlushMsec = this.m_TimeoutUsbFlushMsec;
			element.m_TimeoutWrCompleteFlushMsec = this.m_TimeoutWrCompleteFlushMsec;
			element.m_IoBufferSizeKb = this.m_IoBufferSizeKb;
		}
		#endregion Internal functions

																		   };
};
