/*
 * Exercises the static PCI GPIB agent against the store that TestStore provides. Cards sets the
 * cards the agent finds (two card lines give two unconfigured interfaces), the agent's calls add,
 * read, update, delete and validate interface sections, and Value, SetValue and RemoveValue read
 * and edit a section's stored values directly.
 */
using System.IO;
using Agilent.TMFramework.Connectivity;
using Xunit;

namespace Tests
{
    public class PciAgentTests : TestStore
    {
        /// <summary>
        /// The texts below name the first constant's card 82350 and the second's 82351, and the
        /// second field reappears in the serial as eight lowercase hex digits: 0x1A2B as 00001a2b,
        /// 0xC0FFEE as 00c0ffee.
        /// </summary>
        private const string Card82350 = "2817 0x1A2B 0x5553";
        private const string Card82351 = "4632 0xC0FFEE 0";

        /// <summary>
        /// Configures unconfigured card 0 under the given SICL name, with VISA name GPIB3 and
        /// logical unit 7, and fails the test unless AddInterfaceEntry returns 1.
        /// </summary>
        private IocInterfaceGpibPci AddCard(string sicl)
        {
            IocInterfaceGpibPci info = IocAgentGpibPci.GetUnconfiguredInterface(0);
            info.SiclInterfaceId = sicl;
            info.VisaInterfaceId = "GPIB3";
            info.LogicalUnit = "7";
            Assert.Equal(1, IocAgentGpibPci.AddInterfaceEntry(info));
            return info;
        }

        /// <summary>
        /// Fails the test unless ValidateIntfSection returns the expected result, then hands back
        /// its messages for the caller to compare.
        /// </summary>
        private static string[] Validate(string section, bool valid)
        {
            string[] messages;
            Assert.Equal(valid, IocAgentGpibPci.ValidateIntfSection(section, out messages));
            return messages;
        }

        [Fact]
        public void DriverFacts()
        {
            Assert.Equal("ag350i", IocAgentGpibPci.DriverName);
            Assert.Equal("ag350i", IocAgentGpibPci.GetDriverName());
            Assert.Equal(VisaInterfaceType.Gpib, IocAgentGpibPci.VisaIntfType);
            Assert.Equal("GPIB", IocAgentGpibPci.VisaIntfTypeString);
            Assert.Equal("Gpib", IocAgentGpibPci.GetVisaInterfaceType());
            Assert.True(IocAgentGpibPci.EnableExportDefault);
            Assert.Contains("82350 PCI GPIB Card", IocAgentGpibPci.GetInterfaceDescription());
            Assert.Equal(950, IocAgentGpibPci.GetAutoConfigPriority());
        }

        [Fact]
        public void NativeCallsCountAndAutoConfigureTheListedCards()
        {
            // The store's folder is removed first, so the assertion after InitializeDll shows that
            // the call creates it again.
            Directory.Delete(Path);
            Assert.Equal(1, IocAgentGpibPci.InitializeDll());
            Assert.True(Directory.Exists(Path));
            Assert.True(IocAgentGpibPci.GetVersion() > 0);
            IocAgentGpibPci.SetDwordData(1);
            Cards("cfg35032", Card82350, Card82351);
            Assert.Equal(0, IocAgentGpibPci.GetInterfaceCount());
            Assert.Equal(2, IocAgentGpibPci.GetUnconfiguredInterfaceCount());

            // AutoConfig returns the number of cards it configured and moves both from
            // unconfigured to configured. The second card becomes gpib1 with VISA name GPIB1, and
            // no gpib2 exists.
            Assert.Equal(2, IocAgentGpibPci.AutoConfig());
            Assert.Equal(2, IocAgentGpibPci.GetInterfaceCount());
            Assert.Equal(0, IocAgentGpibPci.GetUnconfiguredInterfaceCount());
            Assert.Equal(1, IocAgentGpibPci.ValidExistingInterfaceEntry("gpib1"));
            Assert.Equal("GPIB1", Value("gpib1", "VisaName"));
            Assert.Equal(0, IocAgentGpibPci.ValidExistingInterfaceEntry("gpib2"));
            IocAgentGpibPci.UninitializeDll();
        }

