// The start: one short program that does the host's part for either plug-in, so that each of
// its jobs runs as the host runs it, on the store named by IOC_REGISTRY.
//   example <pci|usb> info | list | autoconfig | add <index> <sicl-name> <visa-name> <logical-unit>
//                     | read <section> | validate <section> | delete <section> | show <section>
using System;
using System.Windows.Forms;
using Agilent.TMFramework.Connectivity;
using Agilent.TMFramework.Connectivity.Model.DerivedElements;

namespace Example
{
    /// <summary>
    /// Signatures for the agent calls that hand an interface back through out or ref, which Func
    /// and Action cannot express. Show relies on the ref form so that an interface the agent
    /// replaces during an update is the one the window keeps using.
    /// </summary>
    internal delegate int ReadEntry(string intfSectionName, out IocInterface info);
    internal delegate int UpdateEntry(string intfSectionName, ref IocInterface info);
    internal delegate bool ValidateSection(string intfSectionName, out string[] errorMessageArray);

    /// <summary>
    /// The static calls the host makes on one part's agent.
    /// </summary>
    internal sealed class Agent
    {
        /// <summary>
        /// Each field holds one static method of the chosen agent class, so Run and Show work on
        /// either plug-in through the same calls.
        /// </summary>
        public Func<int> InitializeDll, GetVersion, GetInterfaceCount, GetUnconfiguredInterfaceCount, AutoConfig;
        public Action UninitializeDll;
        public Func<string> GetSelectionEntry, GetDescriptionText;
        public Func<int, IocInterface> GetUnconfiguredInterface;
        public Func<int, IocInterfaceInstanceSelection> GetIocInterfaceInstanceSelection;
        public Func<IocInterface, int> AddInterfaceEntry;
        public Func<string, int> DeleteInterfaceEntry;
        public ReadEntry ReadInterfaceEntry;
        public UpdateEntry UpdateInterfaceEntry;
        public ValidateSection ValidateIntfSection;
        /// <summary>
        /// Built when the Agent is created, which Main does before InitializeDll. The driver name,
        /// VISA type, export default, priority and description it shows are therefore read from the
        /// agent before its library is initialized.
        /// </summary>
        public string Facts;

        /// <summary>
        /// Binds every call to IocAgentGpibPci. Usb binds the same set to IocAgentGpibUsb.
        /// </summary>
        public static Agent Pci()
        {
            Agent a = new Agent();
            a.InitializeDll = IocAgentGpibPci.InitializeDll;
            a.UninitializeDll = IocAgentGpibPci.UninitializeDll;
            a.GetVersion = IocAgentGpibPci.GetVersion;
            a.GetInterfaceCount = IocAgentGpibPci.GetInterfaceCount;
            a.GetUnconfiguredInterfaceCount = IocAgentGpibPci.GetUnconfiguredInterfaceCount;
            a.AutoConfig = IocAgentGpibPci.AutoConfig;
            a.GetSelectionEntry = IocAgentGpibPci.GetSelectionEntry;
            a.GetDescriptionText = IocAgentGpibPci.GetDescriptionText;
            a.GetUnconfiguredInterface = IocAgentGpibPci.GetUnconfiguredInterface;
            a.GetIocInterfaceInstanceSelection = IocAgentGpibPci.GetIocInterfaceInstanceSelection;
            a.AddInterfaceEntry = IocAgentGpibPci.AddInterfaceEntry;
            a.DeleteInterfaceEntry = IocAgentGpibPci.DeleteInterfaceEntry;
            a.ReadInterfaceEntry = IocAgentGpibPci.ReadInterfaceEntry;
            a.UpdateInterfaceEntry = IocAgentGpibPci.UpdateInterfaceEntry;
            a.ValidateIntfSection = IocAgentGpibPci.ValidateIntfSection;
            a.Facts = string.Format("driver {0} ({1}), VISA type {2} ({3}), export {4}, auto-config priority {5}\ndescription: {6}",
                IocAgentGpibPci.DriverName, IocAgentGpibPci.GetDriverName(), IocAgentGpibPci.VisaIntfTypeString,
                IocAgentGpibPci.GetVisaInterfaceType(), IocAgentGpibPci.EnableExportDefault,
                IocAgentGpibPci.GetAutoConfigPriority(), IocAgentGpibPci.GetInterfaceDescription());
            return a;
        }

