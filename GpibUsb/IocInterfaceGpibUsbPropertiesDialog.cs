/*
 * A properties dialog for a GPIB-USB interface element that copies the element's settings into
 * form controls and writes them back. UpdatePropertiesDialog fills the auto-discover check box,
 * the VISA name, SICL address, logical unit and bus address controls from the element.
 * UpdateIocElement reverses that, leaving a model value unchanged when its drop-down has no
 * selection. A secondary Agt488 dialog is created on the first button click and kept for the life
 * of this form. Its edits reach the model only if its most recent showing ended with OK. The Load
 * handler adjusts the title and action text by the element's PnpModel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Agilent.TMFramework.Connectivity.Model;
using Agilent.TMFramework.Connectivity.Model.DerivedElements;

namespace Agilent.TMFramework.Connectivity
{
    /// <summary>
    /// Used to retrieve or modify the data model associated with an
    /// <see cref="IocInterfaceGpibUsb"/> object.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This dialog is reponsible for showing the GPIB-USB settings, but it does so indirectly. The
    /// actual GUI page which contains this information appears as a tabbed "view" in the
    /// <see cref="IocInterfacePropertiesDialog"/>.
    /// </para>
    /// </remarks>
    public class IocInterfaceGpibUsbPropertiesDialog :
        IocInterfaceGpibPropertiesDialog
    {

        // Fields
        private      System.Windows.Forms.Label      m_visaNameLabel;
        private      System.Windows.Forms.Label      m_busAddressLabel;
        private      System.Windows.Forms.Label      m_siclNameLabel;
        private      System.Windows.Forms.Label      m_logicalUnitLabel;
        private      System.Windows.Forms.ComboBox   m_busAddressComboBox;
        private      System.Windows.Forms.ComboBox   m_visaNameComboBox;
        private      System.Windows.Forms.CheckBox   m_autoDiscoverCheckBox;
        private      SiclAddressInputControl   m_siclAddressInputControl;
        private System.Windows.Forms.ErrorProvider m_errorProvider;
        private System.Windows.Forms.Button m_agt488PropertiesButton;


        private   System.Windows.Forms.ComboBox      m_logicalUnitComboBox;

        /// <summary>
        /// Assigned only by the three-argument constructor; it stays null with the parameterless
        /// one, so Load and both Update methods need that constructor.
        /// </summary>
        private   IocInterfaceGpibUsb   m_iocInterfaceGpibUsb = null;

        /// <summary>
        /// Created on the first click of the Agt488 button and reused afterwards, so edits made in
        /// it survive closing and reopening it; disposed by this form's Dispose.
        /// </summary>
        private Agt488PropertiesDialog m_agt488PropertiesDialog = null;

        /// <summary>
        /// True only while the subdialog's last ShowDialog returned OK; UpdateIocElement checks it
        /// before pushing any subdialog changes.
        /// </summary>
        private bool m_userOKdAgt488PropertyChanges = false;

        /// <summary>
        /// Required designer variable. 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructs a new instance of this class.
        /// </summary>
        public IocInterfaceGpibUsbPropertiesDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Constructs the dialog for the given interface.
        /// </summary>
        public IocInterfaceGpibUsbPropertiesDialog(IocElement element, IocModel model, ApplicationServices services)
            : base(element, model, services)
        {
            InitializeComponent();
            // Runs after the base constructor and InitializeComponent; the cast throws
            // InvalidCastException if the element is not an IocInterfaceGpibUsb.
            m_iocInterfaceGpibUsb = (IocInterfaceGpibUsb)element;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing) {
                // The subdialog is not registered in components, so it has to be disposed
                // explicitly here.
                if (m_agt488PropertiesDialog != null) {
                    m_agt488PropertiesDialog.Dispose();
                }
                // Releases the designer-created components, after the Agt488 subdialog created by
                // the button handler.
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Automatically generated method - DON'T USE THIS METHOD!
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IocInterfaceGpibUsbPropertiesDialog));
            this.m_visaNameLabel = new System.Windows.Forms.Label();
            this.m_siclNameLabel = new System.Windows.Forms.Label();
            this.m_logicalUnitLabel = new System.Windows.Forms.Label();
            this.m_logicalUnitComboBox = new System.Windows.Forms.ComboBox();
            this.m_busAddressLabel = new System.Windows.Forms.Label();
            this.m_busAddressComboBox = new System.Windows.Forms.ComboBox();
            this.m_visaNameComboBox = new System.Windows.Forms.ComboBox();
            this.m_autoDiscoverCheckBox = new System.Windows.Forms.CheckBox();
            this.m_siclAddressInputControl = new Agilent.TMFramework.Connectivity.SiclAddressInputControl();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider();
            this.m_agt488PropertiesButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = ((System.Drawing.Point)(resources.GetObject("buttonOK.Location")));
            this.buttonOK.Name = "buttonOK";
            this.m_toolTips.SetToolTip(this.buttonOK, resources.GetString("buttonOK.ToolTip"));
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = ((System.Drawing.Point)(resources.GetObject("buttonCancel.Location")));
            this.buttonCancel.Name = "buttonCancel";
            this.m_toolTips.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
            // 
            // m_helpButton
            // 
            this.m_helpButton.Location = ((System.Drawing.Point)(resources.GetObject("m_helpButton.Location")));
            this.m_helpButton.Name = "m_helpButton";
            this.m_toolTips.SetToolTip(this.m_helpButton, resources.GetString("m_helpButton.ToolTip"));
            // 
            // m_visaNameLabel
            // 
            this.m_visaNameLabel.AccessibleDescription = resources.GetString("m_visaNameLabel.AccessibleDescription");
            this.m_visaNameLabel.AccessibleName = resources.GetString("m_visaNameLabel.AccessibleName");
            this.m_visaNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_visaNameLabel.Anchor")));
            this.m_visaNameLabel.AutoSize = ((bool)(resources.GetObject("m_visaNameLabel.AutoSize")));
            this.m_visaNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_visaNameLabel.Dock")));
            this.m_visaNameLabel.Enabled = ((bool)(resources.GetObject("m_visaNameLabel.Enabled")));
            this.m_errorProvider.SetError(this.m_visaNameLabel, resources.GetString("m_visaNameLabel.Error"));
            this.m_visaNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_visaNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_visaNameLabel.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_visaNameLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_visaNameLabel.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_visaNameLabel, ((int)(resources.GetObject("m_visaNameLabel.IconPadding"))));
            this.m_visaNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_visaNameLabel.Image")));
            this.m_visaNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_visaNameLabel.ImageAlign")));
            this.m_visaNameLabel.ImageIndex = ((int)(resources.GetObject("m_visaNameLabel.ImageIndex")));
            this.m_visaNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_visaNameLabel.ImeMode")));
            this.m_visaNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_visaNameLabel.Location")));
            this.m_visaNameLabel.Name = "m_visaNameLabel";
            this.m_visaNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_visaNameLabel.RightToLeft")));
            this.m_visaNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_visaNameLabel.Size")));
            this.m_visaNameLabel.TabIndex = ((int)(resources.GetObject("m_visaNameLabel.TabIndex")));
            this.m_visaNameLabel.Text = resources.GetString("m_visaNameLabel.Text");
            this.m_visaNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_visaNameLabel.TextAlign")));
            this.m_toolTips.SetToolTip(this.m_visaNameLabel, resources.GetString("m_visaNameLabel.ToolTip"));
            this.m_visaNameLabel.Visible = ((bool)(resources.GetObject("m_visaNameLabel.Visible")));
            // 
            // m_siclNameLabel
            // 
            this.m_siclNameLabel.AccessibleDescription = resources.GetString("m_siclNameLabel.AccessibleDescription");
            this.m_siclNameLabel.AccessibleName = resources.GetString("m_siclNameLabel.AccessibleName");
            this.m_siclNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_siclNameLabel.Anchor")));
            this.m_siclNameLabel.AutoSize = ((bool)(resources.GetObject("m_siclNameLabel.AutoSize")));
            this.m_siclNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_siclNameLabel.Dock")));
            this.m_siclNameLabel.Enabled = ((bool)(resources.GetObject("m_siclNameLabel.Enabled")));
            this.m_errorProvider.SetError(this.m_siclNameLabel, resources.GetString("m_siclNameLabel.Error"));
            this.m_siclNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_siclNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_siclNameLabel.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_siclNameLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_siclNameLabel.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_siclNameLabel, ((int)(resources.GetObject("m_siclNameLabel.IconPadding"))));
            this.m_siclNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_siclNameLabel.Image")));
            this.m_siclNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_siclNameLabel.ImageAlign")));
            this.m_siclNameLabel.ImageIndex = ((int)(resources.GetObject("m_siclNameLabel.ImageIndex")));
            this.m_siclNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_siclNameLabel.ImeMode")));
            this.m_siclNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_siclNameLabel.Location")));
            this.m_siclNameLabel.Name = "m_siclNameLabel";
            this.m_siclNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_siclNameLabel.RightToLeft")));
            this.m_siclNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_siclNameLabel.Size")));
            this.m_siclNameLabel.TabIndex = ((int)(resources.GetObject("m_siclNameLabel.TabIndex")));
            this.m_siclNameLabel.Text = resources.GetString("m_siclNameLabel.Text");
            this.m_siclNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_siclNameLabel.TextAlign")));
            this.m_toolTips.SetToolTip(this.m_siclNameLabel, resources.GetString("m_siclNameLabel.ToolTip"));
            this.m_siclNameLabel.Visible = ((bool)(resources.GetObject("m_siclNameLabel.Visible")));
            // 
            // m_logicalUnitLabel
            // 
            this.m_logicalUnitLabel.AccessibleDescription = resources.GetString("m_logicalUnitLabel.AccessibleDescription");
            this.m_logicalUnitLabel.AccessibleName = resources.GetString("m_logicalUnitLabel.AccessibleName");
            this.m_logicalUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_logicalUnitLabel.Anchor")));
            this.m_logicalUnitLabel.AutoSize = ((bool)(resources.GetObject("m_logicalUnitLabel.AutoSize")));
            this.m_logicalUnitLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_logicalUnitLabel.Dock")));
            this.m_logicalUnitLabel.Enabled = ((bool)(resources.GetObject("m_logicalUnitLabel.Enabled")));
            this.m_errorProvider.SetError(this.m_logicalUnitLabel, resources.GetString("m_logicalUnitLabel.Error"));
            this.m_logicalUnitLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_logicalUnitLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_logicalUnitLabel.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_logicalUnitLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_logicalUnitLabel.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_logicalUnitLabel, ((int)(resources.GetObject("m_logicalUnitLabel.IconPadding"))));
            this.m_logicalUnitLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_logicalUnitLabel.Image")));
            this.m_logicalUnitLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_logicalUnitLabel.ImageAlign")));
            this.m_logicalUnitLabel.ImageIndex = ((int)(resources.GetObject("m_logicalUnitLabel.ImageIndex")));
            this.m_logicalUnitLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_logicalUnitLabel.ImeMode")));
            this.m_logicalUnitLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_logicalUnitLabel.Location")));
            this.m_logicalUnitLabel.Name = "m_logicalUnitLabel";
            this.m_logicalUnitLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_logicalUnitLabel.RightToLeft")));
            this.m_logicalUnitLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_logicalUnitLabel.Size")));
            this.m_logicalUnitLabel.TabIndex = ((int)(resources.GetObject("m_logicalUnitLabel.TabIndex")));
            this.m_logicalUnitLabel.Text = resources.GetString("m_logicalUnitLabel.Text");
            this.m_logicalUnitLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_logicalUnitLabel.TextAlign")));
            this.m_toolTips.SetToolTip(this.m_logicalUnitLabel, resources.GetString("m_logicalUnitLabel.ToolTip"));
            this.m_logicalUnitLabel.Visible = ((bool)(resources.GetObject("m_logicalUnitLabel.Visible")));
            // 
            // m_logicalUnitComboBox
            // 
            this.m_logicalUnitComboBox.AccessibleDescription = resources.GetString("m_logicalUnitComboBox.AccessibleDescription");
            this.m_logicalUnitComboBox.AccessibleName = resources.GetString("m_logicalUnitComboBox.AccessibleName");
            this.m_logicalUnitComboBox.AllowDrop = true;
            this.m_logicalUnitComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_logicalUnitComboBox.Anchor")));
            this.m_logicalUnitComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_logicalUnitComboBox.BackgroundImage")));
            this.m_logicalUnitComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_logicalUnitComboBox.Dock")));
            this.m_logicalUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_logicalUnitComboBox.Enabled = ((bool)(resources.GetObject("m_logicalUnitComboBox.Enabled")));
            this.m_errorProvider.SetError(this.m_logicalUnitComboBox, resources.GetString("m_logicalUnitComboBox.Error"));
            this.m_logicalUnitComboBox.Font = ((System.Drawing.Font)(resources.GetObject("m_logicalUnitComboBox.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_logicalUnitComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_logicalUnitComboBox.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_logicalUnitComboBox, ((int)(resources.GetObject("m_logicalUnitComboBox.IconPadding"))));
            this.m_logicalUnitComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_logicalUnitComboBox.ImeMode")));
            this.m_logicalUnitComboBox.IntegralHeight = ((bool)(resources.GetObject("m_logicalUnitComboBox.IntegralHeight")));
            this.m_logicalUnitComboBox.ItemHeight = ((int)(resources.GetObject("m_logicalUnitComboBox.ItemHeight")));
            this.m_logicalUnitComboBox.Location = ((System.Drawing.Point)(resources.GetObject("m_logicalUnitComboBox.Location")));
            this.m_logicalUnitComboBox.MaxDropDownItems = ((int)(resources.GetObject("m_logicalUnitComboBox.MaxDropDownItems")));
            this.m_logicalUnitComboBox.MaxLength = ((int)(resources.GetObject("m_logicalUnitComboBox.MaxLength")));
            this.m_logicalUnitComboBox.Name = "m_logicalUnitComboBox";
            this.m_logicalUnitComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_logicalUnitComboBox.RightToLeft")));
            this.m_logicalUnitComboBox.Size = ((System.Drawing.Size)(resources.GetObject("m_logicalUnitComboBox.Size")));
            this.m_logicalUnitComboBox.TabIndex = ((int)(resources.GetObject("m_logicalUnitComboBox.TabIndex")));
            this.m_logicalUnitComboBox.Text = resources.GetString("m_logicalUnitComboBox.Text");
            this.m_toolTips.SetToolTip(this.m_logicalUnitComboBox, resources.GetString("m_logicalUnitComboBox.ToolTip"));
            this.m_logicalUnitComboBox.Visible = ((bool)(resources.GetObject("m_logicalUnitComboBox.Visible")));
            // 
            // m_busAddressLabel
            // 
            this.m_busAddressLabel.AccessibleDescription = resources.GetString("m_busAddressLabel.AccessibleDescription");
            this.m_busAddressLabel.AccessibleName = resources.GetString("m_busAddressLabel.AccessibleName");
            this.m_busAddressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_busAddressLabel.Anchor")));
            this.m_busAddressLabel.AutoSize = ((bool)(resources.GetObject("m_busAddressLabel.AutoSize")));
            this.m_busAddressLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_busAddressLabel.Dock")));
            this.m_busAddressLabel.Enabled = ((bool)(resources.GetObject("m_busAddressLabel.Enabled")));
            this.m_errorProvider.SetError(this.m_busAddressLabel, resources.GetString("m_busAddressLabel.Error"));
            this.m_busAddressLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_busAddressLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_busAddressLabel.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_busAddressLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_busAddressLabel.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_busAddressLabel, ((int)(resources.GetObject("m_busAddressLabel.IconPadding"))));
            this.m_busAddressLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_busAddressLabel.Image")));
            this.m_busAddressLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_busAddressLabel.ImageAlign")));
            this.m_busAddressLabel.ImageIndex = ((int)(resources.GetObject("m_busAddressLabel.ImageIndex")));
            this.m_busAddressLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_busAddressLabel.ImeMode")));
            this.m_busAddressLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_busAddressLabel.Location")));
            this.m_busAddressLabel.Name = "m_busAddressLabel";
            this.m_busAddressLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_busAddressLabel.RightToLeft")));
            this.m_busAddressLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_busAddressLabel.Size")));
            this.m_busAddressLabel.TabIndex = ((int)(resources.GetObject("m_busAddressLabel.TabIndex")));
            this.m_busAddressLabel.Text = resources.GetString("m_busAddressLabel.Text");
            this.m_busAddressLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_busAddressLabel.TextAlign")));
            this.m_toolTips.SetToolTip(this.m_busAddressLabel, resources.GetString("m_busAddressLabel.ToolTip"));
            this.m_busAddressLabel.Visible = ((bool)(resources.GetObject("m_busAddressLabel.Visible")));
            // 
            // m_busAddressComboBox
            // 
            this.m_busAddressComboBox.AccessibleDescription = resources.GetString("m_busAddressComboBox.AccessibleDescription");
            this.m_busAddressComboBox.AccessibleName = resources.GetString("m_busAddressComboBox.AccessibleName");
            this.m_busAddressComboBox.AllowDrop = true;
            this.m_busAddressComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_busAddressComboBox.Anchor")));
            this.m_busAddressComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_busAddressComboBox.BackgroundImage")));
            this.m_busAddressComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_busAddressComboBox.Dock")));
            this.m_busAddressComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_busAddressComboBox.Enabled = ((bool)(resources.GetObject("m_busAddressComboBox.Enabled")));
            this.m_errorProvider.SetError(this.m_busAddressComboBox, resources.GetString("m_busAddressComboBox.Error"));
            this.m_busAddressComboBox.Font = ((System.Drawing.Font)(resources.GetObject("m_busAddressComboBox.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_busAddressComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_busAddressComboBox.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_busAddressComboBox, ((int)(resources.GetObject("m_busAddressComboBox.IconPadding"))));
            this.m_busAddressComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_busAddressComboBox.ImeMode")));
            this.m_busAddressComboBox.IntegralHeight = ((bool)(resources.GetObject("m_busAddressComboBox.IntegralHeight")));
            this.m_busAddressComboBox.ItemHeight = ((int)(resources.GetObject("m_busAddressComboBox.ItemHeight")));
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
            this.m_busAddressComboBox.Location = ((System.Drawing.Point)(resources.GetObject("m_busAddressComboBox.Location")));
            this.m_busAddressComboBox.MaxDropDownItems = ((int)(resources.GetObject("m_busAddressComboBox.MaxDropDownItems")));
            this.m_busAddressComboBox.MaxLength = ((int)(resources.GetObject("m_busAddressComboBox.MaxLength")));
            this.m_busAddressComboBox.Name = "m_busAddressComboBox";
            this.m_busAddressComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_busAddressComboBox.RightToLeft")));
            this.m_busAddressComboBox.Size = ((System.Drawing.Size)(resources.GetObject("m_busAddressComboBox.Size")));
            this.m_busAddressComboBox.TabIndex = ((int)(resources.GetObject("m_busAddressComboBox.TabIndex")));
            this.m_busAddressComboBox.Text = resources.GetString("m_busAddressComboBox.Text");
            this.m_toolTips.SetToolTip(this.m_busAddressComboBox, resources.GetString("m_busAddressComboBox.ToolTip"));
            this.m_busAddressComboBox.Visible = ((bool)(resources.GetObject("m_busAddressComboBox.Visible")));
            // 
            // m_visaNameComboBox
            // 
            this.m_visaNameComboBox.AccessibleDescription = resources.GetString("m_visaNameComboBox.AccessibleDescription");
            this.m_visaNameComboBox.AccessibleName = resources.GetString("m_visaNameComboBox.AccessibleName");
            this.m_visaNameComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_visaNameComboBox.Anchor")));
            this.m_visaNameComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_visaNameComboBox.BackgroundImage")));
            this.m_visaNameComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_visaNameComboBox.Dock")));
            this.m_visaNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_visaNameComboBox.Enabled = ((bool)(resources.GetObject("m_visaNameComboBox.Enabled")));
            this.m_errorProvider.SetError(this.m_visaNameComboBox, resources.GetString("m_visaNameComboBox.Error"));
            this.m_visaNameComboBox.Font = ((System.Drawing.Font)(resources.GetObject("m_visaNameComboBox.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_visaNameComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_visaNameComboBox.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_visaNameComboBox, ((int)(resources.GetObject("m_visaNameComboBox.IconPadding"))));
            this.m_visaNameComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_visaNameComboBox.ImeMode")));
            this.m_visaNameComboBox.IntegralHeight = ((bool)(resources.GetObject("m_visaNameComboBox.IntegralHeight")));
            this.m_visaNameComboBox.ItemHeight = ((int)(resources.GetObject("m_visaNameComboBox.ItemHeight")));
            this.m_visaNameComboBox.Location = ((System.Drawing.Point)(resources.GetObject("m_visaNameComboBox.Location")));
            this.m_visaNameComboBox.MaxDropDownItems = ((int)(resources.GetObject("m_visaNameComboBox.MaxDropDownItems")));
            this.m_visaNameComboBox.MaxLength = ((int)(resources.GetObject("m_visaNameComboBox.MaxLength")));
            this.m_visaNameComboBox.Name = "m_visaNameComboBox";
            this.m_visaNameComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_visaNameComboBox.RightToLeft")));
            this.m_visaNameComboBox.Size = ((System.Drawing.Size)(resources.GetObject("m_visaNameComboBox.Size")));
            this.m_visaNameComboBox.TabIndex = ((int)(resources.GetObject("m_visaNameComboBox.TabIndex")));
            this.m_visaNameComboBox.Text = resources.GetString("m_visaNameComboBox.Text");
            this.m_toolTips.SetToolTip(this.m_visaNameComboBox, resources.GetString("m_visaNameComboBox.ToolTip"));
            this.m_visaNameComboBox.Visible = ((bool)(resources.GetObject("m_visaNameComboBox.Visible")));
            // 
            // m_autoDiscoverCheckBox
            // 
            this.m_autoDiscoverCheckBox.AccessibleDescription = resources.GetString("m_autoDiscoverCheckBox.AccessibleDescription");
            this.m_autoDiscoverCheckBox.AccessibleName = resources.GetString("m_autoDiscoverCheckBox.AccessibleName");
            this.m_autoDiscoverCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_autoDiscoverCheckBox.Anchor")));
            this.m_autoDiscoverCheckBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_autoDiscoverCheckBox.Appearance")));
            this.m_autoDiscoverCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_autoDiscoverCheckBox.BackgroundImage")));
            this.m_autoDiscoverCheckBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_autoDiscoverCheckBox.CheckAlign")));
            this.m_autoDiscoverCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_autoDiscoverCheckBox.Dock")));
            this.m_autoDiscoverCheckBox.Enabled = ((bool)(resources.GetObject("m_autoDiscoverCheckBox.Enabled")));
            this.m_errorProvider.SetError(this.m_autoDiscoverCheckBox, resources.GetString("m_autoDiscoverCheckBox.Error"));
            this.m_autoDiscoverCheckBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_autoDiscoverCheckBox.FlatStyle")));
            this.m_autoDiscoverCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("m_autoDiscoverCheckBox.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_autoDiscoverCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_autoDiscoverCheckBox.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_autoDiscoverCheckBox, ((int)(resources.GetObject("m_autoDiscoverCheckBox.IconPadding"))));
            this.m_autoDiscoverCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("m_autoDiscoverCheckBox.Image")));
            this.m_autoDiscoverCheckBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_autoDiscoverCheckBox.ImageAlign")));
            this.m_autoDiscoverCheckBox.ImageIndex = ((int)(resources.GetObject("m_autoDiscoverCheckBox.ImageIndex")));
            this.m_autoDiscoverCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_autoDiscoverCheckBox.ImeMode")));
            this.m_autoDiscoverCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("m_autoDiscoverCheckBox.Location")));
            this.m_autoDiscoverCheckBox.Name = "m_autoDiscoverCheckBox";
            this.m_autoDiscoverCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_autoDiscoverCheckBox.RightToLeft")));
            this.m_autoDiscoverCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("m_autoDiscoverCheckBox.Size")));
            this.m_autoDiscoverCheckBox.TabIndex = ((int)(resources.GetObject("m_autoDiscoverCheckBox.TabIndex")));
            this.m_autoDiscoverCheckBox.Text = resources.GetString("m_autoDiscoverCheckBox.Text");
            this.m_autoDiscoverCheckBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_autoDiscoverCheckBox.TextAlign")));
            this.m_toolTips.SetToolTip(this.m_autoDiscoverCheckBox, resources.GetString("m_autoDiscoverCheckBox.ToolTip"));
            this.m_autoDiscoverCheckBox.Visible = ((bool)(resources.GetObject("m_autoDiscoverCheckBox.Visible")));
            // 
            // m_siclAddressInputControl
            // 
            this.m_siclAddressInputControl.AccessibleDescription = resources.GetString("m_siclAddressInputControl.AccessibleDescription");
            this.m_siclAddressInputControl.AccessibleName = resources.GetString("m_siclAddressInputControl.AccessibleName");
            this.m_siclAddressInputControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_siclAddressInputControl.Anchor")));
            this.m_siclAddressInputControl.AutoScroll = ((bool)(resources.GetObject("m_siclAddressInputControl.AutoScroll")));
            this.m_siclAddressInputControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_siclAddressInputControl.AutoScrollMargin")));
            this.m_siclAddressInputControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_siclAddressInputControl.AutoScrollMinSize")));
            this.m_siclAddressInputControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_siclAddressInputControl.BackgroundImage")));
            this.m_siclAddressInputControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_siclAddressInputControl.Dock")));
            this.m_siclAddressInputControl.Enabled = ((bool)(resources.GetObject("m_siclAddressInputControl.Enabled")));
            this.m_errorProvider.SetError(this.m_siclAddressInputControl, resources.GetString("m_siclAddressInputControl.Error"));
            this.m_siclAddressInputControl.Font = ((System.Drawing.Font)(resources.GetObject("m_siclAddressInputControl.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_siclAddressInputControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_siclAddressInputControl.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_siclAddressInputControl, ((int)(resources.GetObject("m_siclAddressInputControl.IconPadding"))));
            this.m_siclAddressInputControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_siclAddressInputControl.ImeMode")));
            this.m_siclAddressInputControl.Location = ((System.Drawing.Point)(resources.GetObject("m_siclAddressInputControl.Location")));
            this.m_siclAddressInputControl.Name = "m_siclAddressInputControl";
            this.m_siclAddressInputControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_siclAddressInputControl.RightToLeft")));
            this.m_siclAddressInputControl.Size = ((System.Drawing.Size)(resources.GetObject("m_siclAddressInputControl.Size")));
            this.m_siclAddressInputControl.TabIndex = ((int)(resources.GetObject("m_siclAddressInputControl.TabIndex")));
            this.m_toolTips.SetToolTip(this.m_siclAddressInputControl, resources.GetString("m_siclAddressInputControl.ToolTip"));
            this.m_siclAddressInputControl.Visible = ((bool)(resources.GetObject("m_siclAddressInputControl.Visible")));
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.ContainerControl = this;
            this.m_errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("m_errorProvider.Icon")));
            // 
            // m_agt488PropertiesButton
            // 
            this.m_agt488PropertiesButton.AccessibleDescription = resources.GetString("m_agt488PropertiesButton.AccessibleDescription");
            this.m_agt488PropertiesButton.AccessibleName = resources.GetString("m_agt488PropertiesButton.AccessibleName");
            this.m_agt488PropertiesButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_agt488PropertiesButton.Anchor")));
            this.m_agt488PropertiesButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_agt488PropertiesButton.BackgroundImage")));
            this.m_agt488PropertiesButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_agt488PropertiesButton.Dock")));
            this.m_agt488PropertiesButton.Enabled = ((bool)(resources.GetObject("m_agt488PropertiesButton.Enabled")));
            this.m_errorProvider.SetError(this.m_agt488PropertiesButton, resources.GetString("m_agt488PropertiesButton.Error"));
            this.m_agt488PropertiesButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_agt488PropertiesButton.FlatStyle")));
            this.m_agt488PropertiesButton.Font = ((System.Drawing.Font)(resources.GetObject("m_agt488PropertiesButton.Font")));
            this.m_errorProvider.SetIconAlignment(this.m_agt488PropertiesButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_agt488PropertiesButton.IconAlignment"))));
            this.m_errorProvider.SetIconPadding(this.m_agt488PropertiesButton, ((int)(resources.GetObject("m_agt488PropertiesButton.IconPadding"))));
            this.m_agt488PropertiesButton.Image = ((System.Drawing.Image)(resources.GetObject("m_agt488PropertiesButton.Image")));
            this.m_agt488PropertiesButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_agt488PropertiesButton.ImageAlign")));
            this.m_agt488PropertiesButton.ImageIndex = ((int)(resources.GetObject("m_agt488PropertiesButton.ImageIndex")));
            this.m_agt488PropertiesButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_agt488PropertiesButton.ImeMode")));
            this.m_agt488PropertiesButton.Location = ((System.Drawing.Point)(resources.GetObject("m_agt488PropertiesButton.Location")));
            this.m_agt488PropertiesButton.Name = "m_agt488PropertiesButton";
            this.m_agt488PropertiesButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_agt488PropertiesButton.RightToLeft")));
            this.m_agt488PropertiesButton.Size = ((System.Drawing.Size)(resources.GetObject("m_agt488PropertiesButton.Size")));
            this.m_agt488PropertiesButton.TabIndex = ((int)(resources.GetObject("m_agt488PropertiesButton.TabIndex")));
            this.m_agt488PropertiesButton.Text = resources.GetString("m_agt488PropertiesButton.Text");
            this.m_agt488PropertiesButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_agt488PropertiesButton.TextAlign")));
            this.m_toolTips.SetToolTip(this.m_agt488PropertiesButton, resources.GetString("m_agt488PropertiesButton.ToolTip"));
            this.m_agt488PropertiesButton.Visible = ((bool)(resources.GetObject("m_agt488PropertiesButton.Visible")));
            this.m_agt488PropertiesButton.Click += new System.EventHandler(this.m_agt488PropertiesButton_Click);
            // 
            // IocInterfaceGpibUsbPropertiesDialog
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.m_agt488PropertiesButton);
            this.Controls.Add(this.m_siclAddressInputControl);
            this.Controls.Add(this.m_autoDiscoverCheckBox);
            this.Controls.Add(this.m_visaNameComboBox);
            this.Controls.Add(this.m_busAddressComboBox);
            this.Controls.Add(this.m_busAddressLabel);
            this.Controls.Add(this.m_logicalUnitComboBox);
            this.Controls.Add(this.m_logicalUnitLabel);
            this.Controls.Add(this.m_siclNameLabel);
            this.Controls.Add(this.m_visaNameLabel);
            this.DialogActionVisible = true;
            this.DialogTitle = "";
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "IocInterfaceGpibUsbPropertiesDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.m_toolTips.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.IocInterfaceGpibUsbPropertiesDialog_Load);
            this.Controls.SetChildIndex(this.m_helpButton, 0);
            this.Controls.SetChildIndex(this.buttonOK, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.m_visaNameLabel, 0);
            this.Controls.SetChildIndex(this.m_siclNameLabel, 0);
            this.Controls.SetChildIndex(this.m_logicalUnitLabel, 0);
            this.Controls.SetChildIndex(this.m_logicalUnitComboBox, 0);
            this.Controls.SetChildIndex(this.m_busAddressLabel, 0);
            this.Controls.SetChildIndex(this.m_busAddressComboBox, 0);
            this.Controls.SetChildIndex(this.m_visaNameComboBox, 0);
            this.Controls.SetChildIndex(this.m_autoDiscoverCheckBox, 0);
            this.Controls.SetChildIndex(this.m_siclAddressInputControl, 0);
            this.Controls.SetChildIndex(this.m_agt488PropertiesButton, 0);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Displays the specified IO configuraion data in their respective GUI controls.
        /// </summary>
        public override void UpdatePropertiesDialog()
        {
            // The base class fills its own shared controls before the GPIB-USB specific ones
            // below.
            base.UpdatePropertiesDialog();

            m_autoDiscoverCheckBox.Checked = m_iocInterfaceGpibUsb.DeviceDiscoveryEnabled;

            // Note: Due to Agilent and third-party defined API's, visaInterfaceId's and siclInterfaceId's have been
            // renamed and swapped.  A visaInterfaceId is derived from the siclInterfaceId defined during the Connection
            // Expert installation and is the only id that users will be exposed to in Connection Expert.  Underlying
            // code (for discovering and initializing I/O instruments) still uses either id depending on the API used.
            // For example, Agilent IO Libraries uses the visaInterfaceId to create a viOpen call and the  third-party
            // Unified Messaging System (UMS) uses the siclInterfaceId for its device access calls.  IocAgents define
            // these ID's and ProductList.xml defines how they're used.

            string visaInterfaceId = m_iocInterfaceGpibUsb.VisaInterfaceId;
            // The GPIB interface type, not a USB one, selects which VISA names are offered.
            base.FillAvailableVisaInterfaceIds(
                VisaInterfaceType.Gpib, m_visaNameComboBox, visaInterfaceId);

            // We encapsulate the siclAddressInputControl behavior in its own GUI control, so we pass it
            // a dummy combo box for its use.  The SICL name is a freeform entry text box.
            string  siclInterfaceId = m_iocInterfaceGpibUsb.SiclInterfaceId;
            // This combo box is never added to the form; it only carries the candidate SICL ids
            // into the input control, which owns the actual editing.
            ComboBox tempComboBox   = new ComboBox();
            base.FillAvailableSiclInterfaceIds(VisaInterfaceType.Gpib, tempComboBox, siclInterfaceId);
            m_siclAddressInputControl.Setup(tempComboBox, siclInterfaceId, m_IocModel);

            string      logicalUnit = m_iocInterfaceGpibUsb.LogicalUnit;
            // The logical unit list is filled the same way, with the element's current value
            // passed in.
            base.FillAvailableLogicalUnits(VisaInterfaceType.Gpib, m_logicalUnitComboBox, logicalUnit);

            // We'll pass the primary address of the interface as the alias in case there happens
            // to be an instrument device defined with the same address, which is entirely common.  We don't
            // provide the SICL address since during 'interface discovery' no interface is open to this SICL address.
            string busAddress = m_iocInterfaceGpibUsb.BusAddress.ToString();
            string hashKey = m_iocInterfaceGpibUsb.HashKey;
            // The bus address goes in as a string, so the element's numeric value is rendered with
            // ToString before the combo is filled.
            base.FillAvailablePrimaryAddresses(
                VisaInterfaceType.Gpib, m_busAddressComboBox, busAddress, hashKey);
        }

        /// <summary>
        /// Assigns any user configured values from this dialog to the property model.
        /// </summary>
        public override void UpdateIocElement()
        {
            base.UpdateIocElement();

            // Note: Due to Agilent and third-party defined API's, visaInterfaceId's and siclInterfaceId's have been
            // renamed and swapped.  A visaInterfaceId is derived from the siclInterfaceId defined during the Connection
            // Expert installation and is the only id that users will be exposed to in Connection Expert.  Underlying
            // code (for discovering and initializing I/O instruments) still uses either id depending on the API used.
            // For example, Agilent IO Libraries uses the visaInterfaceId to create a viOpen call and the  third-party
            // Unified Messaging System (UMS) uses the siclInterfaceId for its device access calls.  IocAgents define
            // these ID's and ProductList.xml defines how they're used.

            m_iocInterfaceGpibUsb.DeviceDiscoveryEnabled = m_autoDiscoverCheckBox.Checked;

            // The drop-downs use DropDownList style, so SelectedIndex is -1 only when nothing was
            // chosen; the model keeps its old value then.
            if (m_visaNameComboBox.SelectedIndex >= 0) {
                m_iocInterfaceGpibUsb.VisaInterfaceId = m_visaNameComboBox.SelectedItem.ToString();
            }

            // We encapsulate the siclAddressInputControl behavior in its own GUI control, so we pass it
            // a dummy combo box for its use.  The SICL name is a freeform entry text box.
            m_iocInterfaceGpibUsb.SiclInterfaceId = m_siclAddressInputControl.SiclAddress;

            if (m_logicalUnitComboBox.SelectedIndex >= 0) {
                m_iocInterfaceGpibUsb.LogicalUnit = m_logicalUnitComboBox.SelectedItem.ToString();
            }

            if (m_busAddressComboBox.SelectedIndex >= 0) {
                // The base helper converts the selected entry into the element's bus address type
                // rather than this method parsing the text.
                m_iocInterfaceGpibUsb.BusAddress = GetSelectedBusAddress(m_busAddressComboBox);
            }

            // Like the Agt488 property push below, this runs only when the user's most recent use
            // of the subdialog ended with OK, so edits cancelled there are not written.
            if ((m_agt488PropertiesDialog != null) && m_userOKdAgt488PropertyChanges) {
                m_agt488PropertiesDialog.UpdateIocElement();
            }

            if ((m_agt488PropertiesDialog != null) && m_userOKdAgt488PropertyChanges)
            {
                // A second push from the subdialog, run after its element update and under the
                // same OK-only guard.
                m_agt488PropertiesDialog.UpdateAgt488Properties();
            }
        }

        private void IocInterfaceGpibUsbPropertiesDialog_Load(object sender, System.EventArgs e)
        {
            // Rename dialog based on the type of interface
            string propertiesTitle = ResMgr.GetString("ViewTitle");
            // Both strings come from the resource manager and are rewritten below before being
            // applied.
            string propertiesAction = ResMgr.GetString("DialogSynopsis");

            // Only two PnpModel values change the text; for any other value the resource strings
            // are used as loaded.
            if (m_iocInterfaceGpibUsb.PnpModel.CompareTo("0x00000107") == 0) {
                propertiesTitle = propertiesTitle.Replace("82357", "82357A");
                propertiesAction = propertiesAction.Replace("82357", "82357A");
            } else if (m_iocInterfaceGpibUsb.PnpModel.CompareTo("0x00000718") == 0) {
                // For this model the title and the action text get different replacement text.
                propertiesTitle = propertiesTitle.Replace("82357", "82357B(HighSpeed)");
                propertiesAction = propertiesAction.Replace("82357", "82357B");
            }

            // The title is applied through the base helper together with the element's display
            // name.
            FormatPropertyDialogTitleWithDisplayName(propertiesTitle, m_iocInterfaceGpibUsb);
            DialogAction = propertiesAction;
        }

        private void m_agt488PropertiesButton_Click(object sender, System.EventArgs e)
        {
            // UpdatePropertiesDialog runs only when the subdialog is created, so later openings
            // show the subdialog's own last state rather than re-reading the model.
            if (m_agt488PropertiesDialog == null) {
                m_agt488PropertiesDialog = new Agt488PropertiesDialog(
                    m_iocInterfaceGpibUsb, this.m_help);
                m_agt488PropertiesDialog.UpdatePropertiesDialog();
            }
            // Cleared before showing so that a Cancel after an earlier OK discards that earlier
            // approval too.
            m_userOKdAgt488PropertyChanges = false;

            DialogResult dr = m_agt488PropertiesDialog.ShowDialog();
            if (dr == DialogResult.OK) {
                m_userOKdAgt488PropertyChanges = true;
            }
            else {
                m_userOKdAgt488PropertyChanges = false;
            }
        }
    }
}