        /// <summary>
        /// Both models together give the combined 82350/1 texts, one model alone gives its own
        /// texts, and an empty card list falls back to the 82350 PCI texts.
        /// </summary>
        [Theory]
        [InlineData(new[] { Card82350, Card82351 }, "Agilent 82350/1 PCI/PCI-E GPIB Card", "PCI/PCI-E bus")]
        [InlineData(new[] { Card82351 }, "Agilent 82351 PCI-E GPIB Card", "PCI-E bus")]
        [InlineData(new[] { Card82350 }, "Agilent 82350 PCI GPIB Card", "PCI bus")]
        [InlineData(new string[0], "Agilent 82350 PCI GPIB Card", "PCI bus")]
        public void SelectionEntryNamesTheModelsFound(string[] cards, string entry, string description)
        {
            Cards("cfg35032", cards);
            Assert.Equal(entry, IocAgentGpibPci.GetSelectionEntry());
            Assert.Contains(description, IocAgentGpibPci.GetDescriptionText());
        }

        [Fact]
        public void UnconfiguredCardsCarryTheirSerialAndModel()
        {
            Cards("cfg35032", Card82350, Card82351);
            IocInterface[] found;
            IocAgentGpibPci.GetUnconfiguredInterfaces(out found);
            Assert.Equal(2, found.Length);
            IocInterfaceGpibPci first = (IocInterfaceGpibPci)found[0];
            Assert.Equal("US00001a2b", first.SerialNumberString);
            Assert.Equal("gpib0", first.SiclInterfaceId);
            Assert.Equal("ag350i", first.DriverName);

            IocInterfaceInstanceSelection row = IocAgentGpibPci.GetIocInterfaceInstanceSelection(0);
            Assert.Equal(0, row.InterfaceIndex);
            Assert.Equal("GPIB card, serial number US00001a2b (82350)", row.SelectionEntry);
            Assert.Equal("Agilent GPIB interface card in a PCI slot, serial number US00001a2b.", row.DescriptionText);
            row = IocAgentGpibPci.GetIocInterfaceInstanceSelection(1);
            // The second card is the 82351, so its row names a PCI-E slot where the first row
            // names a PCI slot.
            Assert.EndsWith("00c0ffee (82351)", row.SelectionEntry);
            Assert.Contains(" PCI-E slot", row.DescriptionText);

            // With two cards, row index 2 gives null, and GetUnconfiguredInterface gives null for
            // -1.
            Assert.Null(IocAgentGpibPci.GetIocInterfaceInstanceSelection(2));
            Assert.Null(IocAgentGpibPci.GetUnconfiguredInterface(-1));
            Assert.True(IocAgentGpibPci.GetNewInterfaceForDebug().DebugElement);
        }

        [Fact]
        public void EntryIsAddedReadUpdatedAndDeleted()
        {
            Cards("cfg35032", Card82350);
            IocInterfaceGpibPci added = AddCard("gpib3");
            added.DeviceDiscoveryEnabled = false;
            added.WriteValuesToRegistry();
            // Adding the only card leaves none unconfigured; WriteValuesToRegistry stores the
            // later DeviceDiscoveryEnabled change before the entry is read back.
            Assert.Equal(0, IocAgentGpibPci.GetUnconfiguredInterfaceCount());

            IocInterface read;
            Assert.Equal(1, IocAgentGpibPci.ReadInterfaceEntry("gpib3", out read));
            Assert.True(read.Valid);
            // The read-back entry is marked Valid, so the added copy gets the same flag before
            // IsIdentical compares the two.
            added.Valid = true;
            Assert.True(added.IsIdentical(read));

            ((IocInterfaceGpibPci)read).BusAddress = 5;
            read.LogicalUnit = "9";
            Assert.Equal(1, IocAgentGpibPci.UpdateInterfaceEntry("gpib3", ref read));
            IocInterface reread;
            IocAgentGpibPci.ReadInterfaceEntry("gpib3", out reread);
            Assert.Equal(5, ((IocInterfaceGpibPci)reread).BusAddress);
            Assert.Equal("9", reread.LogicalUnit);

            // Deleting returns the card to the unconfigured list, and a second delete of the same
            // name returns 0.
            Assert.Equal(1, IocAgentGpibPci.DeleteInterfaceEntry("gpib3"));
            Assert.Equal(0, IocAgentGpibPci.GetInterfaceCount());
            Assert.Equal(1, IocAgentGpibPci.GetUnconfiguredInterfaceCount());
            Assert.Equal(0, IocAgentGpibPci.DeleteInterfaceEntry("gpib3"));
        }

