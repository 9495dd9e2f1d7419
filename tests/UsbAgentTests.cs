/*
 * Tests the USB/GPIB agent's static API against a temporary store: each test gets a new TestStore
 * base, whose constructor points IOC_REGISTRY at an empty temp directory and whose Dispose deletes
 * it. Tests list cards by writing lines to cfg35732.hardware, then add, read, update and delete
 * entries and validate them. They check the results through return codes and the files the agent
 * writes under each section directory. The tests run one at a time under the assembly attribute,
 * which matters because the store path is a process-wide environment variable.
 */
using System.IO;
using Agilent.TMFramework.Connectivity;
using Xunit;

namespace Tests
{
    public class UsbAgentTests : TestStore
    {
        /// <summary>
        /// Each card line has three space-separated fields; the second is the serial number the
        /// agent reports as PnpSn. The selection tests expect the first field of these two lines to
        /// map to the 82357A and 82357B models.
        /// </summary>
        private const string Card82357A = "0x00000107 MY1234 0x0957";
        private const string Card82357B = "0x00000718 MY4401 0x0957";

        /// <summary>
        /// Takes the first listed card, names it with the given SICL id, GPIB4 and logical unit 8,
        /// and asserts that AddInterfaceEntry returns 1 for success.
        /// </summary>
        private IocInterfaceGpibUsb AddCard(string sicl)
        {
            IocInterfaceGpibUsb info = IocAgentGpibUsb.GetUnconfiguredInterface(0);
            info.SiclInterfaceId = sicl;
            info.VisaInterfaceId = "GPIB4";
            info.LogicalUnit = "8";
            Assert.Equal(1, IocAgentGpibUsb.AddInterfaceEntry(info));
            return info;
        }

        /// <summary>
        /// Asserts the validity result and returns the messages, so callers can also check the
        /// exact wording and order.
        /// </summary>
        private static string[] Validate(string section, bool valid)
        {
            string[] messages;
            Assert.Equal(valid, IocAgentGpibUsb.ValidateIntfSection(section, out messages));
            return messages;
        }

        [Fact]
        public void DriverFacts()
        {
            Assert.Equal("ag357i", IocAgentGpibUsb.DriverName);
            Assert.Equal("ag357i", IocAgentGpibUsb.GetDriverName());
            Assert.Equal(VisaInterfaceType.Gpib, IocAgentGpibUsb.VisaIntfType);
            Assert.Equal("GPIB", IocAgentGpibUsb.VisaIntfTypeString);
            Assert.Equal("Gpib", IocAgentGpibUsb.GetVisaInterfaceType());
            Assert.True(IocAgentGpibUsb.EnableExportDefault);
            Assert.Contains("82357 USB to GPIB", IocAgentGpibUsb.GetInterfaceDescription());
            Assert.Equal(900, IocAgentGpibUsb.GetAutoConfigPriority());
            Assert.Equal("USB/GPIB Interface", IocAgentGpibUsb.GetFriendlyNameDefault(null));
        }

        [Fact]
        public void NativeCallsCountAndAutoConfigureTheListedCards()
        {
            // The store directory is removed first, so the later Cards call can only write its
            // file if initialization recreates the directory.
            Directory.Delete(Path);
            Assert.Equal(1, IocAgentGpibUsb.InitializeDll());
            Assert.True(IocAgentGpibUsb.GetVersion() > 0);
            IocAgentGpibUsb.SetDwordData(1);
            Cards("cfg35732", Card82357A, Card82357B);
            // A PCI card list is written and the PCI agent configured first; the USB counts that
            // follow show that this leaves both USB cards unconfigured.
            Cards("cfg35032", "2817 0x1A2B 0x5553");
            IocAgentGpibPci.AutoConfig();
            Assert.Equal(0, IocAgentGpibUsb.GetInterfaceCount());
            Assert.Equal(2, IocAgentGpibUsb.GetUnconfiguredInterfaceCount());

            // Both USB cards are configured. The assertions expect them at gpib1 and gpib2, with
            // gpib0 not a valid USB entry.
            Assert.Equal(2, IocAgentGpibUsb.AutoConfig());
            Assert.Equal(2, IocAgentGpibUsb.GetInterfaceCount());
            Assert.Equal(0, IocAgentGpibUsb.GetUnconfiguredInterfaceCount());
            Assert.Equal("GPIB2", Value("gpib2", "VisaName"));
            Assert.Equal(1, IocAgentGpibUsb.ValidExistingInterfaceEntry("gpib1"));
            Assert.Equal(0, IocAgentGpibUsb.ValidExistingInterfaceEntry("gpib0"));
            IocAgentGpibUsb.UninitializeDll();
        }

