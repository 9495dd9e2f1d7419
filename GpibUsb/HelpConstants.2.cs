/*
 * Defines two constant help-topic title strings for the USB-GPIB interface's properties dialog and
 * properties view.
 */
using System.Resources;

namespace Agilent.TMFramework.Connectivity
{
    internal sealed class HelpConstants
    {
        public const string InterfaceGpibUsbDialogHelpLink = "USB-GPIB interface: changing properties";
        public const string InterfaceGpibUsbViewHelpLink   = "USB-GPIB interface properties";
    }
}