        [Fact]
        public void EntryErrorsAreReported()
        {
            Cards("cfg35032", Card82350);
            IocInterface read;
            Assert.Equal(0, IocAgentGpibPci.ReadInterfaceEntry("gpib9", out read));
            Assert.False(read.Valid);

            IocInterfaceGpibPci info = IocAgentGpibPci.GetUnconfiguredInterface(0);
            info.LogicalUnit = "seven";
            // A logical unit that is not a number throws FormatException instead of returning 0,
            // and no entry is added.
            Assert.Throws<System.FormatException>(() => IocAgentGpibPci.AddInterfaceEntry(info));
            Assert.Equal(0, IocAgentGpibPci.GetInterfaceCount());

            AddCard("gpib0");
            info.SiclInterfaceId = "gpib0";
            info.LogicalUnit = "7";
            // Once gpib0 exists, adding another entry under that name returns 0, as does adding a
            // USB interface through the PCI agent.
            Assert.Equal(0, IocAgentGpibPci.AddInterfaceEntry(info));
            Assert.Equal(0, IocAgentGpibPci.AddInterfaceEntry(IocAgentGpibUsb.GetNewInterfaceForDebug()));
        }

        [Fact]
        public void FreshEntryValidatesCleanAndRecordsItsStatus()
        {
            Cards("cfg35032", Card82350);
            AddCard("gpib0");
            Assert.Empty(Validate("gpib0", true));
            // A successful validation records the driver name followed by "valid" as the section's
            // ConfigStatus.
            Assert.Equal("ag350i valid", Value("gpib0", "ConfigStatus"));
        }

        [Fact]
        public void ValidationReportsEachProblem()
        {
            Cards("cfg35032", Card82350);
            AddCard("gpib0");
            SetValue("gpib0", "BusAddr", "31");
            SetValue("gpib0", "Switches", "x");
            RemoveValue("gpib0", "PNPSecId");
            // One call reports all three problems, in the order address, missing value, switches;
            // 31 fails because addresses run from 0 to 30.
            Assert.Equal(new[]
            {
                "The GPIB address 31 is out of range; it must be between 0 and 30.",
                "'PNPSecId' registry value is missing",
                "The switch setting 'x' is not valid."
            }, Validate("gpib0", false));
            Assert.Equal("ag350i invalid", Value("gpib0", "ConfigStatus"));

            // With only the 82351 listed and the switches fixed, the section's 82350 card is
            // reported missing by its serial, written as 0x00001a2b.
            Cards("cfg35032", Card82351);
            SetValue("gpib0", "Switches", "0");
            Assert.Contains("The GPIB card with serial number 0x00001a2b was not found.", Validate("gpib0", false));
        }

        [Fact]
        public void UnknownSectionFailsToOpenAndRecordsNoStatus()
        {
            Assert.Equal(new[] { "The configuration section 'gpib7' could not be opened." }, Validate("gpib7", false));
            // A section that cannot be opened gets no ConfigStatus, and validation creates no
            // folder for it under Path.
            Assert.False(Directory.Exists(System.IO.Path.Combine(Path, "gpib7")));
        }
    }
}