        [Theory]
        [InlineData(new[] { Card82357A, Card82357B }, "82357A/B USB/GPIB Interface")]
        [InlineData(new[] { Card82357A }, "82357A USB/GPIB Interface")]
        [InlineData(new[] { Card82357B }, "82357B USB/GPIB Interface")]
        [InlineData(new string[0], "82357 USB/GPIB Interface")]
        public void SelectionEntryNamesTheModelsFound(string[] cards, string entry)
        {
            Cards("cfg35732", cards);
            Assert.Equal(entry, IocAgentGpibUsb.GetSelectionEntry());
            Assert.Equal("GPIB interface that connects to the computer through USB.", IocAgentGpibUsb.GetDescriptionText());
        }

        [Fact]
        public void UnconfiguredCardsCarryTheirSerialAndModel()
        {
            // The third line's first field matches neither model, so its selection entry at index
            // 2 carries no model in parentheses.
            Cards("cfg35732", Card82357A, Card82357B, "0x00000999 XY1 0x0957");
            IocInterface[] found;
            IocAgentGpibUsb.GetUnconfiguredInterfaces(out found);
            Assert.Equal(3, found.Length);
            Assert.Equal("MY4401", ((IocInterfaceGpibUsb)found[1]).PnpSn);
            // The second listed card reports slot 1.
            Assert.Equal(1, ((IocInterfaceGpibUsb)found[1]).Slot);

            IocInterfaceInstanceSelection row = IocAgentGpibUsb.GetIocInterfaceInstanceSelection(0);
            Assert.Equal("USB/GPIB interface, serial number MY1234 (82357A)", row.SelectionEntry);
            Assert.Equal("82357A USB/GPIB interface, serial number MY1234.", row.DescriptionText);
            row = IocAgentGpibUsb.GetIocInterfaceInstanceSelection(1);
            Assert.Equal("USB/GPIB interface, serial number MY4401 (82357B)", row.SelectionEntry);
            Assert.Equal("82357B USB/GPIB interface, serial number MY4401.", row.DescriptionText);
            row = IocAgentGpibUsb.GetIocInterfaceInstanceSelection(2);
            Assert.Equal("USB/GPIB interface, serial number XY1", row.SelectionEntry);

            // An index past the three listed cards gives null instead of throwing.
            Assert.Null(IocAgentGpibUsb.GetIocInterfaceInstanceSelection(3));
            Assert.True(IocAgentGpibUsb.GetNewInterfaceForDebug().DebugElement);
        }

        [Fact]
        public void EntryIsAddedReadUpdatedAndDeleted()
        {
            Cards("cfg35732", Card82357B);
            IocInterfaceGpibUsb added = AddCard("gpib4");
            // Adding the only listed card leaves nothing unconfigured, so an added card no longer
            // counts as unconfigured.
            Assert.Equal(0, IocAgentGpibUsb.GetUnconfiguredInterfaceCount());

            IocInterface read;
            Assert.Equal(1, IocAgentGpibUsb.ReadInterfaceEntry("gpib4", out read));
            Assert.True(read.Valid);
            // The read entry reports Valid, so the added copy is marked the same before the two
            // are compared.
            added.Valid = true;
            Assert.True(added.IsIdentical(read));

            ((IocInterfaceGpibUsb)read).Agilent488BoardNumber = 6;
            read.DeviceDiscoveryEnabled = false;
            // Board number 6 and discovery off must both survive a write and a second read.
            Assert.Equal(1, IocAgentGpibUsb.UpdateInterfaceEntry("gpib4", ref read));
            IocInterface reread;
            IocAgentGpibUsb.ReadInterfaceEntry("gpib4", out reread);
            Assert.Equal(6, ((IocInterfaceGpibUsb)reread).Agilent488BoardNumber);
            Assert.False(reread.DeviceDiscoveryEnabled);

            Assert.Equal(1, IocAgentGpibUsb.DeleteInterfaceEntry("gpib4"));
            Assert.Equal(0, IocAgentGpibUsb.GetInterfaceCount());
            // Once its entry is deleted, the card counts as unconfigured again.
            Assert.Equal(1, IocAgentGpibUsb.GetUnconfiguredInterfaceCount());
        }

