// Stand-in for the host program's properties views, their events and the small controls the
// plug-ins place on their pages; the host is not part of this project.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.TMFramework.Connectivity
{
    public enum IocElementPropertiesViewEventType
    {
        ChangeProperties,
        LaunchVendorProperties,
        CustomButtonPressed
    }

    public class IocElementPropertiesViewEventArgs : EventArgs
    {
        private readonly IocElementPropertiesViewEventType m_eventType;

        public IocElementPropertiesViewEventArgs(IocElementPropertiesViewEventType eventType)
        {
            m_eventType = eventType;
        }

        public IocElementPropertiesViewEventType EventType
        {
            get { return m_eventType; }
        }
    }

    public delegate void IocElementPropertiesViewEventHandler(object sender, IocElementPropertiesViewEventArgs e);

    /// <summary>
    /// A read-only page about one element: a title, a description, a change button, and the
    /// values the derived page adds. Its events go to the host through SendPropertiesViewEvent.
    /// </summary>
    public class IocElementPropertiesView : UserControl
    {
        protected Hashtable m_settings = new Hashtable();
        private ApplicationServices m_services;
        private Label m_titleLabel = new Label();
        private Label m_descriptionLabel = new Label();
        private Button m_changeButton = new Button();

        public event IocElementPropertiesViewEventHandler SendPropertiesViewEvent;

        public IocElementPropertiesView()
        {
            m_titleLabel.Name = "m_titleLabel";
            m_titleLabel.Font = new Font(Font, FontStyle.Bold);
            m_titleLabel.SetBounds(8, 8, 384, 20);
            m_descriptionLabel.Name = "m_descriptionLabel";
            m_descriptionLabel.SetBounds(8, 30, 384, 30);
            m_changeButton.Name = "m_changeButton";
            m_changeButton.Text = "Change...";
            m_changeButton.SetBounds(300, 258, 92, 23);
            m_changeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_changeButton.Click += delegate { OnPropertiesViewEvent(new IocElementPropertiesViewEventArgs(IocElementPropertiesViewEventType.ChangeProperties)); };
            Controls.Add(m_titleLabel);
            Controls.Add(m_descriptionLabel);
            Controls.Add(m_changeButton);
        }

        public IocElementPropertiesView(IocElement element, IocModel model, ApplicationServices services) : this()
        {
            m_services = services;
        }

        public string ViewTitle
        {
            get { return m_titleLabel.Text; }
            set { m_titleLabel.Text = value; }
        }
        public bool ViewTitleVisible
        {
            get { return m_titleLabel.Visible; }
            set { m_titleLabel.Visible = value; }
        }
        public string ViewDescription
        {
            get { return m_descriptionLabel.Text; }
            set { m_descriptionLabel.Text = value; }
        }
        public bool ViewDescriptionVisible
        {
            get { return m_descriptionLabel.Visible; }
            set { m_descriptionLabel.Visible = value; }
        }

        /// <summary>
        /// Whether the page shows its details; kept in the view's settings.
        /// </summary>
        public bool DetailedView
        {
            get { return m_settings["DetailedView"] is bool && (bool)m_settings["DetailedView"]; }
            set { m_settings["DetailedView"] = value; }
        }

        public virtual void UpdatePropertiesView()
        {
        }

        public virtual void UpdateDetailedView()
        {
        }

        public virtual void ShowHelp()
        {
        }

        protected void BringChangeButtonToFront()
        {
            m_changeButton.BringToFront();
        }

        /// <summary>
        /// Hands the help topic to the host's help.
        /// </summary>
        protected void ShowAceHelp(string topic)
        {
            if (m_services != null)
                m_services.Help.ShowTopic(topic);
        }

        protected virtual void OnPropertiesViewEvent(IocElementPropertiesViewEventArgs e)
        {
            if (SendPropertiesViewEvent != null)
                SendPropertiesViewEvent(this, e);
        }
    }

    public class IocInterfacePropertiesView : IocElementPropertiesView
    {
        public IocInterfacePropertiesView()
        {
        }

        public IocInterfacePropertiesView(IocElement element, IocModel model, ApplicationServices services)
            : base(element, model, services)
        {
        }
    }

    public class IocInterfaceGpibPropertiesView : IocInterfacePropertiesView
    {
        public IocInterfaceGpibPropertiesView()
        {
        }

        public IocInterfaceGpibPropertiesView(IocElement element, IocModel model, ApplicationServices services)
            : base(element, model, services)
        {
        }
    }

    /// <summary>
    /// Shows one value of a page as "caption: value".
    /// </summary>
    public class CaptionedValueControl : UserControl
    {
        private readonly string m_caption;
        private readonly Label m_label = new Label();
        private string m_value = string.Empty;

        protected CaptionedValueControl(string caption)
        {
            m_caption = caption;
            m_label.Dock = DockStyle.Fill;
            Controls.Add(m_label);
            ShowValue(string.Empty);
        }

        protected string Value
        {
            get { return m_value; }
        }

        protected void ShowValue(string value)
        {
            m_value = value;
            m_label.Text = m_caption + ": " + value;
        }
    }

    public class SystemControllerControl : CaptionedValueControl
    {
        public SystemControllerControl() : base("System controller")
        {
        }

        public bool SystemController
        {
            get { return Value == "Yes"; }
            set { ShowValue(value ? "Yes" : "No"); }
        }
    }

    public class AutoDiscoverControl : CaptionedValueControl
    {
        public AutoDiscoverControl() : base("Auto-identify instruments")
        {
        }

        public bool AutoDiscover
        {
            get { return Value == "Yes"; }
            set { ShowValue(value ? "Yes" : "No"); }
        }
    }

    public class BoardNumberControl : CaptionedValueControl
    {
        public BoardNumberControl() : base("488 board number")
        {
        }

        public string BoardNumber
        {
            get { return Value; }
            set { ShowValue(value); }
        }
    }

    /// <summary>
    /// Edits a SICL address: free text, with the available ones to pick from.
    /// </summary>
    public class SiclAddressInputControl : UserControl
    {
        private readonly ComboBox m_addressComboBox = new ComboBox();

        public SiclAddressInputControl()
        {
            m_addressComboBox.Name = "m_addressComboBox";
            m_addressComboBox.Dock = DockStyle.Fill;
            Controls.Add(m_addressComboBox);
        }

        public void Setup(ComboBox availableAddresses, string siclAddress, IocModel model)
        {
            m_addressComboBox.Items.Clear();
            foreach (object item in availableAddresses.Items)
                m_addressComboBox.Items.Add(item);
            m_addressComboBox.Text = siclAddress;
        }

        public string SiclAddress
        {
            get { return m_addressComboBox.Text; }
        }
    }
}
