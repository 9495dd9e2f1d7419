/*
 * A Windows Forms properties dialog for a GPIB PCI interface element, built on the shared GPIB
 * properties dialog. UpdatePropertiesDialog copies the element's values into the controls, and
 * UpdateIocElement copies the user's choices back. An advanced Agt488 dialog is created the first
 * time its button is clicked and then reused. Its edits reach the element only if that dialog last
 * closed with OK. Closing this form disposes the advanced dialog, so the next click builds it
 * afresh.
 */
namespace Agilent.TMFramework.Connectivity
{
    using System;
    using System.Windows.Forms;
    using System.Resources;
    using System.ComponentModel;

    using Agilent.TMFramework.Connectivity.Model.DerivedElements;
    using Agilent.TMFramework.Connectivity.IoConfiguration;

    public class IocInterfaceGpibPciPropertiesDialog : IocInterfaceGpibPropertiesDialog
    {
        #region Auto Generated
        private IContainer components = null;
        private Label m_visaNameLabel;
        private Label m_busAddressLabel;
        private CheckBox m_systemControllerCheckBox;
        private Label m_siclNameLabel;
        private Label m_logicalUnitLabel;
        private ComboBox m_busAddressComboBox;
        private ComboBox m_visaNameComboBox;
        private CheckBox m_autoIdentifyCheckBox;
        private SiclAddressInputControl m_siclAddressInputControl;
        private ErrorProvider m_errorProvider;
        private Button m_agt488PropertiesButton;
        private ComboBox m_logicalUnitComboBox;
        #endregion

        /// <summary>
        /// Set only by the three-argument constructor; every read and write of interface settings
        /// goes through this reference.
        /// </summary>
        private IocInterfaceGpibPci m_iocInterfaceGpibPci;
        private Agt488PropertiesDialog m_agt488PropertiesDialog;
        /// <summary>
        /// Holds whether the most recent showing of the advanced dialog ended with OK.
        /// UpdateIocElement checks it before applying the advanced changes.
        /// </summary>
        private Boolean m_userOKdAgt488PropertyChanges = false;
        private HelpWrapper m_parentHelp;

        /// <summary>
        /// Builds only the controls and leaves m_iocInterfaceGpibPci null, so the update methods
        /// and the Load handler rely on the other constructor.
        /// </summary>
        public IocInterfaceGpibPciPropertiesDialog()
        {
            InitializeComponent();
        }

        public IocInterfaceGpibPciPropertiesDialog(IocElement element, IocModel model, ApplicationServices services)
            : base(element, model, services)
        {
            InitializeComponent();
            // The cast throws InvalidCastException if the element is any other IocElement type.
            m_iocInterfaceGpibPci = (IocInterfaceGpibPci)element;
            // The base class's help wrapper is stored here so it can be handed to the advanced
            // dialog when that dialog is created.
            m_parentHelp = m_help;
        }

        protected override void Dispose( bool disposing )
        {
            if(disposing)
            {
                // Null-checked because the advanced dialog exists only after its button has been
                // clicked and before the form closes.
                if (m_agt488PropertiesDialog != null) 
                {
                    m_agt488PropertiesDialog.Dispose();
                }
                if(components != null)
                {
                    components.Dispose();
                }
            }
            
            base.Dispose( disposing );
        }

