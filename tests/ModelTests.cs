/*
 * Checks the PCI and USB GPIB interface elements directly. Pci and Usb build filled-in elements
 * that the tests copy, compare, merge and dump, and one test checks the help line that a PCI
 * failure reason gains.
 */
using Agilent.TMFramework.Connectivity;
using Xunit;

namespace Tests
{
    public class ModelTests
    {
        private static IocInterfaceGpibPci Pci()
        {
            IocInterfaceGpibPci pci = new IocInterfaceGpibPci();
            pci.SiclInterfaceId = "gpib0";
            pci.PnpModelCode = 4632;
            pci.PnpSerialNumber = 0x1A2B;
            pci.SerialNumberString = "US00001a2b";
            pci.Irq = 11;
            return pci;
        }

        private static IocInterfaceGpibUsb Usb()
        {
            IocInterfaceGpibUsb usb = new IocInterfaceGpibUsb();
            usb.SiclInterfaceId = "gpib1";
            usb.PnpSn = "MY4401";
            usb.PnpModel = "0x00000718";
            usb.Slot = 2;
            usb.IoBufferSizeKb = 64;
            return usb;
        }

        [Fact]
        public void PciCopyIsIdenticalAndAChangedFieldIsNot()
        {
            IocInterfaceGpibPci pci = Pci();
            IocInterfaceGpibPci copy = (IocInterfaceGpibPci)pci.MakeCopy();
            Assert.True(pci.IsIdentical(copy));
            Assert.True(pci.IsEquivalent(copy));
            // IsEquivalent still holds after the prefix changes while IsIdentical does not, so
            // equivalence ignores PnpSerialNumberPrefix; a USB element is not identical to a PCI
            // one.
            copy.PnpSerialNumberPrefix = 0x5553;
            Assert.False(pci.IsIdentical(copy));
            Assert.True(pci.IsEquivalent(copy));
            Assert.False(pci.IsIdentical(Usb()));
        }

        [Fact]
        public void PciMergeFillsOnlyUnsetFields()
        {
            IocInterfaceGpibPci pci = new IocInterfaceGpibPci();
            pci.Irq = 5;
            // Irq was set to 5 before the merge and stays 5, while the unset model code, serial
            // string and SICL name come from the filled-in element.
            pci.MergeElement(Pci());
            Assert.Equal(5, pci.Irq);
            Assert.Equal(4632, pci.PnpModelCode);
            Assert.Equal("US00001a2b", pci.SerialNumberString);
            Assert.Equal("gpib0", pci.SiclInterfaceId);
        }

        [Fact]
        public void PciDumpNamesItsFields()
        {
            string dump = Pci().DumpString();
            Assert.Contains("\nIocInterfaceGpibPci", dump);
            Assert.Contains("\n   PnpModelCode = 4632", dump);
            // The dump prints the serial number in decimal: 0x1A2B is 1*4096 + 10*256 + 2*16 + 11
            // = 6699. Each field line is indented three spaces under the line that names the
            // class.
            Assert.Contains("\n   PnpSerialNumber = 6699", dump);
            Assert.Contains("\n   SiclInterfaceId = gpib0", dump);
        }

        [Fact]
        public void PciFailedReasonGainsItsHelpLineOnlyForDeviceNotAvailable()
        {
            IocInterfaceGpibPci pci = Pci();
            pci.FailedReason = "Test failed: DeviceNotAvailable";
            // The help line is appended after a newline for the DeviceNotAvailable reason, while
            // the Timeout reason comes back unchanged.
            Assert.Equal("Test failed: DeviceNotAvailable\nCheck that the card is seated in its slot and that its driver is installed.", pci.AugmentedFailedReason);
            pci.FailedReason = "Test failed: Timeout";
            Assert.Equal("Test failed: Timeout", pci.AugmentedFailedReason);
        }

        [Fact]
        public void UsbCopyIsIdenticalAndAChangedFieldIsNot()
        {
            IocInterfaceGpibUsb usb = Usb();
            IocInterfaceGpibUsb copy = (IocInterfaceGpibUsb)usb.MakeCopy();
            Assert.True(usb.IsIdentical(copy));
            copy.TimeoutUsbFlushMsec = 100;
            Assert.False(usb.IsIdentical(copy));
            Assert.True(usb.IsEquivalent(copy));
            Assert.False(usb.IsIdentical(Pci()));
        }

        [Fact]
        public void UsbMergeTakesTheOthersIdentityAndFillsOnlyUnsetFields()
        {
            IocInterfaceGpibUsb usb = new IocInterfaceGpibUsb();
            usb.PnpSn = "OLD";
            usb.Slot = 7;
            // PnpSn is replaced even though it was already set, unlike Slot, which keeps 7.
            // Merging an empty element afterwards leaves PnpSn as MY4401, so an unset identity
            // does not overwrite a set one.
            usb.MergeElement(Usb());
            Assert.Equal("MY4401", usb.PnpSn);
            Assert.Equal("0x00000718", usb.PnpModel);
            Assert.Equal(7, usb.Slot);
            Assert.Equal(64, usb.IoBufferSizeKb);

            usb.MergeElement(new IocInterfaceGpibUsb());
            Assert.Equal("MY4401", usb.PnpSn);
        }

        [Fact]
        public void UsbDumpNamesItsFields()
        {
            string dump = Usb().DumpString();
            Assert.Contains("\nIocInterfaceGpibUsb\n   PnpSn = MY4401", dump);
            Assert.Contains("\n   IoBufferSizeKb = 64", dump);
        }
    }
}
