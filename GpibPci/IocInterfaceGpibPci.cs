/*
 * Holds the per-card data for this GPIB card type: base address, IRQ, PnP identity fields and a
 * display serial string, on top of the inherited GPIB interface state. The constructor replaces
 * some inherited defaults, including device capacity, discovery, VISA type and bus address 21.
 * Comparison, merge and copy each call the base-class version first and then handle these fields.
 * The properties view and dialog factories create card-specific UI objects and hide them before
 * returning.
 */
using System;

namespace Agilent.TMFramework.Connectivity 
{
	public class IocInterfaceGpibPci : IocInterfaceGpib
	{
        /// <summary>
        /// The constructor writes this value to the inherited DeviceCapacity.
        /// </summary>
        private const int s_DeviceCapacityGpib = 930;
        /// <summary>
        /// Except for the bus address, these initial values act as "unset" markers in MergeElement:
        /// a field still equal to its constant is filled from the other element.
        /// </summary>
        private const string s_BaseAddress_InitialValue = "";
        private const int s_Irq_InitialValue = 0;
        private const int s_BusAddress_InitialValue = 21;
        private const int s_PnpVendorId_InitialValue = 0;
        private const int s_PnpModelCode_InitialValue = 0;
        private const int s_PnpSecId_InitialValue = 0;
        private const int s_PnpSerialNumber_InitialValue = 0;
        private const int s_PnpSerialNumberPrefix_InitialValue = 0;

        private string m_BaseAddress = "";
        private int m_Irq;
        // the unique board ID
        private int m_PnpVendorId;
        private int m_PnpModelCode;
        private int m_PnpSecId;
        private int m_PnpSerialNumber;
        private int m_PnpSerialNumberPrefix;
       
        // Hex version of UniqueId, for displaying to users
        private string m_SerialNumberString = string.Empty;

        /// <summary>
        /// For use in creating a discovered interface
        /// </summary>
        public IocInterfaceGpibPci() : base()
        {
            // These are set also in IocDevice and IocInterface but we need to overwrite some values for this class
            base.DeviceCapacity = IocInterfaceGpibPci.s_DeviceCapacityGpib;
            base.DeviceDiscoveryEnabled = true;
            base.VisaInterfaceType = VisaInterfaceType.Gpib;
            base.BusAddress = IocInterfaceGpibPci.s_BusAddress_InitialValue;

        }

        public string BaseAddress
        {
            get { return m_BaseAddress; }
            set { m_BaseAddress = value; }
        }
        public int Irq
        {
            get { return m_Irq; }
            set { m_Irq = value; }
        }

        public int PnpVendorId
        {
            get { return m_PnpVendorId; }
            set { m_PnpVendorId = value; }
        }
        public int PnpModelCode
        {
            get { return m_PnpModelCode; }
            set { m_PnpModelCode = value; }
        }
        public int PnpSecId
        {
            get { return m_PnpSecId; }
            set { m_PnpSecId = value; }
        }
        public int PnpSerialNumber
        {
            get { return m_PnpSerialNumber; }
            set { m_PnpSerialNumber = value; }
        }
        public int PnpSerialNumberPrefix
        {
            get { return m_PnpSerialNumberPrefix; }
            set { m_PnpSerialNumberPrefix = value; }
        }
        public string SerialNumberString
        {
            get { return m_SerialNumberString; }
            set { m_SerialNumberString = value; }
        }

        public override string AugmentedFailedReason
        {
            get
            {
                // Override base behavior in order to display somewhat specific help
                string availableStatus = TestStatus.DeviceNotAvailable.ToString();
                // If the base failure reason contains the DeviceNotAvailable status name, a
                // resource help message is added on a new line; otherwise the base reason is
                // returned unchanged.
                string result = base.FailedReason;

                if (base.FailedReason.Contains(availableStatus))
                {
                    string extra = ResMgr.GetString("InterfaceUnavailableMessage");

                    result = string.Format("{0}\n{1}", base.FailedReason, extra);
                }
                return result;
            }
        }


        /// <summary>
        /// Overload the standard IocElement equality definition to add this derived class's 
        /// data as an additional requirement,
        /// </summary>
        /// <param name="element">IocElement type to check for equality</param>
        /// <returns>Returns true if equal</returns>
        public override bool IsIdentical(IocElement element)
        {
            // Returns false for any element that is not an IocInterfaceGpibPci, even when the base
            // comparison matches, because derivedClassDataIsEqual stays false. String fields are
            // compared by value.
            bool elementDataIsEqual = base.IsIdentical(element);
            bool derivedClassDataIsEqual = false;

            // Compare derived-class-specific data
            if (element is IocInterfaceGpibPci)
            {
                IocInterfaceGpibPci compElement = (IocInterfaceGpibPci)element;
                derivedClassDataIsEqual = ((this.m_BaseAddress == compElement.m_BaseAddress) &&
                                          (this.m_Irq == compElement.m_Irq) &&
                                          (this.m_PnpVendorId == compElement.m_PnpVendorId) &&
                                          (this.m_PnpModelCode == compElement.m_PnpModelCode) &&
                                          (this.m_PnpSecId == compElement.m_PnpSecId) &&
                                          (this.m_PnpSerialNumber == compElement.m_PnpSerialNumber) &&
                                          (this.m_PnpSerialNumberPrefix == compElement.m_PnpSerialNumberPrefix) &&
                                          (this.m_SerialNumberString == compElement.m_SerialNumberString));
            }

            return elementDataIsEqual && derivedClassDataIsEqual;
        }

