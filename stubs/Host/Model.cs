// Stand-in for the host program's model classes; the host is not part of this project.
// Only the members that the plug-ins call, doing plain work on their own fields.
using System;

namespace Agilent.TMFramework.Connectivity
{
    public enum VisaInterfaceType
    {
        Gpib,
        GpibPci
    }

    public enum TestStatus
    {
        DeviceNotAvailable
    }

    public sealed class VisaInfo
    {
        /// <summary>
        /// Both GPIB kinds are opened by VISA as "GPIB".
        /// </summary>
        public static string GetVisaInterfaceTypeString(VisaInterfaceType type)
        {
            return "GPIB";
        }

        public static VisaInterfaceType GetVisaInterfaceType(string typeString)
        {
            return VisaInterfaceType.Gpib;
        }
    }

    /// <summary>
    /// The host's view of the whole configuration; the plug-ins only hand it on.
    /// </summary>
    public class IocModel
    {
    }

    public class IocInterfaceInstanceSelection
    {
        private int m_interfaceIndex;
        private string m_selectionEntry;
        private string m_descriptionText;

        public int InterfaceIndex
        {
            get { return m_interfaceIndex; }
            set { m_interfaceIndex = value; }
        }
        public string SelectionEntry
        {
            get { return m_selectionEntry; }
            set { m_selectionEntry = value; }
        }
        public string DescriptionText
        {
            get { return m_descriptionText; }
            set { m_descriptionText = value; }
        }
    }

    public abstract class IocElement
    {
        private bool m_debugElement;
        private bool m_valid;
        private bool m_agentFound;
        private string m_failedReason = string.Empty;

        public bool DebugElement
        {
            get { return m_debugElement; }
            set { m_debugElement = value; }
        }
        public bool Valid
        {
            get { return m_valid; }
            set { m_valid = value; }
        }
        public bool AgentFound
        {
            get { return m_agentFound; }
            set { m_agentFound = value; }
        }
        public string FailedReason
        {
            get { return m_failedReason; }
            set { m_failedReason = value; }
        }
        public virtual string AugmentedFailedReason
        {
            get { return m_failedReason; }
        }

        public virtual bool IsIdentical(IocElement element)
        {
            return element != null && element.GetType() == GetType() &&
                   m_debugElement == element.m_debugElement && m_valid == element.m_valid &&
                   m_agentFound == element.m_agentFound && m_failedReason == element.m_failedReason;
        }

        public virtual bool IsEquivalent(IocElement element)
        {
            return element != null && element.GetType() == GetType();
        }

        public abstract IocElement MakeCopy();

        public virtual void MergeElement(IocElement element)
        {
            if (m_failedReason.Length == 0)
                m_failedReason = element.m_failedReason;
        }

        public virtual string DumpString()
        {
            return "IocElement" +
                   "\n   DebugElement = " + m_debugElement +
                   "\n   Valid = " + m_valid +
                   "\n   AgentFound = " + m_agentFound +
                   "\n   FailedReason = " + m_failedReason;
        }

        public virtual IocElementPropertiesView CreateDefaultPropertiesView(IocModel model, ApplicationServices services)
        {
            return null;
        }

        public virtual IocElementPropertiesDialog CreateDefaultPropertiesDialog(IocModel model, ApplicationServices services)
        {
            return null;
        }

        protected void CopyData(IocElement element)
        {
            element.m_debugElement = m_debugElement;
            element.m_valid = m_valid;
            element.m_agentFound = m_agentFound;
            element.m_failedReason = m_failedReason;
        }
    }

    public abstract class IocInterface : IocElement
    {
        private string m_siclInterfaceId = string.Empty;
        private string m_visaInterfaceId = string.Empty;
        private VisaInterfaceType m_visaInterfaceType;
        private string m_logicalUnit = string.Empty;
        private string m_driverName = string.Empty;
        private bool m_rebootRequired;
        private int m_deviceCapacity;
        private bool m_deviceDiscoveryEnabled;

