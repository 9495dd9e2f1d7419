/*
 * Builds the USB/GPIB properties view and dialog from one IocInterfaceGpibUsb and drives them
 * through their named controls. Only TestStore's static helpers are used, with no store. The
 * constructor gives each shown field a distinct value, so each assertion can tell which property
 * fed it. ApplicationServices records the help topic that F1 or a help button sets, and the dialog
 * tests check that edits reach the interface object only when OK is pressed.
 */
using System.Windows.Forms;
using Agilent.TMFramework.Connectivity;
using Xunit;

namespace Tests
{
    public class UsbFormsTests
    {
        private readonly ApplicationServices m_services = new ApplicationServices();
        private readonly IocInterfaceGpibUsb m_usb = new IocInterfaceGpibUsb();

        public UsbFormsTests()
        {
            m_usb.VisaInterfaceId = "GPIB3";
            m_usb.SiclInterfaceId = "gpib3";
            m_usb.LogicalUnit = "7";
            m_usb.BusAddress = 9;
            m_usb.PnpSn = "MY4401";
            m_usb.Agilent488BoardNumber = 2;
            m_usb.PnpModel = "0x00000718";
        }

        /// <summary>
        /// Form.Show is modeless and returns at once, so the test can set controls and click
        /// buttons on a live dialog.
        /// </summary>
        private IocInterfaceGpibUsbPropertiesDialog Dialog()
        {
            IocInterfaceGpibUsbPropertiesDialog dialog = (IocInterfaceGpibUsbPropertiesDialog)m_usb.CreateDefaultPropertiesDialog(new IocModel(), m_services);
            dialog.Show();
            return dialog;
        }

        [Theory]
        [InlineData("0x00000107", "82357A USB/GPIB Interface (GPIB3)")]
        [InlineData("0x00000718", "82357B USB/GPIB Interface (GPIB3)")]
        [InlineData("0x00000999", "82357 USB/GPIB Interface (GPIB3)")]
        public void ViewShowsTheModel(string model, string title)
        {
            m_usb.PnpModel = model;
            using (IocElementPropertiesView view = m_usb.CreateDefaultPropertiesView(new IocModel(), m_services))
            {
                // The texts are read after UpdatePropertiesView. For model 0x00000718 the view
                // title says 82357B, while the dialog test expects 82357B(HighSpeed) for the same
                // model.
                view.UpdatePropertiesView();
                Assert.Equal(title, view.ViewTitle);
                Assert.Equal("GPIB interface that connects to the computer through USB.", view.ViewDescription);
                Assert.Equal("GPIB3", TestStore.Find<TextBox>(view, "m_visaNameTextBox").Text);
                Assert.Equal("MY4401", TestStore.Find<TextBox>(view, "m_serialNumberTextBox").Text);
                Assert.Equal("9", TestStore.Find<TextBox>(view, "m_busAddressTextBox").Text);
                Assert.Equal("gpib3", TestStore.Find<TextBox>(view, "m_siclNameTextBox").Text);
                Assert.Equal("7", TestStore.Find<TextBox>(view, "m_logicalUnitTextBox").Text);
                Assert.Equal("2", TestStore.Find<BoardNumberControl>(view, "m_boardNumberControl").BoardNumber);
            }
        }

        [Fact]
        public void ViewTogglesItsDetailsRaises488AndAsksForHelp()
        {
            // The view has to sit in a shown window: a WinForms control reports Visible as false
            // while its parent is hidden, which would make the toggle checks meaningless.
            IocElementPropertiesView view = m_usb.CreateDefaultPropertiesView(new IocModel(), m_services);
            IocElementPropertiesViewEventArgs raised = null;
            // The handler keeps only the latest event, which is the one the 488 button raises.
            view.SendPropertiesViewEvent += (sender, e) => raised = e;
            using (Form window = TestStore.Show(view))
            {
                TextBox serial = TestStore.Find<TextBox>(view, "m_serialNumberTextBox");
                Button more = TestStore.Find<Button>(view, "m_moreButton");
                Assert.False(serial.Visible);
                // The more button shows the details, such as the serial box, and hides itself; the
                // less button reverses both.
                more.PerformClick();
                Assert.True(serial.Visible);
                Assert.False(more.Visible);

                TestStore.Find<Button>(view, "m_ag488PropertiesButton").PerformClick();
                Assert.Equal(IocElementPropertiesViewEventType.CustomButtonPressed, raised.EventType);

                TestStore.Find<Button>(view, "m_lessButton").PerformClick();
                Assert.False(serial.Visible);
                Assert.True(more.Visible);

                TestStore.PressF1(view);
                Assert.Equal("USB-GPIB interface properties", m_services.Help.Topic);
            }
        }