        #region Auto Generated Code 	
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IocInterfaceGpibPciPropertiesDialog));
            this.m_visaNameLabel = new System.Windows.Forms.Label();
            this.m_siclNameLabel = new System.Windows.Forms.Label();
            this.m_logicalUnitLabel = new System.Windows.Forms.Label();
            this.m_logicalUnitComboBox = new System.Windows.Forms.ComboBox();
            this.m_systemControllerCheckBox = new System.Windows.Forms.CheckBox();
            this.m_busAddressLabel = new System.Windows.Forms.Label();
            this.m_busAddressComboBox = new System.Windows.Forms.ComboBox();
            this.m_visaNameComboBox = new System.Windows.Forms.ComboBox();
            this.m_autoIdentifyCheckBox = new System.Windows.Forms.CheckBox();
            this.m_siclAddressInputControl = new SiclAddressInputControl();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_agt488PropertiesButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.m_toolTips.SetToolTip(this.buttonOK, resources.GetString("buttonOK.ToolTip"));
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.m_toolTips.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
            // 
            // m_helpButton
            // 
            resources.ApplyResources(this.m_helpButton, "m_helpButton");
            this.m_toolTips.SetToolTip(this.m_helpButton, resources.GetString("m_helpButton.ToolTip"));
            // 
            // m_visaNameLabel
            // 
            resources.ApplyResources(this.m_visaNameLabel, "m_visaNameLabel");
            this.m_visaNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_visaNameLabel.Name = "m_visaNameLabel";
            this.m_toolTips.SetToolTip(this.m_visaNameLabel, resources.GetString("m_visaNameLabel.ToolTip"));
            // 
            // m_siclNameLabel
            // 
            resources.ApplyResources(this.m_siclNameLabel, "m_siclNameLabel");
            this.m_siclNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_siclNameLabel.Name = "m_siclNameLabel";
            this.m_toolTips.SetToolTip(this.m_siclNameLabel, resources.GetString("m_siclNameLabel.ToolTip"));
            // 
            // m_logicalUnitLabel
            // 
            resources.ApplyResources(this.m_logicalUnitLabel, "m_logicalUnitLabel");
            this.m_logicalUnitLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_logicalUnitLabel.Name = "m_logicalUnitLabel";
            this.m_toolTips.SetToolTip(this.m_logicalUnitLabel, resources.GetString("m_logicalUnitLabel.ToolTip"));
            // 
            // m_logicalUnitComboBox
            // 
            this.m_logicalUnitComboBox.AllowDrop = true;
            resources.ApplyResources(this.m_logicalUnitComboBox, "m_logicalUnitComboBox");
            this.m_logicalUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_logicalUnitComboBox.Name = "m_logicalUnitComboBox";
            this.m_toolTips.SetToolTip(this.m_logicalUnitComboBox, resources.GetString("m_logicalUnitComboBox.ToolTip"));
            // 
            // m_systemControllerCheckBox
            // 
            resources.ApplyResources(this.m_systemControllerCheckBox, "m_systemControllerCheckBox");
            this.m_systemControllerCheckBox.Name = "m_systemControllerCheckBox";
            this.m_toolTips.SetToolTip(this.m_systemControllerCheckBox, resources.GetString("m_systemControllerCheckBox.ToolTip"));
            // 
            // m_busAddressLabel
            // 
            resources.ApplyResources(this.m_busAddressLabel, "m_busAddressLabel");
            this.m_busAddressLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_busAddressLabel.Name = "m_busAddressLabel";
            this.m_toolTips.SetToolTip(this.m_busAddressLabel, resources.GetString("m_busAddressLabel.ToolTip"));
            // 
            // m_busAddressComboBox
            // 
            this.m_busAddressComboBox.AllowDrop = true;
            resources.ApplyResources(this.m_busAddressComboBox, "m_busAddressComboBox");
            this.m_busAddressComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_busAddressComboBox.Items.AddRange(new object[] {
            resources.GetString("m_busAddressComboBox.Items"),
            resources.GetString("m_busAddressComboBox.Items1"),
            resources.GetString("m_busAddressComboBox.Items2"),
            resources.GetString("m_busAddressComboBox.Items3"),
            resources.GetString("m_busAddressComboBox.Items4"),
            resources.GetString("m_busAddressComboBox.Items5"),
            resources.GetString("m_busAddressComboBox.Items6"),
            resources.GetString("m_busAddressComboBox.Items7"),
            resources.GetString("m_busAddressComboBox.Items8"),
            resources.GetString("m_busAddressComboBox.Items9"),
            resources.GetString("m_busAddressComboBox.Items10"),
            resources.GetString("m_busAddressComboBox.Items11"),
            resources.GetString("m_busAddressComboBox.Items12"),
            resources.GetString("m_busAddressComboBox.Items13"),
            resources.GetString("m_busAddressComboBox.Items14"),
            resources.GetString("m_busAddressComboBox.Items15"),
            resources.GetString("m_busAddressComboBox.Items16"),
            resources.GetString("m_busAddressComboBox.Items17"),
            resources.GetString("m_busAddressComboBox.Items18"),
            resources.GetString("m_busAddressComboBox.Items19"),
            resources.GetString("m_busAddressComboBox.Items20"),
            resources.GetString("m_busAddressComboBox.Items21"),
            resources.GetString("m_busAddressComboBox.Items22"),
            resources.GetString("m_busAddressComboBox.Items23"),
            resources.GetString("m_busAddressComboBox.Items24"),
            resources.GetString("m_busAddressComboBox.Items25"),
            resources.GetString("m_busAddressComboBox.Items26"),
            resources.GetString("m_busAddressComboBox.Items27"),
            resources.GetString("m_busAddressComboBox.Items28"),
            resources.GetString("m_busAddressComboBox.Items29"),
            resources.GetString("m_busAddressComboBox.Items30")});
            this.m_busAddressComboBox.Name = "m_busAddressComboBox";
            this.m_toolTips.SetToolTip(this.m_busAddressComboBox, resources.GetString("m_busAddressComboBox.ToolTip"));
            // 
            // m_visaNameComboBox
            // 
            resources.ApplyResources(this.m_visaNameComboBox, "m_visaNameComboBox");
            this.m_visaNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_visaNameComboBox.Name = "m_visaNameComboBox";
            this.m_toolTips.SetToolTip(this.m_visaNameComboBox, resources.GetString("m_visaNameComboBox.ToolTip"));
            // 
            // m_autoIdentifyCheckBox
            // 
            resources.ApplyResources(this.m_autoIdentifyCheckBox, "m_autoIdentifyCheckBox");
            this.m_autoIdentifyCheckBox.Name = "m_autoIdentifyCheckBox";
            this.m_toolTips.SetToolTip(this.m_autoIdentifyCheckBox, resources.GetString("m_autoIdentifyCheckBox.ToolTip"));
            // 
            // m_siclAddressInputControl
            // 
            resources.ApplyResources(this.m_siclAddressInputControl, "m_siclAddressInputControl");
            this.m_siclAddressInputControl.Name = "m_siclAddressInputControl";
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.ContainerControl = this;
            resources.ApplyResources(this.m_errorProvider, "m_errorProvider");
            // 
            // m_agt488PropertiesButton
            // 
            resources.ApplyResources(this.m_agt488PropertiesButton, "m_agt488PropertiesButton");
            this.m_agt488PropertiesButton.Name = "m_agt488PropertiesButton";
            this.m_toolTips.SetToolTip(this.m_agt488PropertiesButton, resources.GetString("m_agt488PropertiesButton.ToolTip"));
            this.m_agt488PropertiesButton.Click += new System.EventHandler(this.m_agt488PropertiesButton_Click);
            // 
            // IocInterfaceGpibPciPropertiesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_agt488PropertiesButton);
            this.Controls.Add(this.m_siclAddressInputControl);
            this.Controls.Add(this.m_autoIdentifyCheckBox);
            this.Controls.Add(this.m_visaNameComboBox);
            this.Controls.Add(this.m_busAddressComboBox);
            this.Controls.Add(this.m_busAddressLabel);
            this.Controls.Add(this.m_systemControllerCheckBox);
            this.Controls.Add(this.m_logicalUnitComboBox);
            this.Controls.Add(this.m_logicalUnitLabel);
            this.Controls.Add(this.m_siclNameLabel);
            this.Controls.Add(this.m_visaNameLabel);
            this.DialogActionVisible = true;
            this.DialogTitle = "";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "IocInterfaceGpibPciPropertiesDialog";
            this.Load += new System.EventHandler(this.IocInterfaceGpibPciPropertiesDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IocInterfaceGpibPciPropertiesDialog_FormClosing);
            this.Controls.SetChildIndex(this.m_helpButton, 0);
            this.Controls.SetChildIndex(this.buttonOK, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.m_visaNameLabel, 0);
            this.Controls.SetChildIndex(this.m_siclNameLabel, 0);
            this.Controls.SetChildIndex(this.m_logicalUnitLabel, 0);
            this.Controls.SetChildIndex(this.m_logicalUnitComboBox, 0);
            this.Controls.SetChildIndex(this.m_systemControllerCheckBox, 0);
            this.Controls.SetChildIndex(this.m_busAddressLabel, 0);
            this.Controls.SetChildIndex(this.m_busAddressComboBox, 0);
            this.Controls.SetChildIndex(this.m_visaNameComboBox, 0);
            this.Controls.SetChildIndex(this.m_autoIdentifyCheckBox, 0);
            this.Controls.SetChildIndex(this.m_siclAddressInputControl, 0);
            this.Controls.SetChildIndex(this.m_agt488PropertiesButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        //======================================================================

        public override void UpdatePropertiesDialog()
        {
            base.UpdatePropertiesDialog();
            
            m_autoIdentifyCheckBox.Checked = m_iocInterfaceGpibPci.DeviceDiscoveryEnabled;

            string visaId = m_iocInterfaceGpibPci.VisaInterfaceId;
            base.FillAvailableVisaInterfaceIds(VisaInterfaceType.GpibPci, m_visaNameComboBox, visaId);
            
            string siclId = m_iocInterfaceGpibPci.SiclInterfaceId;
            // This ComboBox is never added to the form. It only collects the SICL interface ids,
            // which are then passed to the address control together with the element's current id.
            ComboBox siclComboBox = new ComboBox();
            base.FillAvailableSiclInterfaceIds(VisaInterfaceType.GpibPci, siclComboBox, siclId);
            m_siclAddressInputControl.Setup(siclComboBox, siclId, m_IocModel);

            string logicalUnit = m_iocInterfaceGpibPci.LogicalUnit;
            base.FillAvailableLogicalUnits(VisaInterfaceType.GpibPci, m_logicalUnitComboBox, logicalUnit);

            // The numeric bus address is turned into a string so the fill method can match it
            // against the list items.
            string busAddress = m_iocInterfaceGpibPci.BusAddress.ToString();
            string key = m_iocInterfaceGpibPci.HashKey;
            base.FillAvailablePrimaryAddresses(VisaInterfaceType.GpibPci, m_busAddressComboBox, busAddress, key);

            m_systemControllerCheckBox.Checked = m_iocInterfaceGpibPci.SystemController;
            
            SelectItemInComboBox(m_iocInterfaceGpibPci.BusAddress.ToString(), m_busAddressComboBox);
        }

        //======================================================================

        public override void UpdateIocElement()
        {
            base.UpdateIocElement();
            
            m_iocInterfaceGpibPci.DeviceDiscoveryEnabled = m_autoIdentifyCheckBox.Checked;

            // SelectedIndex is -1 when nothing is chosen, and the element's existing value is then
            // kept. The logical unit and bus address follow the same rule. The SICL id, by
            // contrast, is always overwritten.
            if (m_visaNameComboBox.SelectedIndex >= 0)
                m_iocInterfaceGpibPci.VisaInterfaceId = m_visaNameComboBox.SelectedItem.ToString();

            m_iocInterfaceGpibPci.SiclInterfaceId = m_siclAddressInputControl.SiclAddress;

            if (m_logicalUnitComboBox.SelectedIndex >= 0)
                m_iocInterfaceGpibPci.LogicalUnit = m_logicalUnitComboBox.SelectedItem.ToString();

            m_iocInterfaceGpibPci.SystemController = m_systemControllerCheckBox.Checked;
            
            if (m_busAddressComboBox.SelectedIndex >= 0)
                m_iocInterfaceGpibPci.BusAddress = base.GetSelectedBusAddress(m_busAddressComboBox);

            // Advanced edits are applied only if the last ShowDialog returned OK. For example, OK
            // followed by Cancel on a later showing clears the flag, so nothing is applied.
            if ((m_agt488PropertiesDialog != null) && m_userOKdAgt488PropertyChanges)
            {
                m_agt488PropertiesDialog.UpdateAgt488Properties();
            }
        }

        //======================================================================

        private void IocInterfaceGpibPciPropertiesDialog_Load(object sender, System.EventArgs e)
        {
            string dialogText = ResMgr.GetString("ViewTitle");

            // PnpModelCode is an int and is compared with the ModelCode values cast to int. Any
            // other code leaves the title text as it was read.
            switch (m_iocInterfaceGpibPci.PnpModelCode)
            {
                case (int) ModelCode.PciGpibEvalCard:
                    dialogText = dialogText.Replace("82350", "82350");
                    break;
                case (int) ModelCode.PciGpibEvalCardPc4:
                    // For this model code, the "82350" text in the title is replaced with "82351".
                    dialogText = dialogText.Replace ("82350", "82351");
                    break;
                default:
                    break;
            }

            base.FormatPropertyDialogTitleWithDisplayName (dialogText, m_iocInterfaceGpibPci);
            this.DialogAction = ResMgr.GetString("DialogSynopsis");
        }

        //======================================================================

        private void m_agt488PropertiesButton_Click(object sender, System.EventArgs e)
        {
            // Created, subscribed and filled from the element only once per lifetime of the
            // advanced dialog. Later clicks reuse the same instance, so edits made in an earlier
            // showing are kept.
            if (m_agt488PropertiesDialog == null)
            {
                m_agt488PropertiesDialog = new Agt488PropertiesDialog (m_iocInterfaceGpibPci, m_parentHelp);
                m_agt488PropertiesDialog.SendPropertiesViewEvent += new IocElementPropertiesViewEventHandler (this.ReceiveIocElementPropertiesDialogEvent);
                m_agt488PropertiesDialog.UpdatePropertiesDialog ();
            }

            // Cleared before each showing so the flag reflects only the result of this showing.
            m_userOKdAgt488PropertyChanges = false;
            DialogResult result = m_agt488PropertiesDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                m_userOKdAgt488PropertyChanges = true;
            }
            else
            {
                m_userOKdAgt488PropertyChanges = false;
            }
        }

        //======================================================================

        private void IocInterfaceGpibPciPropertiesDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Disposing and dropping the advanced dialog means the next click builds a fresh one
            // from the element.
            if (m_agt488PropertiesDialog != null)
            {
                // Unsubscribing before disposal means the discarded dialog's event list no longer
                // refers to this form.
                m_agt488PropertiesDialog.SendPropertiesViewEvent -= new IocElementPropertiesViewEventHandler (this.ReceiveIocElementPropertiesDialogEvent);
                m_agt488PropertiesDialog.Dispose();
                m_agt488PropertiesDialog = null;
            }
        }
    }
}