        public string SiclInterfaceId
        {
            get { return m_siclInterfaceId; }
            set { m_siclInterfaceId = value; }
        }
        public string VisaInterfaceId
        {
            get { return m_visaInterfaceId; }
            set { m_visaInterfaceId = value; }
        }
        public VisaInterfaceType VisaInterfaceType
        {
            get { return m_visaInterfaceType; }
            set { m_visaInterfaceType = value; }
        }
        public string LogicalUnit
        {
            get { return m_logicalUnit; }
            set { m_logicalUnit = value; }
        }
        public string DriverName
        {
            get { return m_driverName; }
            set { m_driverName = value; }
        }
        public bool RebootRequired
        {
            get { return m_rebootRequired; }
            set { m_rebootRequired = value; }
        }
        public int DeviceCapacity
        {
            get { return m_deviceCapacity; }
            set { m_deviceCapacity = value; }
        }
        public bool DeviceDiscoveryEnabled
        {
            get { return m_deviceDiscoveryEnabled; }
            set { m_deviceDiscoveryEnabled = value; }
        }

        /// <summary>
        /// The name users see: the VISA name.
        /// </summary>
        public string DisplayName
        {
            get { return m_visaInterfaceId; }
        }

        /// <summary>
        /// Names this interface among all others: its driver and SICL name.
        /// </summary>
        public string HashKey
        {
            get { return m_driverName + ":" + m_siclInterfaceId; }
        }

        /// <summary>
        /// Reads the values that the native entry lacks from the section named by the SICL name.
        /// </summary>
        public void ReadValuesFromRegistry()
        {
            using (IoRegistry baseKey = new IoRegistry())
            using (IoRegistry key = baseKey.OpenSubkey(m_siclInterfaceId))
            {
                if (key != null)
                    m_deviceDiscoveryEnabled = key.GetValue("DeviceDiscoveryEnabled", m_deviceDiscoveryEnabled ? 1 : 0) != 0;
            }
        }

        public void WriteValuesToRegistry()
        {
            using (IoRegistry baseKey = new IoRegistry())
            using (IoRegistry key = baseKey.OpenSubkey(m_siclInterfaceId))
            {
                if (key != null)
                    key.SetValue("DeviceDiscoveryEnabled", m_deviceDiscoveryEnabled ? 1 : 0);
            }
        }

        public override bool IsIdentical(IocElement element)
        {
            IocInterface other = element as IocInterface;
            return base.IsIdentical(element) &&
                   m_siclInterfaceId == other.m_siclInterfaceId && m_visaInterfaceId == other.m_visaInterfaceId &&
                   m_visaInterfaceType == other.m_visaInterfaceType && m_logicalUnit == other.m_logicalUnit &&
                   m_driverName == other.m_driverName && m_rebootRequired == other.m_rebootRequired &&
                   m_deviceCapacity == other.m_deviceCapacity && m_deviceDiscoveryEnabled == other.m_deviceDiscoveryEnabled;
        }

        /// <summary>
        /// Two interfaces are the same one when their type and SICL name match.
        /// </summary>
        public override bool IsEquivalent(IocElement element)
        {
            return base.IsEquivalent(element) && m_siclInterfaceId == ((IocInterface)element).m_siclInterfaceId;
        }

        public override void MergeElement(IocElement element)
        {
            base.MergeElement(element);
            IocInterface other = element as IocInterface;
            if (other == null)
                return;
            if (m_siclInterfaceId.Length == 0)
                m_siclInterfaceId = other.m_siclInterfaceId;
            if (m_visaInterfaceId.Length == 0)
                m_visaInterfaceId = other.m_visaInterfaceId;
            if (m_logicalUnit.Length == 0)
                m_logicalUnit = other.m_logicalUnit;
            if (m_driverName.Length == 0)
                m_driverName = other.m_driverName;
        }

