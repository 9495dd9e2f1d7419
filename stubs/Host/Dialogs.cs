// Stand-in for the host program's properties dialogs, its services and its help; the host is
// not part of this project.
using System;
using System.Windows.Forms;

namespace Agilent.TMFramework.Connectivity
{
    /// <summary>
    /// The services the host hands to the pages it shows.
    /// </summary>
    public class ApplicationServices
    {
        private readonly HelpWrapper m_help = new HelpWrapper();

        public HelpWrapper Help
        {
            get { return m_help; }
        }
    }

    /// <summary>
    /// The host's help. No help file can be opened here, so the topic asked for is kept and
    /// written to the console.
    /// </summary>
    public class HelpWrapper
    {
        private string m_topic;

        public string Topic
        {
            get { return m_topic; }
        }

        public void ShowTopic(string topic)
        {
            m_topic = topic;
            Console.WriteLine("Help topic: " + topic);
        }
    }

    /// <summary>
    /// A form that edits one element: a synopsis at the top, the derived page's controls, and
    /// OK, Cancel and Help. OK writes the edits back (UpdateIocElement) before the form closes.
    /// </summary>
    public class IocElementPropertiesDialog : Form
    {
        protected Button buttonOK = new Button();
        protected Button buttonCancel = new Button();
        protected Button m_helpButton = new Button();
        protected ToolTip m_toolTips = new ToolTip();
        protected HelpWrapper m_help;
        protected IocModel m_IocModel;
        private Label m_actionLabel = new Label();

        public event IocElementPropertiesViewEventHandler SendPropertiesDialogEvent;

        public IocElementPropertiesDialog()
        {
            m_actionLabel.Name = "m_actionLabel";
            m_actionLabel.SetBounds(12, 12, 396, 32);
            m_actionLabel.Visible = false;
            buttonOK.Name = "buttonOK";
            buttonOK.Text = "OK";
            buttonOK.Click += delegate { UpdateIocElement(); DialogResult = DialogResult.OK; };
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            m_helpButton.Name = "m_helpButton";
            m_helpButton.Text = "Help";
            m_helpButton.Click += delegate { if (m_help != null) m_help.ShowTopic(Text); };
            Controls.Add(m_actionLabel);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Controls.Add(m_helpButton);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
        }

        public IocElementPropertiesDialog(IocElement element, IocModel model, ApplicationServices services) : this()
        {
            m_IocModel = model;
            if (services != null)
                m_help = services.Help;
        }

        public string DialogTitle
        {
            get { return Text; }
            set { Text = value; }
        }
        public string DialogAction
        {
            get { return m_actionLabel.Text; }
            set { m_actionLabel.Text = value; }
        }
        public bool DialogActionVisible
        {
            get { return m_actionLabel.Visible; }
            set { m_actionLabel.Visible = value; }
        }

        public virtual void UpdatePropertiesDialog()
        {
        }

        public virtual void UpdateIocElement()
        {
        }

        protected void FormatPropertyDialogTitleWithDisplayName(string title, IocInterface element)
        {
            DialogTitle = string.Format(title, element.DisplayName);
        }

        /// <summary>
        /// Hands an event of a dialog opened from this one on to the host.
        /// </summary>
        protected void ReceiveIocElementPropertiesDialogEvent(object sender, IocElementPropertiesViewEventArgs e)
        {
            if (SendPropertiesDialogEvent != null)
                SendPropertiesDialogEvent(this, e);
        }
    }

    public class IocInterfacePropertiesDialog : IocElementPropertiesDialog
    {
        private const int s_idCount = 32;
        private const int s_primaryAddressCount = 31;

        public IocInterfacePropertiesDialog()
        {
        }

        public IocInterfacePropertiesDialog(IocElement element, IocModel model, ApplicationServices services)
            : base(element, model, services)
        {
        }

        /// <summary>
        /// Lists the VISA names of the type (GPIB0, GPIB1, ...) and selects the current one.
        /// </summary>
        protected void FillAvailableVisaInterfaceIds(VisaInterfaceType type, ComboBox comboBox, string current)
        {
            FillComboBox(comboBox, VisaInfo.GetVisaInterfaceTypeString(type), s_idCount, current);
        }

