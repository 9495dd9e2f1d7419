/*
 * Tests the PCI interface's properties view and dialog against one filled-in element. The view
 * shows the element's values and raises events; the dialog opens with those values and writes
 * edits back when OK is pressed. Help topics end up in the ApplicationServices help, where the
 * tests read them.
 */
using System.Windows.Forms;
using Agilent.TMFramework.Connectivity;
using Xunit;

namespace Tests
{
    public class PciFormsTests
    {
        private readonly ApplicationServices m_services = new ApplicationServices();
        private readonly IocInterfaceGpibPci m_pci = new IocInterfaceGpibPci();

        public PciFormsTests()
        {
            m_pci.VisaInterfaceId = "GPIB3";
            m_pci.SiclInterfaceId = "gpib3";
            m_pci.LogicalUnit = "7";
            m_pci.BusAddress = 9;
            m_pci.SerialNumberString = "US00001a2b";
            m_pci.Agilent488BoardNumber = 2;
            m_pci.PnpModelCode = 2817;
        }

        /// <summary>
        /// Casts the default dialog to the PCI type and shows it with Show rather than ShowDialog,
        /// so the call returns at once and the test can drive the dialog; callers dispose it.
        /// </summary>
        private IocInterfaceGpibPciPropertiesDialog Dialog()
        {
            IocInterfaceGpibPciPropertiesDialog dialog = (IocInterfaceGpibPciPropertiesDialog)m_pci.CreateDefaultPropertiesDialog(new IocModel(), m_services);
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// The title joins the model (82350 for code 2817, 82351 for 4632) with the VISA name in
        /// parentheses. UpdatePropertiesView fills the text boxes from the element, and board
        /// number 2 shows as the text "2".
        /// </summary>
        [Theory]
        [InlineData(2817, "82350 GPIB Interface (GPIB3)")]
        [InlineData(4632, "82351 GPIB Interface (GPIB3)")]
        public void ViewShowsTheModel(int modelCode, string title)
        {
            m_pci.PnpModelCode = modelCode;
            using (IocElementPropertiesView view = m_pci.CreateDefaultPropertiesView(new IocModel(), m_services))
            {
                view.UpdatePropertiesView();
                Assert.Equal(title, view.ViewTitle);
                Assert.Equal("GPIB interface card for the PCI bus.", view.ViewDescription);
                Assert.Equal("GPIB3", TestStore.Find<TextBox>(view, "m_visaNameTextBox").Text);
                Assert.Equal("US00001a2b", TestStore.Find<TextBox>(view, "m_serialNumberTextBox").Text);
                Assert.Equal("9", TestStore.Find<TextBox>(view, "m_busAddressTextBox").Text);
                Assert.Equal("gpib3", TestStore.Find<TextBox>(view, "m_siclNameTextBox").Text);
                Assert.Equal("7", TestStore.Find<TextBox>(view, "m_logicalUnitTextBox").Text);
                Assert.Equal("2", TestStore.Find<BoardNumberControl>(view, "m_boardNumberControl").BoardNumber);
            }
        }

        [Fact]
        public void ViewTogglesItsDetailsRaises488AndAsksForHelp()
        {
            IocElementPropertiesView view = m_pci.CreateDefaultPropertiesView(new IocModel(), m_services);
            IocElementPropertiesViewEventArgs raised = null;
            view.SendPropertiesViewEvent += (sender, e) => raised = e;
            // The view is hosted in a shown form because a WinForms control reports Visible as
            // false while any parent is hidden, which would break the visibility checks.
            using (Form window = TestStore.Show(view))
            {
                TextBox serial = TestStore.Find<TextBox>(view, "m_serialNumberTextBox");
                Button more = TestStore.Find<Button>(view, "m_moreButton");
                Assert.False(serial.Visible);
                // More shows the detail fields and hides itself; Less reverses both.
                more.PerformClick();
                Assert.True(serial.Visible);
                Assert.False(more.Visible);

                // The view's 488 button reaches the host as a LaunchVendorProperties event, caught
                // by the handler attached above.
                TestStore.Find<Button>(view, "m_ag488PropertiesButton").PerformClick();
                Assert.Equal(IocElementPropertiesViewEventType.LaunchVendorProperties, raised.EventType);

                TestStore.Find<Button>(view, "m_lessButton").PerformClick();
                Assert.False(serial.Visible);
                Assert.True(more.Visible);

                // F1 on the view asks the services' help for the PCI interface properties topic.
                TestStore.PressF1(view);
                Assert.Equal("PCI GPIB interface properties", m_services.Help.Topic);
            }
        }

        [Theory]
        [InlineData(2817, "82350 GPIB Interface (GPIB3)")]
        [InlineData(4632, "82351 GPIB Interface (GPIB3)")]
        public void DialogOpensFilledFromTheModel(int modelCode, string title)
        {
            m_pci.PnpModelCode = modelCode;
            using (IocInterfaceGpibPciPropertiesDialog dialog = Dialog())
            {
                Assert.Equal(title, dialog.Text);
                Assert.Equal("Change the settings of this GPIB interface card.", dialog.DialogAction);
                Assert.Equal("GPIB3", TestStore.Find<ComboBox>(dialog, "m_visaNameComboBox").SelectedItem);
                Assert.Equal("7", TestStore.Find<ComboBox>(dialog, "m_logicalUnitComboBox").SelectedItem);
                Assert.Equal("9", TestStore.Find<ComboBox>(dialog, "m_busAddressComboBox").SelectedItem);
                // DeviceDiscoveryEnabled is not set by the constructor, yet the box is expected to
                // open checked.
                Assert.True(TestStore.Find<CheckBox>(dialog, "m_autoIdentifyCheckBox").Checked);
            }
        }

        [Fact]
        public void DialogOkWritesTheEditsBack()
        {
            using (IocInterfaceGpibPciPropertiesDialog dialog = Dialog())
            {
                TestStore.Find<ComboBox>(dialog, "m_visaNameComboBox").SelectedItem = "GPIB5";
                TestStore.Find<ComboBox>(dialog, "m_logicalUnitComboBox").SelectedItem = "4";
                TestStore.Find<ComboBox>(dialog, "m_busAddressComboBox").SelectedItem = "12";
                TestStore.Find<CheckBox>(dialog, "m_autoIdentifyCheckBox").Checked = false;
                TestStore.Find<CheckBox>(dialog, "m_systemControllerCheckBox").Checked = false;
                // OK writes the edits into m_pci: the selected text "12" becomes bus address 12,
                // the unchecked boxes clear DeviceDiscoveryEnabled and SystemController, and the
                // SICL name, which was not edited, stays gpib3.
                TestStore.Find<Button>(dialog, "buttonOK").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal("GPIB5", m_pci.VisaInterfaceId);
            Assert.Equal("4", m_pci.LogicalUnit);
            Assert.Equal(12, m_pci.BusAddress);
            Assert.False(m_pci.DeviceDiscoveryEnabled);
            Assert.False(m_pci.SystemController);
            Assert.Equal("gpib3", m_pci.SiclInterfaceId);
        }

        [Fact]
        public void Agt488BoardNumberIsAppliedOnlyWhenItsLatestShowingEndedWithOk()
        {
            using (IocInterfaceGpibPciPropertiesDialog dialog = Dialog())
            {
                // The first showing ends with OK and board number 4, the second with Cancel and 5.
                // Only the latest showing counts, so neither value is applied and the board number
                // stays 2.
                TestStore.Run488Dialog(dialog, "m_agt488PropertiesButton", "4", "buttonOK");
                TestStore.Run488Dialog(dialog, "m_agt488PropertiesButton", "5", "buttonCancel");
                TestStore.Find<Button>(dialog, "buttonOK").PerformClick();
            }
            // The last help topic requested is the 488 dialog's.
            Assert.Equal("488 Properties", m_services.Help.Topic);
            Assert.Equal(2, m_pci.Agilent488BoardNumber);

            using (IocInterfaceGpibPciPropertiesDialog dialog = Dialog())
            {
                // With a single showing ended by OK, its board number 4 is applied when OK is
                // pressed on the main dialog.
                TestStore.Run488Dialog(dialog, "m_agt488PropertiesButton", "4", "buttonOK");
                TestStore.Find<Button>(dialog, "buttonOK").PerformClick();
            }
            Assert.Equal(4, m_pci.Agilent488BoardNumber);
        }
    }
}