        [Theory]
        [InlineData("0x00000107", "82357A USB/GPIB Interface (GPIB3)", "82357A")]
        [InlineData("0x00000718", "82357B(HighSpeed) USB/GPIB Interface (GPIB3)", "82357B")]
        [InlineData("0x00000999", "82357 USB/GPIB Interface (GPIB3)", "82357")]
        public void DialogOpensFilledFromTheModel(string model, string title, string synopsisModel)
        {
            m_usb.PnpModel = model;
            using (IocInterfaceGpibUsbPropertiesDialog dialog = Dialog())
            {
                Assert.Equal(title, dialog.Text);
                Assert.Equal("Change the settings of this " + synopsisModel + " USB/GPIB interface.", dialog.DialogAction);
                // The combo boxes select the values from the constructor, and discovery starts
                // checked.
                Assert.Equal("GPIB3", TestStore.Find<ComboBox>(dialog, "m_visaNameComboBox").SelectedItem);
                Assert.Equal("7", TestStore.Find<ComboBox>(dialog, "m_logicalUnitComboBox").SelectedItem);
                Assert.Equal("9", TestStore.Find<ComboBox>(dialog, "m_busAddressComboBox").SelectedItem);
                Assert.True(TestStore.Find<CheckBox>(dialog, "m_autoDiscoverCheckBox").Checked);
            }
        }

        [Fact]
        public void DialogOkWritesTheEditsBack()
        {
            using (IocInterfaceGpibUsbPropertiesDialog dialog = Dialog())
            {
                TestStore.Find<ComboBox>(dialog, "m_visaNameComboBox").SelectedItem = "GPIB5";
                TestStore.Find<ComboBox>(dialog, "m_logicalUnitComboBox").SelectedItem = "4";
                TestStore.Find<ComboBox>(dialog, "m_busAddressComboBox").SelectedItem = "12";
                TestStore.Find<CheckBox>(dialog, "m_autoDiscoverCheckBox").Checked = false;
                TestStore.Find<Button>(dialog, "buttonOK").PerformClick();
                // The edits are checked after the dialog is disposed, so OK must have written them
                // to m_usb already.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal("GPIB5", m_usb.VisaInterfaceId);
            Assert.Equal("4", m_usb.LogicalUnit);
            Assert.Equal(12, m_usb.BusAddress);
            Assert.False(m_usb.DeviceDiscoveryEnabled);
            // The SICL name is not edited and stays as it was.
            Assert.Equal("gpib3", m_usb.SiclInterfaceId);
        }

        [Fact]
        public void Agt488BoardNumberIsAppliedOnlyWhenItsLatestShowingEndedWithOk()
        {
            using (IocInterfaceGpibUsbPropertiesDialog dialog = Dialog())
            {
                // Run488Dialog registers an idle handler before clicking, because the 488 dialog
                // shows modally and the click does not return until that dialog closes.
                TestStore.Run488Dialog(dialog, "m_agt488PropertiesButton", "4", "buttonOK");
                TestStore.Run488Dialog(dialog, "m_agt488PropertiesButton", "5", "buttonCancel");
                TestStore.Find<Button>(dialog, "buttonOK").PerformClick();
            }
            // The help topic comes from the help button pressed inside the 488 dialog.
            Assert.Equal("488 Properties", m_services.Help.Topic);
            // Board number 4 was accepted, but the later showing was cancelled, so nothing is
            // applied and the constructor's 2 remains.
            Assert.Equal(2, m_usb.Agilent488BoardNumber);

            using (IocInterfaceGpibUsbPropertiesDialog dialog = Dialog())
            {
                TestStore.Run488Dialog(dialog, "m_agt488PropertiesButton", "4", "buttonOK");
                TestStore.Find<Button>(dialog, "buttonOK").PerformClick();
            }
            // Here the last 488 showing ended with OK, so its 4 is applied when the outer dialog's
            // OK is pressed.
            Assert.Equal(4, m_usb.Agilent488BoardNumber);
        }
    }
}