        public override string DumpString()
        {
            return base.DumpString() +
                   "\nIocInterface" +
                   "\n   SiclInterfaceId = " + m_siclInterfaceId +
                   "\n   VisaInterfaceId = " + m_visaInterfaceId +
                   "\n   VisaInterfaceType = " + m_visaInterfaceType +
                   "\n   LogicalUnit = " + m_logicalUnit +
                   "\n   DriverName = " + m_driverName +
                   "\n   RebootRequired = " + m_rebootRequired +
                   "\n   DeviceCapacity = " + m_deviceCapacity +
                   "\n   DeviceDiscoveryEnabled = " + m_deviceDiscoveryEnabled;
        }

        protected void CopyData(IocInterface element)
        {
            base.CopyData(element);
            element.m_siclInterfaceId = m_siclInterfaceId;
            element.m_visaInterfaceId = m_visaInterfaceId;
            element.m_visaInterfaceType = m_visaInterfaceType;
            element.m_logicalUnit = m_logicalUnit;
            element.m_driverName = m_driverName;
            element.m_rebootRequired = m_rebootRequired;
            element.m_deviceCapacity = m_deviceCapacity;
            element.m_deviceDiscoveryEnabled = m_deviceDiscoveryEnabled;
        }
    }

    public abstract class IocInterfaceGpib : IocInterface
    {
        private int m_busAddress;
        private bool m_systemController;
        private int m_agilent488BoardNumber;

        public int BusAddress
        {
            get { return m_busAddress; }
            set { m_busAddress = value; }
        }
        public bool SystemController
        {
            get { return m_systemController; }
            set { m_systemController = value; }
        }
        public int Agilent488BoardNumber
        {
            get { return m_agilent488BoardNumber; }
            set { m_agilent488BoardNumber = value; }
        }

        /// <summary>
        /// Gives a section that has no 488 board number the lowest one that no other section holds.
        /// </summary>
        public static void CheckCreateAgilent488Values(IoRegistry intfKey)
        {
            if (intfKey.ValueExists("Agilent488BoardNumber"))
                return;
            System.Collections.ArrayList used = new System.Collections.ArrayList();
            using (IoRegistry baseKey = new IoRegistry())
            {
                foreach (string name in baseKey.GetSubkeyNames())
                    using (IoRegistry key = baseKey.OpenSubkey(name))
                        used.Add(key.GetValue("Agilent488BoardNumber", -1));
            }
            int boardNumber = 0;
            while (used.Contains(boardNumber))
                boardNumber++;
            intfKey.SetValue("Agilent488BoardNumber", boardNumber);
        }

        public override bool IsIdentical(IocElement element)
        {
            IocInterfaceGpib other = element as IocInterfaceGpib;
            return base.IsIdentical(element) && m_busAddress == other.m_busAddress &&
                   m_systemController == other.m_systemController &&
                   m_agilent488BoardNumber == other.m_agilent488BoardNumber;
        }

        public override string DumpString()
        {
            return base.DumpString() +
                   "\nIocInterfaceGpib" +
                   "\n   BusAddress = " + m_busAddress +
                   "\n   SystemController = " + m_systemController +
                   "\n   Agilent488BoardNumber = " + m_agilent488BoardNumber;
        }

        protected void CopyData(IocInterfaceGpib element)
        {
            base.CopyData(element);
            element.m_busAddress = m_busAddress;
            element.m_systemController = m_systemController;
            element.m_agilent488BoardNumber = m_agilent488BoardNumber;
        }
    }
}

namespace Agilent.TMFramework.Connectivity.IoConfiguration
{
    /// <summary>
    /// Plug-and-play model codes of the PCI GPIB cards.
    /// </summary>
    public enum ModelCode
    {
        PciGpibEvalCard = 2817,
        PciGpibEvalCardPc4 = 4632
    }
}