        [Fact]
        public void EntryErrorsAreReported()
        {
            Cards("cfg35732", Card82357B);
            IocInterface read;
            // A missing section returns 0 but still gives an object, marked not valid, rather than
            // null.
            Assert.Equal(0, IocAgentGpibUsb.ReadInterfaceEntry("gpib9", out read));
            Assert.False(read.Valid);

            IocInterfaceGpibUsb info = IocAgentGpibUsb.GetUnconfiguredInterface(0);
            info.LogicalUnit = null;
            // A null logical unit makes AddInterfaceEntry throw instead of returning 0.
            Assert.Throws<System.ArgumentNullException>(() => IocAgentGpibUsb.AddInterfaceEntry(info));
            IocInterface pci = IocAgentGpibPci.GetNewInterfaceForDebug();
            // A PCI interface is rejected with 0 by both add and update, and no USB entry is
            // created.
            Assert.Equal(0, IocAgentGpibUsb.AddInterfaceEntry(pci));
            Assert.Equal(0, IocAgentGpibUsb.UpdateInterfaceEntry("gpib0", ref pci));
            Assert.Equal(0, IocAgentGpibUsb.GetInterfaceCount());
        }

        [Fact]
        public void FreshEntryValidatesCleanAndRecordsItsStatus()
        {
            Cards("cfg35732", Card82357A);
            AddCard("gpib0");
            Assert.Empty(Validate("gpib0", true));
            // Validation records its result as the driver name plus valid or invalid in the
            // section's ConfigStatus value.
            Assert.Equal("ag357i valid", Value("gpib0", "ConfigStatus"));
        }

        [Fact]
        public void ValidationReportsEachProblem()
        {
            Cards("cfg35732", Card82357A);
            AddCard("gpib0");
            // 31 is one past the allowed bus address range of 0 to 30.
            SetValue("gpib0", "BusAddr", "31");
            RemoveValue("gpib0", "TimeoutFloorMsec");
            // Problems are reported in the order the checks run, one message each, and any problem
            // makes the result invalid.
            Assert.Equal(new[]
            {
                "'BusAddr' (value=31) is out of range - it must be between 0 and 30",
                "'TimeoutFloorMsec' registry value is missing"
            }, Validate("gpib0", false));
            Assert.Equal("ag357i invalid", Value("gpib0", "ConfigStatus"));

            RemoveValue("gpib0", "BusAddr");
            RemoveValue("gpib0", "PNPsn");
            // With both values missing, PNPsn is reported before BusAddr.
            Assert.Equal("'PNPsn' registry value is missing", Validate("gpib0", false)[0]);
            Assert.Equal("'BusAddr' registry value is missing", Validate("gpib0", false)[1]);

            SetValue("gpib0", "PNPsn", "MY1234");
            SetValue("gpib0", "BusAddr", "0");
            SetValue("gpib0", "TimeoutFloorMsec", "0");
            // After the three values are restored, the card list is replaced by the 82357B card
            // alone. Serial MY1234 then has no listed card, and that is the only message left, so
            // the restored values pass.
            Cards("cfg35732", Card82357B);
            Assert.Equal(new[] { "The USB/GPIB interface with serial number MY1234 is not connected." }, Validate("gpib0", false));
        }

        [Fact]
        public void UnknownSectionFailsToOpenAndRecordsNoStatus()
        {
            Assert.Equal(new[] { "The configuration section 'gpib7' could not be opened." }, Validate("gpib7", false));
            // Opening an unknown section fails without creating its directory, so no ConfigStatus
            // is written.
            Assert.False(Directory.Exists(System.IO.Path.Combine(Path, "gpib7")));
        }
    }
}