        public static Agent Usb()
        {
            Agent a = new Agent();
            a.InitializeDll = IocAgentGpibUsb.InitializeDll;
            a.UninitializeDll = IocAgentGpibUsb.UninitializeDll;
            a.GetVersion = IocAgentGpibUsb.GetVersion;
            a.GetInterfaceCount = IocAgentGpibUsb.GetInterfaceCount;
            a.GetUnconfiguredInterfaceCount = IocAgentGpibUsb.GetUnconfiguredInterfaceCount;
            a.AutoConfig = IocAgentGpibUsb.AutoConfig;
            a.GetSelectionEntry = IocAgentGpibUsb.GetSelectionEntry;
            a.GetDescriptionText = IocAgentGpibUsb.GetDescriptionText;
            a.GetUnconfiguredInterface = IocAgentGpibUsb.GetUnconfiguredInterface;
            a.GetIocInterfaceInstanceSelection = IocAgentGpibUsb.GetIocInterfaceInstanceSelection;
            a.AddInterfaceEntry = IocAgentGpibUsb.AddInterfaceEntry;
            a.DeleteInterfaceEntry = IocAgentGpibUsb.DeleteInterfaceEntry;
            a.ReadInterfaceEntry = IocAgentGpibUsb.ReadInterfaceEntry;
            a.UpdateInterfaceEntry = IocAgentGpibUsb.UpdateInterfaceEntry;
            a.ValidateIntfSection = IocAgentGpibUsb.ValidateIntfSection;
            // Unlike the PCI text, this one has an eighth field: the default friendly name, asked
            // for with a null argument.
            a.Facts = string.Format("driver {0} ({1}), VISA type {2} ({3}), export {4}, auto-config priority {5}\ndescription: {6}\nfriendly name: {7}",
                IocAgentGpibUsb.DriverName, IocAgentGpibUsb.GetDriverName(), IocAgentGpibUsb.VisaIntfTypeString,
                IocAgentGpibUsb.GetVisaInterfaceType(), IocAgentGpibUsb.EnableExportDefault,
                IocAgentGpibUsb.GetAutoConfigPriority(), IocAgentGpibUsb.GetInterfaceDescription(),
                IocAgentGpibUsb.GetFriendlyNameDefault(null));
            return a;
        }
    }

    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs the single-threaded apartment for the window and the modal dialogs
        /// that the show command opens.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // Exit code 2 marks a usage error, 1 a failed operation and 0 success, here and in
            // Run.
            if (args.Length < 2 || (args[0] != "pci" && args[0] != "usb"))
            {
                Console.Error.WriteLine("usage: example <pci|usb> <info|list|autoconfig|add|read|validate|delete|show> [arguments]");
                return 2;
            }
            Agent agent = args[0] == "pci" ? Agent.Pci() : Agent.Usb();
            // A result of zero or less counts as failure. Nothing else is called then, not even
            // UninitializeDll.
            if (agent.InitializeDll() <= 0)
            {
                Console.Error.WriteLine("The configuration library could not be initialized.");
                return 1;
            }
            // The finally makes UninitializeDll run once the command ends, whether it returns or
            // throws. For show, that is only after its window has been closed.
            try
            {
                return Run(agent, args[1], args);
            }
            finally
            {
                agent.UninitializeDll();
            }
        }

        private static int Run(Agent agent, string command, string[] args)
        {
            IocInterface info;
            // Keying on the command and the total argument count checks both at once. The count
            // includes the part name and the command, so "example usb read gpib0" gives three
            // arguments and the key "read/3". A command with too few or too many arguments matches
            // no case and falls through to the error below.
            switch (command + "/" + args.Length)
            {
                case "info/2":
                    Console.WriteLine(agent.Facts);
                    // The version is printed with at least four hexadecimal digits, so a result of
                    // 258 shows as 0x0102.
                    Console.WriteLine("library version: 0x{0:x4}", agent.GetVersion());
                    Console.WriteLine("interfaces: {0}, unconfigured: {1}", agent.GetInterfaceCount(), agent.GetUnconfiguredInterfaceCount());
                    Console.WriteLine("selection entry: {0}", agent.GetSelectionEntry());
                    Console.WriteLine("description: {0}", agent.GetDescriptionText());
                    return 0;
                case "list/2":
                    // The count is asked for again before each pass. The number printed first is
                    // the InterfaceIndex the agent puts in the selection, not the loop counter.
                    for (int i = 0; i < agent.GetUnconfiguredInterfaceCount(); i++)
                    {
                        IocInterfaceInstanceSelection selection = agent.GetIocInterfaceInstanceSelection(i);
                        Console.WriteLine("{0}: {1}\n   {2}", selection.InterfaceIndex, selection.SelectionEntry, selection.DescriptionText);
                    }
                    return 0;
                case "add/6":
                    int index;
                    // A non-numeric index skips the agent call and gives null, so it is reported
                    // the same way as an index for which GetUnconfiguredInterface returns null.
                    info = int.TryParse(args[2], out index) ? agent.GetUnconfiguredInterface(index) : null;
                    if (info == null)
                    {
                        Console.Error.WriteLine("There is no unconfigured card {0}.", args[2]);
                        return 1;
                    }
                    // The three names come straight from the command line and are not checked
                    // here. The logical unit is handed on as text.
                    info.SiclInterfaceId = args[3];
                    info.VisaInterfaceId = args[4];
                    info.LogicalUnit = args[5];
                    try
                    {
                        // The agent's result is printed, and the exit code is 0 whatever it is. A
                        // FormatException or OverflowException thrown during the add is reported
                        // as a bad logical unit argument.
                        Console.WriteLine("AddInterfaceEntry returned {0}", agent.AddInterfaceEntry(info));
                        return 0;
                    }
                    catch (Exception e) when (e is FormatException || e is OverflowException)
                    {
                        Console.Error.WriteLine("'{0}' is not a logical unit.", args[5]);
                        return 1;
                    }
                case "autoconfig/2":
                    Console.WriteLine("AutoConfig added {0}", agent.AutoConfig());
                    return 0;
                case "read/3":
                    // The exit code is 0 only for a positive result, but the interface handed back
                    // is dumped in either case.
                    int ret = agent.ReadInterfaceEntry(args[2], out info);
                    Console.WriteLine("ReadInterfaceEntry returned {0}\n{1}", ret, info.DumpString());
                    return ret > 0 ? 0 : 1;
                case "validate/3":
                    string[] messages;
                    bool valid = agent.ValidateIntfSection(args[2], out messages);
                    // When the check fails, each message goes on its own line. A valid section
                    // prints only "valid".
                    Console.WriteLine(valid ? "valid" : string.Join("\n", messages));
                    return valid ? 0 : 1;
                case "delete/3":
                    // The exit code is 0 whatever the delete returned.
                    Console.WriteLine("DeleteInterfaceEntry returned {0}", agent.DeleteInterfaceEntry(args[2]));
                    return 0;
                case "show/3":
                    return Show(agent, args[2]);
            }
            Console.Error.WriteLine("unknown command or wrong number of arguments: {0}", string.Join(" ", args));
            return 2;
        }

        /// <summary>
        /// Shows the interface's properties view in a window. Its change button opens the
        /// properties dialog, and its 488 button the 488 dialog; what either one's OK changed is
        /// written back to the store.
        /// </summary>
        private static int Show(Agent agent, string section)
        {
            IocInterface info;
            // The same positive-result rule as read applies: zero or less means no window is
            // built.
            if (agent.ReadInterfaceEntry(section, out info) <= 0)
            {
                Console.Error.WriteLine("There is no section '{0}'.", section);
                return 1;
            }
            // One model and one services object serve the view and every dialog opened from it, so
            // help topics asked for in any of them go to the same HelpWrapper.
            IocModel model = new IocModel();
            ApplicationServices services = new ApplicationServices();
            Form window = new Form();
            window.Text = "Interface " + section;
            IocElementPropertiesView view = info.CreateDefaultPropertiesView(model, services);
            view.Dock = DockStyle.Fill;
            // The client area takes the view's own size before the view is added, so the docked
            // view fills it at the size it was laid out for.
            window.ClientSize = view.Size;
            window.Controls.Add(view);
            // The view is filled from info before it is shown. Later fills happen only after a
            // change has been saved.
            view.UpdatePropertiesView();
            view.Show();
            // The handler captures info and section, so what one event changes in them is seen by
            // later events of the same window.
            view.SendPropertiesViewEvent += delegate(object sender, IocElementPropertiesViewEventArgs e)
            {
                bool changed;
                // Only ChangeProperties opens the properties dialog. Every other event type is
                // taken as the 488 button, for which info is cast to IocInterfaceGpib.
                if (e.EventType == IocElementPropertiesViewEventType.ChangeProperties)
                {
                    // The dialog is made by info itself. Only info is saved below, so whatever the
                    // dialog applies on OK has to land there. The using disposes the dialog once
                    // it closes.
                    using (IocElementPropertiesDialog dialog = info.CreateDefaultPropertiesDialog(model, services))
                        changed = dialog.ShowDialog(window) == DialogResult.OK;
                }
                else
                {
                    using (Agt488PropertiesDialog dialog = new Agt488PropertiesDialog((IocInterfaceGpib)info, services.Help))
                    {
                        // The dialog is filled from info first, and its OK only closes it. The
                        // board number reaches info through UpdateAgt488Properties, which keeps
                        // the old number when the text is not a whole number.
                        dialog.UpdatePropertiesDialog();
                        changed = dialog.ShowDialog(window) == DialogResult.OK;
                        if (changed)
                            dialog.UpdateAgt488Properties();
                    }
                }
                // Cancel leaves the store and the view untouched.
                if (changed)
                {
                    // The interface is saved under the section name used so far. The ref lets the
                    // agent hand back a changed interface, which the captured info then holds for
                    // later dialogs.
                    Console.WriteLine("UpdateInterfaceEntry returned {0}", agent.UpdateInterfaceEntry(section, ref info));
                    // The section name follows the interface's SICL name. If the change renamed
                    // gpib0 to gpib1, the next save passes gpib1.
                    section = info.SiclInterfaceId;
                    view.UpdatePropertiesView();
                }
            };
            // This call blocks until the window is closed, and the handler does all saving
            // meanwhile. The exit code is 0 however the window was used.
            Application.Run(window);
            return 0;
        }
    }
}
