/*
 * A property panel that shows one GPIB-USB interface element as read-only text and switches
 * between a short and a detailed layout. The three-argument constructor binds the element, and
 * UpdatePropertiesView copies its values into the controls. The More and Less buttons set
 * DetailedView and call UpdateDetailedView, which shows or hides the extra fields. Load runs that
 * same visibility pass once before the panel is first shown. The remaining property button only
 * raises a CustomButtonPressed event for a listener to handle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using Agilent.TMFramework.Connectivity.Model;

namespace Agilent.TMFramework.Connectivity
{
    public class IocInterfaceGpibUsbPropertiesView : IocInterfaceGpibPropertiesView
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.Label m_busAddressLabel;
        private System.Windows.Forms.Label m_serialNumberLabel;
        private System.Windows.Forms.Label m_siclNameLabel;
        private System.Windows.Forms.Label m_logicalUnitLabel;
        /// <summary>
        /// The text boxes below are set read-only, borderless and without tab stops in
        /// InitializeComponent, so the user cannot edit the element through them.
        /// </summary>
        private System.Windows.Forms.TextBox m_visaNameTextBox;
        private System.Windows.Forms.TextBox m_serialNumberTextBox;
        private System.Windows.Forms.TextBox m_busAddressTextBox;
        private System.Windows.Forms.TextBox m_siclNameTextBox;
        private System.Windows.Forms.TextBox m_logicalUnitTextBox;
        private System.Windows.Forms.Button m_lessButton;
        private System.Windows.Forms.Button m_moreButton;
        private System.Windows.Forms.Label m_visaNameLabel;
        private AutoDiscoverControl m_autoDiscoverControl;
        private System.Windows.Forms.PictureBox pictureBox2;
        private BoardNumberControl m_boardNumberControl;
        private System.Windows.Forms.Button m_ag488PropertiesButton;
        /// <summary>
        /// Each control's layout, text, tooltip and visibility come from the ResourceManager for
        /// this type, keyed as "controlName.Property". Layout stays suspended until ResumeLayout at
        /// the end. The closing SetChildIndex calls each move a control to index 0, so the last
        /// one, m_ag488PropertiesButton, ends frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IocInterfaceGpibUsbPropertiesView));
            this.toolTips = new System.Windows.Forms.ToolTip( this.components );
            this.m_visaNameLabel = new System.Windows.Forms.Label();
            this.m_visaNameTextBox = new System.Windows.Forms.TextBox();
            this.m_serialNumberLabel = new System.Windows.Forms.Label();
            this.m_serialNumberTextBox = new System.Windows.Forms.TextBox();
            this.m_busAddressLabel = new System.Windows.Forms.Label();
            this.m_busAddressTextBox = new System.Windows.Forms.TextBox();
            this.m_moreButton = new System.Windows.Forms.Button();
            this.m_siclNameLabel = new System.Windows.Forms.Label();
            this.m_siclNameTextBox = new System.Windows.Forms.TextBox();
            this.m_logicalUnitLabel = new System.Windows.Forms.Label();
            this.m_logicalUnitTextBox = new System.Windows.Forms.TextBox();
            this.m_lessButton = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_autoDiscoverControl = new Agilent.TMFramework.Connectivity.AutoDiscoverControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.m_boardNumberControl = new Agilent.TMFramework.Connectivity.BoardNumberControl();
            this.m_ag488PropertiesButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_visaNameLabel
            // 
            this.m_visaNameLabel.AccessibleDescription = resources.GetString("m_visaNameLabel.AccessibleDescription");
            this.m_visaNameLabel.AccessibleName = resources.GetString("m_visaNameLabel.AccessibleName");
            this.m_visaNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_visaNameLabel.Anchor")));
            this.m_visaNameLabel.AutoSize = ((bool)(resources.GetObject("m_visaNameLabel.AutoSize")));
            this.m_visaNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_visaNameLabel.Dock")));
            this.m_visaNameLabel.Enabled = ((bool)(resources.GetObject("m_visaNameLabel.Enabled")));
            this.m_visaNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_visaNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_visaNameLabel.Font")));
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
            this.toolTips.SetToolTip(this.m_visaNameLabel, resources.GetString("m_visaNameLabel.ToolTip"));
            this.m_visaNameLabel.Visible = ((bool)(resources.GetObject("m_visaNameLabel.Visible")));
            // 
            // m_visaNameTextBox
            // 
            this.m_visaNameTextBox.AccessibleDescription = resources.GetString("m_visaNameTextBox.AccessibleDescription");
            this.m_visaNameTextBox.AccessibleName = resources.GetString("m_visaNameTextBox.AccessibleName");
            this.m_visaNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_visaNameTextBox.Anchor")));
            this.m_visaNameTextBox.AutoSize = ((bool)(resources.GetObject("m_visaNameTextBox.AutoSize")));
            this.m_visaNameTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_visaNameTextBox.BackgroundImage")));
            this.m_visaNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_visaNameTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_visaNameTextBox.Dock")));
            this.m_visaNameTextBox.Enabled = ((bool)(resources.GetObject("m_visaNameTextBox.Enabled")));
            this.m_visaNameTextBox.Font = ((System.Drawing.Font)(resources.GetObject("m_visaNameTextBox.Font")));
            this.m_visaNameTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_visaNameTextBox.ImeMode")));
            this.m_visaNameTextBox.Location = ((System.Drawing.Point)(resources.GetObject("m_visaNameTextBox.Location")));
            this.m_visaNameTextBox.MaxLength = ((int)(resources.GetObject("m_visaNameTextBox.MaxLength")));
            this.m_visaNameTextBox.Multiline = ((bool)(resources.GetObject("m_visaNameTextBox.Multiline")));
            this.m_visaNameTextBox.Name = "m_visaNameTextBox";
            this.m_visaNameTextBox.PasswordChar = ((char)(resources.GetObject("m_visaNameTextBox.PasswordChar")));
            this.m_visaNameTextBox.ReadOnly = true;
            this.m_visaNameTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_visaNameTextBox.RightToLeft")));
            this.m_visaNameTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_visaNameTextBox.ScrollBars")));
            this.m_visaNameTextBox.Size = ((System.Drawing.Size)(resources.GetObject("m_visaNameTextBox.Size")));
            this.m_visaNameTextBox.TabIndex = ((int)(resources.GetObject("m_visaNameTextBox.TabIndex")));
            this.m_visaNameTextBox.TabStop = false;
            this.m_visaNameTextBox.Text = resources.GetString("m_visaNameTextBox.Text");
            this.m_visaNameTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_visaNameTextBox.TextAlign")));
            this.toolTips.SetToolTip(this.m_visaNameTextBox, resources.GetString("m_visaNameTextBox.ToolTip"));
            this.m_visaNameTextBox.Visible = ((bool)(resources.GetObject("m_visaNameTextBox.Visible")));
            this.m_visaNameTextBox.WordWrap = ((bool)(resources.GetObject("m_visaNameTextBox.WordWrap")));
            // 
            // m_serialNumberLabel
            // 
            this.m_serialNumberLabel.AccessibleDescription = resources.GetString("m_serialNumberLabel.AccessibleDescription");
            this.m_serialNumberLabel.AccessibleName = resources.GetString("m_serialNumberLabel.AccessibleName");
            this.m_serialNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_serialNumberLabel.Anchor")));
            this.m_serialNumberLabel.AutoSize = ((bool)(resources.GetObject("m_serialNumberLabel.AutoSize")));
            this.m_serialNumberLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_serialNumberLabel.Dock")));
            this.m_serialNumberLabel.Enabled = ((bool)(resources.GetObject("m_serialNumberLabel.Enabled")));
            this.m_serialNumberLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_serialNumberLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_serialNumberLabel.Font")));
            this.m_serialNumberLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_serialNumberLabel.Image")));
            this.m_serialNumberLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_serialNumberLabel.ImageAlign")));
            this.m_serialNumberLabel.ImageIndex = ((int)(resources.GetObject("m_serialNumberLabel.ImageIndex")));
            this.m_serialNumberLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_serialNumberLabel.ImeMode")));
            this.m_serialNumberLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_serialNumberLabel.Location")));
            this.m_serialNumberLabel.Name = "m_serialNumberLabel";
            this.m_serialNumberLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_serialNumberLabel.RightToLeft")));
            this.m_serialNumberLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_serialNumberLabel.Size")));
            this.m_serialNumberLabel.TabIndex = ((int)(resources.GetObject("m_serialNumberLabel.TabIndex")));
            this.m_serialNumberLabel.Text = resources.GetString("m_serialNumberLabel.Text");
            this.m_serialNumberLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_serialNumberLabel.TextAlign")));
            this.toolTips.SetToolTip(this.m_serialNumberLabel, resources.GetString("m_serialNumberLabel.ToolTip"));
            this.m_serialNumberLabel.Visible = ((bool)(resources.GetObject("m_serialNumberLabel.Visible")));
            // 
            // m_serialNumberTextBox
            // 
            this.m_serialNumberTextBox.AccessibleDescription = resources.GetString("m_serialNumberTextBox.AccessibleDescription");
            this.m_serialNumberTextBox.AccessibleName = resources.GetString("m_serialNumberTextBox.AccessibleName");
            this.m_serialNumberTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_serialNumberTextBox.Anchor")));
            this.m_serialNumberTextBox.AutoSize = ((bool)(resources.GetObject("m_serialNumberTextBox.AutoSize")));
            this.m_serialNumberTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_serialNumberTextBox.BackgroundImage")));
            this.m_serialNumberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_serialNumberTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_serialNumberTextBox.Dock")));
            this.m_serialNumberTextBox.Enabled = ((bool)(resources.GetObject("m_serialNumberTextBox.Enabled")));
            this.m_serialNumberTextBox.Font = ((System.Drawing.Font)(resources.GetObject("m_serialNumberTextBox.Font")));
            this.m_serialNumberTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_serialNumberTextBox.ImeMode")));
            this.m_serialNumberTextBox.Location = ((System.Drawing.Point)(resources.GetObject("m_serialNumberTextBox.Location")));
            this.m_serialNumberTextBox.MaxLength = ((int)(resources.GetObject("m_serialNumberTextBox.MaxLength")));
            this.m_serialNumberTextBox.Multiline = ((bool)(resources.GetObject("m_serialNumberTextBox.Multiline")));
            this.m_serialNumberTextBox.Name = "m_serialNumberTextBox";
            this.m_serialNumberTextBox.PasswordChar = ((char)(resources.GetObject("m_serialNumberTextBox.PasswordChar")));
            this.m_serialNumberTextBox.ReadOnly = true;
            this.m_serialNumberTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_serialNumberTextBox.RightToLeft")));
            this.m_serialNumberTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_serialNumberTextBox.ScrollBars")));
            this.m_serialNumberTextBox.Size = ((System.Drawing.Size)(resources.GetObject("m_serialNumberTextBox.Size")));
            this.m_serialNumberTextBox.TabIndex = ((int)(resources.GetObject("m_serialNumberTextBox.TabIndex")));
            this.m_serialNumberTextBox.TabStop = false;
            this.m_serialNumberTextBox.Text = resources.GetString("m_serialNumberTextBox.Text");
            this.m_serialNumberTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_serialNumberTextBox.TextAlign")));
            this.toolTips.SetToolTip(this.m_serialNumberTextBox, resources.GetString("m_serialNumberTextBox.ToolTip"));
            this.m_serialNumberTextBox.Visible = ((bool)(resources.GetObject("m_serialNumberTextBox.Visible")));
            this.m_serialNumberTextBox.WordWrap = ((bool)(resources.GetObject("m_serialNumberTextBox.WordWrap")));
            // 
            // m_busAddressLabel
            // 
            this.m_busAddressLabel.AccessibleDescription = resources.GetString("m_busAddressLabel.AccessibleDescription");
            this.m_busAddressLabel.AccessibleName = resources.GetString("m_busAddressLabel.AccessibleName");
            this.m_busAddressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_busAddressLabel.Anchor")));
            this.m_busAddressLabel.AutoSize = ((bool)(resources.GetObject("m_busAddressLabel.AutoSize")));
            this.m_busAddressLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_busAddressLabel.Dock")));
            this.m_busAddressLabel.Enabled = ((bool)(resources.GetObject("m_busAddressLabel.Enabled")));
            this.m_busAddressLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_busAddressLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_busAddressLabel.Font")));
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
            this.toolTips.SetToolTip(this.m_busAddressLabel, resources.GetString("m_busAddressLabel.ToolTip"));
            this.m_busAddressLabel.Visible = ((bool)(resources.GetObject("m_busAddressLabel.Visible")));
            // 
            // m_busAddressTextBox
            // 
            this.m_busAddressTextBox.AccessibleDescription = resources.GetString("m_busAddressTextBox.AccessibleDescription");
            this.m_busAddressTextBox.AccessibleName = resources.GetString("m_busAddressTextBox.AccessibleName");
            this.m_busAddressTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_busAddressTextBox.Anchor")));
            this.m_busAddressTextBox.AutoSize = ((bool)(resources.GetObject("m_busAddressTextBox.AutoSize")));
            this.m_busAddressTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_busAddressTextBox.BackgroundImage")));
            this.m_busAddressTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_busAddressTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_busAddressTextBox.Dock")));
            this.m_busAddressTextBox.Enabled = ((bool)(resources.GetObject("m_busAddressTextBox.Enabled")));
            this.m_busAddressTextBox.Font = ((System.Drawing.Font)(resources.GetObject("m_busAddressTextBox.Font")));
            this.m_busAddressTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_busAddressTextBox.ImeMode")));
            this.m_busAddressTextBox.Location = ((System.Drawing.Point)(resources.GetObject("m_busAddressTextBox.Location")));
            this.m_busAddressTextBox.MaxLength = ((int)(resources.GetObject("m_busAddressTextBox.MaxLength")));
            this.m_busAddressTextBox.Multiline = ((bool)(resources.GetObject("m_busAddressTextBox.Multiline")));
            this.m_busAddressTextBox.Name = "m_busAddressTextBox";
            this.m_busAddressTextBox.PasswordChar = ((char)(resources.GetObject("m_busAddressTextBox.PasswordChar")));
            this.m_busAddressTextBox.ReadOnly = true;
            this.m_busAddressTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_busAddressTextBox.RightToLeft")));
            this.m_busAddressTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_busAddressTextBox.ScrollBars")));
            this.m_busAddressTextBox.Size = ((System.Drawing.Size)(resources.GetObject("m_busAddressTextBox.Size")));
            this.m_busAddressTextBox.TabIndex = ((int)(resources.GetObject("m_busAddressTextBox.TabIndex")));
            this.m_busAddressTextBox.TabStop = false;
            this.m_busAddressTextBox.Text = resources.GetString("m_busAddressTextBox.Text");
            this.m_busAddressTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_busAddressTextBox.TextAlign")));
            this.toolTips.SetToolTip(this.m_busAddressTextBox, resources.GetString("m_busAddressTextBox.ToolTip"));
            this.m_busAddressTextBox.Visible = ((bool)(resources.GetObject("m_busAddressTextBox.Visible")));
            this.m_busAddressTextBox.WordWrap = ((bool)(resources.GetObject("m_busAddressTextBox.WordWrap")));
            // 
            // m_moreButton
            // 
            this.m_moreButton.AccessibleDescription = resources.GetString("m_moreButton.AccessibleDescription");
            this.m_moreButton.AccessibleName = resources.GetString("m_moreButton.AccessibleName");
            this.m_moreButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_moreButton.Anchor")));
            this.m_moreButton.BackColor = System.Drawing.SystemColors.Control;
            this.m_moreButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_moreButton.BackgroundImage")));
            this.m_moreButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_moreButton.Dock")));
            this.m_moreButton.Enabled = ((bool)(resources.GetObject("m_moreButton.Enabled")));
            this.m_moreButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_moreButton.FlatStyle")));
            this.m_moreButton.Font = ((System.Drawing.Font)(resources.GetObject("m_moreButton.Font")));
            this.m_moreButton.Image = ((System.Drawing.Image)(resources.GetObject("m_moreButton.Image")));
            this.m_moreButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_moreButton.ImageAlign")));
            this.m_moreButton.ImageIndex = ((int)(resources.GetObject("m_moreButton.ImageIndex")));
            this.m_moreButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_moreButton.ImeMode")));
            this.m_moreButton.Location = ((System.Drawing.Point)(resources.GetObject("m_moreButton.Location")));
            this.m_moreButton.Name = "m_moreButton";
            this.m_moreButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_moreButton.RightToLeft")));
            this.m_moreButton.Size = ((System.Drawing.Size)(resources.GetObject("m_moreButton.Size")));
            this.m_moreButton.TabIndex = ((int)(resources.GetObject("m_moreButton.TabIndex")));
            this.m_moreButton.Text = resources.GetString("m_moreButton.Text");
            this.m_moreButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_moreButton.TextAlign")));
            this.toolTips.SetToolTip(this.m_moreButton, resources.GetString("m_moreButton.ToolTip"));
            this.m_moreButton.Visible = ((bool)(resources.GetObject("m_moreButton.Visible")));
            this.m_moreButton.Click += new System.EventHandler(this.m_moreButton_Click);
            // 
            // m_siclNameLabel
            // 
            this.m_siclNameLabel.AccessibleDescription = resources.GetString("m_siclNameLabel.AccessibleDescription");
            this.m_siclNameLabel.AccessibleName = resources.GetString("m_siclNameLabel.AccessibleName");
            this.m_siclNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_siclNameLabel.Anchor")));
            this.m_siclNameLabel.AutoSize = ((bool)(resources.GetObject("m_siclNameLabel.AutoSize")));
            this.m_siclNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_siclNameLabel.Dock")));
            this.m_siclNameLabel.Enabled = ((bool)(resources.GetObject("m_siclNameLabel.Enabled")));
            this.m_siclNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_siclNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_siclNameLabel.Font")));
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
            this.toolTips.SetToolTip(this.m_siclNameLabel, resources.GetString("m_siclNameLabel.ToolTip"));
            this.m_siclNameLabel.Visible = ((bool)(resources.GetObject("m_siclNameLabel.Visible")));
            // 
            // m_siclNameTextBox
            // 
            this.m_siclNameTextBox.AccessibleDescription = resources.GetString("m_siclNameTextBox.AccessibleDescription");
            this.m_siclNameTextBox.AccessibleName = resources.GetString("m_siclNameTextBox.AccessibleName");
            this.m_siclNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_siclNameTextBox.Anchor")));
            this.m_siclNameTextBox.AutoSize = ((bool)(resources.GetObject("m_siclNameTextBox.AutoSize")));
            this.m_siclNameTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_siclNameTextBox.BackgroundImage")));
            this.m_siclNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_siclNameTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_siclNameTextBox.Dock")));
            this.m_siclNameTextBox.Enabled = ((bool)(resources.GetObject("m_siclNameTextBox.Enabled")));
            this.m_siclNameTextBox.Font = ((System.Drawing.Font)(resources.GetObject("m_siclNameTextBox.Font")));
            this.m_siclNameTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_siclNameTextBox.ImeMode")));
            this.m_siclNameTextBox.Location = ((System.Drawing.Point)(resources.GetObject("m_siclNameTextBox.Location")));
            this.m_siclNameTextBox.MaxLength = ((int)(resources.GetObject("m_siclNameTextBox.MaxLength")));
            this.m_siclNameTextBox.Multiline = ((bool)(resources.GetObject("m_siclNameTextBox.Multiline")));
            this.m_siclNameTextBox.Name = "m_siclNameTextBox";
            this.m_siclNameTextBox.PasswordChar = ((char)(resources.GetObject("m_siclNameTextBox.PasswordChar")));
            this.m_siclNameTextBox.ReadOnly = true;
            this.m_siclNameTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_siclNameTextBox.RightToLeft")));
            this.m_siclNameTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_siclNameTextBox.ScrollBars")));
            this.m_siclNameTextBox.Size = ((System.Drawing.Size)(resources.GetObject("m_siclNameTextBox.Size")));
            this.m_siclNameTextBox.TabIndex = ((int)(resources.GetObject("m_siclNameTextBox.TabIndex")));
            this.m_siclNameTextBox.TabStop = false;
            this.m_siclNameTextBox.Text = resources.GetString("m_siclNameTextBox.Text");
            this.m_siclNameTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_siclNameTextBox.TextAlign")));
            this.toolTips.SetToolTip(this.m_siclNameTextBox, resources.GetString("m_siclNameTextBox.ToolTip"));
            this.m_siclNameTextBox.Visible = ((bool)(resources.GetObject("m_siclNameTextBox.Visible")));
            this.m_siclNameTextBox.WordWrap = ((bool)(resources.GetObject("m_siclNameTextBox.WordWrap")));
            // 
            // m_logicalUnitLabel
            // 
            this.m_logicalUnitLabel.AccessibleDescription = resources.GetString("m_logicalUnitLabel.AccessibleDescription");
            this.m_logicalUnitLabel.AccessibleName = resources.GetString("m_logicalUnitLabel.AccessibleName");
            this.m_logicalUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_logicalUnitLabel.Anchor")));
            this.m_logicalUnitLabel.AutoSize = ((bool)(resources.GetObject("m_logicalUnitLabel.AutoSize")));
            this.m_logicalUnitLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_logicalUnitLabel.Dock")));
            this.m_logicalUnitLabel.Enabled = ((bool)(resources.GetObject("m_logicalUnitLabel.Enabled")));
            this.m_logicalUnitLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_logicalUnitLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_logicalUnitLabel.Font")));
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
            this.toolTips.SetToolTip(this.m_logicalUnitLabel, resources.GetString("m_logicalUnitLabel.ToolTip"));
            this.m_logicalUnitLabel.Visible = ((bool)(resources.GetObject("m_logicalUnitLabel.Visible")));
            // 
            // m_logicalUnitTextBox
            // 
            this.m_logicalUnitTextBox.AccessibleDescription = resources.GetString("m_logicalUnitTextBox.AccessibleDescription");
            this.m_logicalUnitTextBox.AccessibleName = resources.GetString("m_logicalUnitTextBox.AccessibleName");
            this.m_logicalUnitTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_logicalUnitTextBox.Anchor")));
            this.m_logicalUnitTextBox.AutoSize = ((bool)(resources.GetObject("m_logicalUnitTextBox.AutoSize")));
            this.m_logicalUnitTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_logicalUnitTextBox.BackgroundImage")));
            this.m_logicalUnitTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_logicalUnitTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_logicalUnitTextBox.Dock")));
            this.m_logicalUnitTextBox.Enabled = ((bool)(resources.GetObject("m_logicalUnitTextBox.Enabled")));
            this.m_logicalUnitTextBox.Font = ((System.Drawing.Font)(resources.GetObject("m_logicalUnitTextBox.Font")));
            this.m_logicalUnitTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_logicalUnitTextBox.ImeMode")));
            this.m_logicalUnitTextBox.Location = ((System.Drawing.Point)(resources.GetObject("m_logicalUnitTextBox.Location")));
            this.m_logicalUnitTextBox.MaxLength = ((int)(resources.GetObject("m_logicalUnitTextBox.MaxLength")));
            this.m_logicalUnitTextBox.Multiline = ((bool)(resources.GetObject("m_logicalUnitTextBox.Multiline")));
            this.m_logicalUnitTextBox.Name = "m_logicalUnitTextBox";
            this.m_logicalUnitTextBox.PasswordChar = ((char)(resources.GetObject("m_logicalUnitTextBox.PasswordChar")));
            this.m_logicalUnitTextBox.ReadOnly = true;
            this.m_logicalUnitTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_logicalUnitTextBox.RightToLeft")));
            this.m_logicalUnitTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_logicalUnitTextBox.ScrollBars")));
            this.m_logicalUnitTextBox.Size = ((System.Drawing.Size)(resources.GetObject("m_logicalUnitTextBox.Size")));
            this.m_logicalUnitTextBox.TabIndex = ((int)(resources.GetObject("m_logicalUnitTextBox.TabIndex")));
            this.m_logicalUnitTextBox.TabStop = false;
            this.m_logicalUnitTextBox.Text = resources.GetString("m_logicalUnitTextBox.Text");
            this.m_logicalUnitTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_logicalUnitTextBox.TextAlign")));
            this.toolTips.SetToolTip(this.m_logicalUnitTextBox, resources.GetString("m_logicalUnitTextBox.ToolTip"));
            this.m_logicalUnitTextBox.Visible = ((bool)(resources.GetObject("m_logicalUnitTextBox.Visible")));
            this.m_logicalUnitTextBox.WordWrap = ((bool)(resources.GetObject("m_logicalUnitTextBox.WordWrap")));
            // 
            // m_lessButton
            // 
            this.m_lessButton.AccessibleDescription = resources.GetString("m_lessButton.AccessibleDescription");
            this.m_lessButton.AccessibleName = resources.GetString("m_lessButton.AccessibleName");
            this.m_lessButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_lessButton.Anchor")));
            this.m_lessButton.BackColor = System.Drawing.SystemColors.Control;
            this.m_lessButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_lessButton.BackgroundImage")));
            this.m_lessButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_lessButton.Dock")));
            this.m_lessButton.Enabled = ((bool)(resources.GetObject("m_lessButton.Enabled")));
            this.m_lessButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_lessButton.FlatStyle")));
            this.m_lessButton.Font = ((System.Drawing.Font)(resources.GetObject("m_lessButton.Font")));
            this.m_lessButton.Image = ((System.Drawing.Image)(resources.GetObject("m_lessButton.Image")));
            this.m_lessButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lessButton.ImageAlign")));
            this.m_lessButton.ImageIndex = ((int)(resources.GetObject("m_lessButton.ImageIndex")));
            this.m_lessButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_lessButton.ImeMode")));
            this.m_lessButton.Location = ((System.Drawing.Point)(resources.GetObject("m_lessButton.Location")));
            this.m_lessButton.Name = "m_lessButton";
            this.m_lessButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_lessButton.RightToLeft")));
            this.m_lessButton.Size = ((System.Drawing.Size)(resources.GetObject("m_lessButton.Size")));
            this.m_lessButton.TabIndex = ((int)(resources.GetObject("m_lessButton.TabIndex")));
            this.m_lessButton.Text = resources.GetString("m_lessButton.Text");
            this.m_lessButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_lessButton.TextAlign")));
            this.toolTips.SetToolTip(this.m_lessButton, resources.GetString("m_lessButton.ToolTip"));
            this.m_lessButton.Visible = ((bool)(resources.GetObject("m_lessButton.Visible")));
            this.m_lessButton.Click += new System.EventHandler(this.m_lessButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = resources.GetString("pictureBox1.AccessibleDescription");
            this.pictureBox1.AccessibleName = resources.GetString("pictureBox1.AccessibleName");
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox1.Anchor")));
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox1.Dock")));
            this.pictureBox1.Enabled = ((bool)(resources.GetObject("pictureBox1.Enabled")));
            this.pictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox1.Font")));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox1.ImeMode")));
            this.pictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox1.Location")));
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox1.RightToLeft")));
            this.pictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox1.Size")));
            this.pictureBox1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox1.SizeMode")));
            this.pictureBox1.TabIndex = ((int)(resources.GetObject("pictureBox1.TabIndex")));
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Text = resources.GetString("pictureBox1.Text");
            this.toolTips.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            this.pictureBox1.Visible = ((bool)(resources.GetObject("pictureBox1.Visible")));
            // 
            // m_autoDiscoverControl
            // 
            this.m_autoDiscoverControl.AccessibleDescription = resources.GetString("m_autoDiscoverControl.AccessibleDescription");
            this.m_autoDiscoverControl.AccessibleName = resources.GetString("m_autoDiscoverControl.AccessibleName");
            this.m_autoDiscoverControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_autoDiscoverControl.Anchor")));
            this.m_autoDiscoverControl.AutoDiscover = true;
            this.m_autoDiscoverControl.AutoScroll = ((bool)(resources.GetObject("m_autoDiscoverControl.AutoScroll")));
            this.m_autoDiscoverControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_autoDiscoverControl.AutoScrollMargin")));
            this.m_autoDiscoverControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_autoDiscoverControl.AutoScrollMinSize")));
            this.m_autoDiscoverControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_autoDiscoverControl.BackgroundImage")));
            this.m_autoDiscoverControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_autoDiscoverControl.Dock")));
            this.m_autoDiscoverControl.Enabled = ((bool)(resources.GetObject("m_autoDiscoverControl.Enabled")));
            this.m_autoDiscoverControl.Font = ((System.Drawing.Font)(resources.GetObject("m_autoDiscoverControl.Font")));
            this.m_autoDiscoverControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_autoDiscoverControl.ImeMode")));
            this.m_autoDiscoverControl.Location = ((System.Drawing.Point)(resources.GetObject("m_autoDiscoverControl.Location")));
            this.m_autoDiscoverControl.Name = "m_autoDiscoverControl";
            this.m_autoDiscoverControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_autoDiscoverControl.RightToLeft")));
            this.m_autoDiscoverControl.Size = ((System.Drawing.Size)(resources.GetObject("m_autoDiscoverControl.Size")));
            this.m_autoDiscoverControl.TabIndex = ((int)(resources.GetObject("m_autoDiscoverControl.TabIndex")));
            this.m_autoDiscoverControl.TabStop = false;
            this.toolTips.SetToolTip(this.m_autoDiscoverControl, resources.GetString("m_autoDiscoverControl.ToolTip"));
            this.m_autoDiscoverControl.Visible = ((bool)(resources.GetObject("m_autoDiscoverControl.Visible")));
            // 
            // pictureBox2
            // 
            this.pictureBox2.AccessibleDescription = resources.GetString("pictureBox2.AccessibleDescription");
            this.pictureBox2.AccessibleName = resources.GetString("pictureBox2.AccessibleName");
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox2.Anchor")));
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox2.Dock")));
            this.pictureBox2.Enabled = ((bool)(resources.GetObject("pictureBox2.Enabled")));
            this.pictureBox2.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox2.Font")));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox2.ImeMode")));
            this.pictureBox2.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox2.Location")));
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox2.RightToLeft")));
            this.pictureBox2.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox2.Size")));
            this.pictureBox2.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox2.SizeMode")));
            this.pictureBox2.TabIndex = ((int)(resources.GetObject("pictureBox2.TabIndex")));
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Text = resources.GetString("pictureBox2.Text");
            this.toolTips.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            this.pictureBox2.Visible = ((bool)(resources.GetObject("pictureBox2.Visible")));
            // 
            // m_boardNumberControl
            // 
            this.m_boardNumberControl.AccessibleDescription = resources.GetString("m_boardNumberControl.AccessibleDescription");
            this.m_boardNumberControl.AccessibleName = resources.GetString("m_boardNumberControl.AccessibleName");
            this.m_boardNumberControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_boardNumberControl.Anchor")));
            this.m_boardNumberControl.AutoScroll = ((bool)(resources.GetObject("m_boardNumberControl.AutoScroll")));
            this.m_boardNumberControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_boardNumberControl.AutoScrollMargin")));
            this.m_boardNumberControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_boardNumberControl.AutoScrollMinSize")));
            this.m_boardNumberControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_boardNumberControl.BackgroundImage")));
            this.m_boardNumberControl.BoardNumber = "";
            this.m_boardNumberControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_boardNumberControl.Dock")));
            this.m_boardNumberControl.Enabled = ((bool)(resources.GetObject("m_boardNumberControl.Enabled")));
            this.m_boardNumberControl.Font = ((System.Drawing.Font)(resources.GetObject("m_boardNumberControl.Font")));
            this.m_boardNumberControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_boardNumberControl.ImeMode")));
            this.m_boardNumberControl.Location = ((System.Drawing.Point)(resources.GetObject("m_boardNumberControl.Location")));
            this.m_boardNumberControl.Name = "m_boardNumberControl";
            this.m_boardNumberControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_boardNumberControl.RightToLeft")));
            this.m_boardNumberControl.Size = ((System.Drawing.Size)(resources.GetObject("m_boardNumberControl.Size")));
            this.m_boardNumberControl.TabIndex = ((int)(resources.GetObject("m_boardNumberControl.TabIndex")));
            this.m_boardNumberControl.TabStop = false;
            this.toolTips.SetToolTip(this.m_boardNumberControl, resources.GetString("m_boardNumberControl.ToolTip"));
            this.m_boardNumberControl.Visible = ((bool)(resources.GetObject("m_boardNumberControl.Visible")));
            // 
            // m_ag488PropertiesButton
            // 
            this.m_ag488PropertiesButton.AccessibleDescription = resources.GetString("m_ag488PropertiesButton.AccessibleDescription");
            this.m_ag488PropertiesButton.AccessibleName = resources.GetString("m_ag488PropertiesButton.AccessibleName");
            this.m_ag488PropertiesButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ag488PropertiesButton.Anchor")));
            this.m_ag488PropertiesButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ag488PropertiesButton.BackgroundImage")));
            this.m_ag488PropertiesButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ag488PropertiesButton.Dock")));
            this.m_ag488PropertiesButton.Enabled = ((bool)(resources.GetObject("m_ag488PropertiesButton.Enabled")));
            this.m_ag488PropertiesButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ag488PropertiesButton.FlatStyle")));
            this.m_ag488PropertiesButton.Font = ((System.Drawing.Font)(resources.GetObject("m_ag488PropertiesButton.Font")));
            this.m_ag488PropertiesButton.Image = ((System.Drawing.Image)(resources.GetObject("m_ag488PropertiesButton.Image")));
            this.m_ag488PropertiesButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ag488PropertiesButton.ImageAlign")));
            this.m_ag488PropertiesButton.ImageIndex = ((int)(resources.GetObject("m_ag488PropertiesButton.ImageIndex")));
            this.m_ag488PropertiesButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ag488PropertiesButton.ImeMode")));
            this.m_ag488PropertiesButton.Location = ((System.Drawing.Point)(resources.GetObject("m_ag488PropertiesButton.Location")));
            this.m_ag488PropertiesButton.Name = "m_ag488PropertiesButton";
            this.m_ag488PropertiesButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ag488PropertiesButton.RightToLeft")));
            this.m_ag488PropertiesButton.Size = ((System.Drawing.Size)(resources.GetObject("m_ag488PropertiesButton.Size")));
            this.m_ag488PropertiesButton.TabIndex = ((int)(resources.GetObject("m_ag488PropertiesButton.TabIndex")));
            this.m_ag488PropertiesButton.Text = resources.GetString("m_ag488PropertiesButton.Text");
            this.m_ag488PropertiesButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ag488PropertiesButton.TextAlign")));
            this.toolTips.SetToolTip(this.m_ag488PropertiesButton, resources.GetString("m_ag488PropertiesButton.ToolTip"));
            this.m_ag488PropertiesButton.Visible = ((bool)(resources.GetObject("m_ag488PropertiesButton.Visible")));
            this.m_ag488PropertiesButton.Click += new System.EventHandler(this.m_ag488PropertiesButton_Click);
            // 
            // $this
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.m_ag488PropertiesButton);
            this.Controls.Add(this.m_boardNumberControl);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.m_autoDiscoverControl);
            this.Controls.Add(this.m_lessButton);
            this.Controls.Add(this.m_logicalUnitTextBox);
            this.Controls.Add(this.m_logicalUnitLabel);
            this.Controls.Add(this.m_siclNameTextBox);
            this.Controls.Add(this.m_siclNameLabel);
            this.Controls.Add(this.m_moreButton);
            this.Controls.Add(this.m_busAddressTextBox);
            this.Controls.Add(this.m_busAddressLabel);
            this.Controls.Add(this.m_serialNumberTextBox);
            this.Controls.Add(this.m_serialNumberLabel);
            this.Controls.Add(this.m_visaNameTextBox);
            this.Controls.Add(this.m_visaNameLabel);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "IocInterfaceGpibUsbPropertiesView";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.toolTips.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.IocInterfaceGpibUsbPropertiesView_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.IocInterfaceGpibUsbPropertiesView_HelpRequested);
            this.Controls.SetChildIndex(this.m_visaNameLabel, 0);
            this.Controls.SetChildIndex(this.m_visaNameTextBox, 0);
            this.Controls.SetChildIndex(this.m_serialNumberLabel, 0);
            this.Controls.SetChildIndex(this.m_serialNumberTextBox, 0);
            this.Controls.SetChildIndex(this.m_busAddressLabel, 0);
            this.Controls.SetChildIndex(this.m_busAddressTextBox, 0);
            this.Controls.SetChildIndex(this.m_moreButton, 0);
            this.Controls.SetChildIndex(this.m_siclNameLabel, 0);
            this.Controls.SetChildIndex(this.m_siclNameTextBox, 0);
            this.Controls.SetChildIndex(this.m_logicalUnitLabel, 0);
            this.Controls.SetChildIndex(this.m_logicalUnitTextBox, 0);
            this.Controls.SetChildIndex(this.m_lessButton, 0);
            this.Controls.SetChildIndex(this.m_autoDiscoverControl, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.m_boardNumberControl, 0);
            this.Controls.SetChildIndex(this.m_ag488PropertiesButton, 0);
            this.ResumeLayout(false);

        }
        private void m_moreButton_Click(object sender, System.EventArgs e)
        {
            // Setting the flag alone changes nothing on screen; UpdateDetailedView applies it to
            // the controls.
            DetailedView = true;
            UpdateDetailedView();
        }

        private void m_lessButton_Click(object sender, System.EventArgs e)
        {
            DetailedView = false;
            UpdateDetailedView();
        }

        private void IocInterfaceGpibUsbPropertiesView_Load(object sender, System.EventArgs e)
        {
            ViewTitleVisible = true;
            ViewDescriptionVisible = true;
            // UpdateDetailedView runs last so the first display already matches the current
            // DetailedView value.
            BringChangeButtonToFront();
            UpdateDetailedView();
        }

        private void IocInterfaceGpibUsbPropertiesView_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            ShowHelp();
            // Marking the event handled stops it from passing on to parent controls after
            // ShowHelp.
            hlpevent.Handled = true;
        }

        private void m_ag488PropertiesButton_Click(object sender, System.EventArgs e)
        {
            OnPropertiesViewEvent(new IocElementPropertiesViewEventArgs(IocElementPropertiesViewEventType.CustomButtonPressed));
        }

        /// Member Variables
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This is null after the parameterless constructor; only the three-argument constructor
        /// assigns it.
        /// </summary>
        protected IocInterfaceGpibUsb m_iocInterfaceGpibUsb = null;
        protected Agilent.TMFramework.Connectivity.Model.DerivedElements.Agt488PropertiesDialog m_agt488PropertiesDialog = null;

        public IocInterfaceGpibUsbPropertiesView()
        {
            InitializeComponent();
            this.ConfigureColors();
        }

        public IocInterfaceGpibUsbPropertiesView(IocElement element, IocModel model, ApplicationServices services) : base(element, model, services)
        {
            InitializeComponent();
            // The cast throws InvalidCastException if the element is not an IocInterfaceGpibUsb.
            m_iocInterfaceGpibUsb = (IocInterfaceGpibUsb)element;

            SettingsConstants.InitializeSettings(m_settings);
            // This has to follow InitializeComponent, because it sets colours on the text boxes
            // created there.
            this.ConfigureColors();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The dialog is released only on an explicit Dispose (disposing true), never
                // during finalization.
                if (m_agt488PropertiesDialog != null)
                {
                    m_agt488PropertiesDialog.Dispose();
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose (disposing);
        }
        public override void UpdatePropertiesView()
        {
            base.UpdatePropertiesView();

            string propViewTitle = ResMgr.GetString("ViewTitle");

            // Only two exact PnpModel strings change the title text; any other value leaves it
            // unchanged. For example, with "0x00000718" a title containing "82357" becomes
            // "82357B".
            if (m_iocInterfaceGpibUsb.PnpModel.CompareTo("0x00000107") == 0)
            {
                propViewTitle = propViewTitle.Replace("82357", "82357A");
            }
            else if (m_iocInterfaceGpibUsb.PnpModel.CompareTo("0x00000718") == 0)
            {
                propViewTitle = propViewTitle.Replace("82357", "82357B");
            }
            // This fills a {0} placeholder in the resource text with the element's DisplayName,
            // after the model substitution.
            propViewTitle = string.Format(propViewTitle, m_iocInterfaceGpibUsb.DisplayName);
            ViewTitle = propViewTitle;

            string propViewDescription = ResMgr.GetString("InterfaceDescriptionText");
            ViewDescription = propViewDescription;

            m_visaNameTextBox.Text = m_iocInterfaceGpibUsb.VisaInterfaceId;
            m_serialNumberTextBox.Text = m_iocInterfaceGpibUsb.PnpSn;
            m_busAddressTextBox.Text = m_iocInterfaceGpibUsb.BusAddress.ToString();
            m_siclNameTextBox.Text = m_iocInterfaceGpibUsb.SiclInterfaceId;
            m_logicalUnitTextBox.Text = m_iocInterfaceGpibUsb.LogicalUnit;
            m_autoDiscoverControl.AutoDiscover = m_iocInterfaceGpibUsb.DeviceDiscoveryEnabled;
            m_boardNumberControl.BoardNumber = m_iocInterfaceGpibUsb.Agilent488BoardNumber.ToString(); 
        }

        public override void UpdateDetailedView()
        {
            base.UpdateDetailedView();

            // Every field group follows the same flag, while the VISA name row is never hidden
            // here. More is shown only in the short view and Less only in the detailed view, so
            // exactly one of the two is visible.
            m_serialNumberLabel.Visible = DetailedView;
            m_serialNumberTextBox.Visible = DetailedView;

            m_busAddressLabel.Visible = DetailedView;
            m_busAddressTextBox.Visible = DetailedView;

            m_siclNameLabel.Visible = DetailedView;
            m_siclNameTextBox.Visible = DetailedView;

            m_logicalUnitLabel.Visible = DetailedView;
            m_logicalUnitTextBox.Visible = DetailedView;

            m_autoDiscoverControl.Visible = DetailedView;

            m_boardNumberControl.Visible = DetailedView;
            m_lessButton.Visible = DetailedView;
            m_moreButton.Visible = !DetailedView;
            m_ag488PropertiesButton.Visible = DetailedView;

        }

        public override void ShowHelp()
        {
            base.ShowAceHelp(HelpConstants.InterfaceGpibUsbViewHelpLink);
        }
        private void ConfigureColors()
        {
            // The read-only text boxes take the panel's background colour instead of the default
            // text-box colour.
            this.BackColor = base.BackColor;
            m_visaNameTextBox.BackColor = base.BackColor;
            m_serialNumberTextBox.BackColor = base.BackColor;
            m_siclNameTextBox.BackColor = base.BackColor;
            m_busAddressTextBox.BackColor = base.BackColor;
            m_logicalUnitTextBox.BackColor = base.BackColor;
            
        }
    }
}
