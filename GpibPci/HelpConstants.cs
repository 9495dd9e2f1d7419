/*
 * Holds string constants naming two help topics and their compiled help file for the PCI GPIB
 * interface.
 */
namespace Agilent.TMFramework.Connectivity
{
	internal sealed class HelpConstants
	{
		public HelpConstants()
		{
		}

		public const string InterfaceGpibPciDialogHelpLink = "PCI GPIB interface: changing properties";
		public const string InterfaceGpibPciViewHelpLink = "PCI GPIB interface properties";
		/// <summary>
		/// The .chm extension marks a compiled HTML Help file.
		/// </summary>
		public const string InterfaceGpibPciHelpFileName = "PCIGPIB.chm";
	}
}
