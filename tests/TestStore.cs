using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A fresh, empty store for each test, named by IOC_REGISTRY, with the cards the test lists.
    /// </summary>
    public class TestStore : IDisposable
    {
        public readonly string Path;

        public TestStore()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ioc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            Environment.SetEnvironmentVariable("IOC_REGISTRY", Path);
        }

        public void Cards(string library, params string[] lines)
        {
            File.WriteAllLines(System.IO.Path.Combine(Path, library + ".hardware"), lines);
        }

        public string Value(string section, string name)
        {
            string file = System.IO.Path.Combine(Path, section, name);
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        public void SetValue(string section, string name, string text)
        {
            File.WriteAllText(System.IO.Path.Combine(Path, section, name), text);
        }

        public void RemoveValue(string section, string name)
        {
            File.Delete(System.IO.Path.Combine(Path, section, name));
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Shows the view in a window, as the host does.
        /// </summary>
        public static Form Show(Control view)
        {
            Form window = new Form();
            window.Controls.Add(view);
            window.Show();
            view.Show();
            return window;
        }

        /// <summary>
        /// Raises the help request that F1 raises.
        /// </summary>
        public static void PressF1(Control control)
        {
            typeof(Control).GetMethod("OnHelpRequested", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { new HelpEventArgs(System.Drawing.Point.Empty) });
        }

        /// <summary>
        /// Opens a dialog's 488 dialog with its open button; there asks for help, enters the
        /// board number and closes with the given button.
        /// </summary>
        public static void Run488Dialog(Form dialog, string openButton, string boardNumber, string button)
        {
            WhenShown<Agilent.TMFramework.Connectivity.Model.DerivedElements.Agt488PropertiesDialog>(d =>
            {
                Find<Button>(d, "m_helpButton").PerformClick();
                Find<TextBox>(d, "m_boardNumberTextBox").Text = boardNumber;
                Find<Button>(d, button).PerformClick();
            });
            Find<Button>(dialog, openButton).PerformClick();
        }

        /// <summary>
        /// Runs the action on the next modal form of type T once it shows.
        /// </summary>
        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            EventHandler idle = null;
            idle = delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible)
                    {
                        Application.Idle -= idle;
                        action((T)form);
                        return;
                    }
                }
            };
            Application.Idle += idle;
        }
    }
}
