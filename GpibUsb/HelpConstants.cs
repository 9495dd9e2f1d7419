/*
 * Help topic titles and a compiled help file name for the USB-GPIB interface dialog and properties
 * view.
 */
namespace Agilent.TMFramework.Connectivity
{
	internal sealed class HelpConstants
	{
		public const string InterfaceGpibUsbDialogHelpLink = "USB-GPIB interface: changing properties";
		public const string InterfaceGpibUsbViewHelpLink = "USB-GPIB interface properties";
		public const string InterfaceGpibUsbHelpFileName = "USBGPIB.chm";
	}
}