        public override bool IsEquivalent(IocElement element)
        {
            // Nothing new for this derived class to contribute
            return base.IsEquivalent(element);
        }


        public override IocElement MakeCopy()
        {
            // Goes through CopyData, so the copy gets both the base fields and the card-specific
            // fields.
            IocInterfaceGpibPci copy = new IocInterfaceGpibPci();
            this.CopyData(copy);
            return copy;
        }

        public override void MergeElement(IocElement element)
        {
            // Call base class
            base.MergeElement(element);


            // this class
            if (element is IocInterfaceGpibPci)
            {
                // Fills only fields still at their initial value from the other element, and
                // existing values win. Example: m_Irq 0 and elem.m_Irq 11 gives 11, while m_Irq 5
                // stays 5.
                IocInterfaceGpibPci elem = (IocInterfaceGpibPci)element;

                if (m_BaseAddress == IocInterfaceGpibPci.s_BaseAddress_InitialValue)
                    m_BaseAddress = elem.m_BaseAddress;
                if (m_Irq == IocInterfaceGpibPci.s_Irq_InitialValue)
                    m_Irq = elem.m_Irq;
                if (m_PnpVendorId == IocInterfaceGpibPci.s_PnpVendorId_InitialValue)
                    m_PnpVendorId = elem.m_PnpVendorId;
                if (m_PnpModelCode == IocInterfaceGpibPci.s_PnpModelCode_InitialValue)
                    m_PnpModelCode = elem.m_PnpModelCode;
                if (m_PnpSecId == IocInterfaceGpibPci.s_PnpSecId_InitialValue)
                    m_PnpSecId = elem.m_PnpSecId;
                if (m_PnpSerialNumber == IocInterfaceGpibPci.s_PnpSerialNumber_InitialValue)
                    m_PnpSerialNumber = elem.m_PnpSerialNumber;
                if (m_PnpSerialNumberPrefix == IocInterfaceGpibPci.s_PnpSerialNumberPrefix_InitialValue)
                    m_PnpSerialNumberPrefix = elem.m_PnpSerialNumberPrefix;

                // Tested by length rather than against a constant, since the field starts as
                // string.Empty.
                if (m_SerialNumberString.Length == 0)
                    m_SerialNumberString = elem.m_SerialNumberString;
            }
        }


        public override IocElementPropertiesView CreateDefaultPropertiesView(IocModel model, ApplicationServices services)
        {

            // The view is hidden before it is returned, so showing it is left to the caller.
            IocInterfaceGpibPciPropertiesView dlg = new IocInterfaceGpibPciPropertiesView(this, model, services);
            dlg.Hide();

            return dlg;
        }

        public override IocElementPropertiesDialog CreateDefaultPropertiesDialog(IocModel model, ApplicationServices services)
        {
            IocElementPropertiesDialog dlg = new IocInterfaceGpibPciPropertiesDialog(this, model, services);
            dlg.Hide();
            // Called after Hide and before returning, so this runs before the caller displays the
            // dialog.
            dlg.UpdatePropertiesDialog();

            return dlg;
        }



        public override string DumpString()
        {
            string str = base.DumpString();


            // SerialNumberString is not in the dump, although IsIdentical compares it.
            str += "\nIocInterfaceGpibPci" +
                   "\n   BaseAddress = " + BaseAddress +
                   "\n   Irq = " + Irq +
                   "\n   PnpVendorId = " + PnpVendorId +
                   "\n   PnpModelCode = " + PnpModelCode +
                   "\n   PnpSecId = " + PnpSecId +
                   "\n   PnpSerialNumber = " + PnpSerialNumber + 
                   "\n   PnpSerialNumberPrefix = " + PnpSerialNumberPrefix;

            return str;
        }

        protected void CopyData(IocInterfaceGpibPci element)
        {
            // Base data is copied first, then each card field is assigned directly into the
            // target's private fields.
            base.CopyData(element);

            element.m_BaseAddress = m_BaseAddress;
            element.m_Irq = m_Irq;
            element.m_PnpVendorId = m_PnpVendorId;
            element.m_PnpModelCode = m_PnpModelCode;
            element.m_PnpSecId = m_PnpSecId;
            element.m_PnpSerialNumber = m_PnpSerialNumber;
            element.m_PnpSerialNumberPrefix = m_PnpSerialNumberPrefix;

            element.m_SerialNumberString = m_SerialNumberString;

        }
    }
}
