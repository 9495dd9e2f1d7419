/*
 * Drives the Example program end to end. Each command runs as its own mono process from the test
 * assembly's folder, so whatever configuration one command adds, reads or deletes is what the next
 * command finds. The commands must therefore run in this order.
 */
using System.Diagnostics;
using Xunit;

namespace Tests
{
    public class ExampleTests : TestStore
    {
        /// <summary>
        /// Returns standard output followed by standard error as one string, after checking the
        /// exit code; errors such as an invalid logical unit or a missing card are expected to exit
        /// with 1.
        /// </summary>
        private static string Run(string arguments, int exitCode)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "Example.exe " + arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.WorkingDirectory = System.IO.Path.GetDirectoryName(typeof(ExampleTests).Assembly.Location);
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(exitCode, process.ExitCode);
                return output;
            }
        }

        [Fact]
        public void ExampleRunsTheCommandsForBothParts()
        {
            Cards("cfg35032", "2817 0x1A2B 0x5553");
            Cards("cfg35732", "0x00000718 MY4401 0x0957");
            Assert.Contains("interfaces: 0, unconfigured: 1\nselection entry: Agilent 82350 PCI GPIB Card", Run("pci info", 0));
            Assert.Contains("0: GPIB card, serial number US00001a2b (82350)", Run("pci list", 0));
            Assert.Contains("'x' is not a logical unit.", Run("pci add 0 gpib0 GPIB0 x", 1));
            Assert.Contains("There is no unconfigured card 3.", Run("pci add 3 gpib0 GPIB0 7", 1));
            Assert.Contains("AddInterfaceEntry returned 1", Run("pci add 0 gpib0 GPIB0 7", 0));
            Assert.Contains("LogicalUnit = 7", Run("pci read gpib0", 0));
            Assert.Equal("valid\n", Run("pci validate gpib0", 0));

            // Later commands address the interface that AutoConfig adds as gpib1; once the USB key
            // has no card line left, validation reports that interface as not connected.
            Assert.Contains("AutoConfig added 1", Run("usb autoconfig", 0));
            Cards("cfg35732");
            Assert.Equal("The USB/GPIB interface with serial number MY4401 is not connected.\n", Run("usb validate gpib1", 1));
            Assert.Contains("DeleteInterfaceEntry returned 1", Run("usb delete gpib1", 0));
            Assert.Contains("There is no section 'gpib1'.", Run("usb show gpib1", 1));
        }
    }
}