        /// <summary>
        /// Lists the SICL names of the type (gpib0, gpib1, ...) and selects the current one.
        /// </summary>
        protected void FillAvailableSiclInterfaceIds(VisaInterfaceType type, ComboBox comboBox, string current)
        {
            FillComboBox(comboBox, VisaInfo.GetVisaInterfaceTypeString(type).ToLowerInvariant(), s_idCount, current);
        }

        protected void FillAvailableLogicalUnits(VisaInterfaceType type, ComboBox comboBox, string current)
        {
            FillComboBox(comboBox, string.Empty, s_idCount, current);
        }

        /// <summary>
        /// Lists the GPIB primary addresses 0 to 30 and selects the current one.
        /// </summary>
        protected void FillAvailablePrimaryAddresses(VisaInterfaceType type, ComboBox comboBox, string current, string hashKey)
        {
            FillComboBox(comboBox, string.Empty, s_primaryAddressCount, current);
        }

        protected int GetSelectedBusAddress(ComboBox comboBox)
        {
            return int.Parse(comboBox.SelectedItem.ToString());
        }

        protected void SelectItemInComboBox(string item, ComboBox comboBox)
        {
            comboBox.SelectedIndex = comboBox.Items.IndexOf(item);
        }

        private void FillComboBox(ComboBox comboBox, string prefix, int count, string current)
        {
            comboBox.Items.Clear();
            for (int i = 0; i < count; i++)
                comboBox.Items.Add(prefix + i);
            if (!string.IsNullOrEmpty(current) && !comboBox.Items.Contains(current))
                comboBox.Items.Add(current);
            SelectItemInComboBox(current, comboBox);
        }
    }

    public class IocInterfaceGpibPropertiesDialog : IocInterfacePropertiesDialog
    {
        public IocInterfaceGpibPropertiesDialog()
        {
        }

        public IocInterfaceGpibPropertiesDialog(IocElement element, IocModel model, ApplicationServices services)
            : base(element, model, services)
        {
        }
    }
}

namespace Agilent.TMFramework.Connectivity.Model.DerivedElements
{
    using System.Drawing;

    /// <summary>
    /// Edits the 488 board number of a GPIB interface. Its OK changes nothing by itself: the
    /// dialog that opened it applies the number through UpdateAgt488Properties.
    /// </summary>
    public class Agt488PropertiesDialog : IocElementPropertiesDialog
    {
        private readonly IocInterfaceGpib m_element;
        private readonly TextBox m_boardNumberTextBox = new TextBox();

        public event IocElementPropertiesViewEventHandler SendPropertiesViewEvent;

        public Agt488PropertiesDialog(IocInterfaceGpib element, HelpWrapper help)
        {
            m_element = element;
            m_help = help;
            Label boardNumberLabel = new Label();
            boardNumberLabel.Text = "488 board number:";
            boardNumberLabel.SetBounds(12, 16, 120, 20);
            m_boardNumberTextBox.Name = "m_boardNumberTextBox";
            m_boardNumberTextBox.SetBounds(140, 13, 60, 20);
            Controls.Add(boardNumberLabel);
            Controls.Add(m_boardNumberTextBox);
            buttonOK.SetBounds(12, 50, 75, 23);
            buttonCancel.SetBounds(93, 50, 75, 23);
            m_helpButton.SetBounds(174, 50, 75, 23);
            ClientSize = new Size(262, 86);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            DialogTitle = "488 Properties";
        }

        public override void UpdatePropertiesDialog()
        {
            m_boardNumberTextBox.Text = m_element.Agilent488BoardNumber.ToString();
        }

        /// <summary>
        /// Writes the board number to the interface when it is a whole number.
        /// </summary>
        public void UpdateAgt488Properties()
        {
            int boardNumber;
            if (int.TryParse(m_boardNumberTextBox.Text, out boardNumber))
                m_element.Agilent488BoardNumber = boardNumber;
        }
    }
}
