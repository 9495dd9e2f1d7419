/*
 * A WinForms properties panel for a PCI GPIB interface element. It builds borderless read-only
 * text boxes and option controls from resources, then UpdatePropertiesView copies the element's
 * title, discovery flag, VISA and SICL ids, serial number, bus address, system controller flag,
 * logical unit and board number into them. The element constructor stores the cast element in
 * m_IocInterfaceGpibPci, which UpdatePropertiesView reads. The More and Less buttons flip the
 * inherited DetailedView flag and call UpdateDetailedView, which the Load handler also calls to
 * set the starting layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.TMFramework.Connectivity.IoConfiguration;

namespace Agilent.TMFramework.Connectivity
{
	/// <summary>
	/// An IocElementPropertiesView for a GPIB PCI interface card.
	/// </summary>
	public class IocInterfaceGpibPciPropertiesView : IocInterfaceGpibPropertiesView
	{
		#region Private variables
		private System.Windows.Forms.ToolTip toolTips;
		private System.Windows.Forms.Label m_busAddressLabel;
		private System.Windows.Forms.Label m_serialNumberLabel;
		private System.Windows.Forms.TextBox m_busAddressTextBox;
		private System.Windows.Forms.TextBox m_serialNumberTextBox;
		private System.Windows.Forms.TextBox m_logicalUnitTextBox;
		private System.Windows.Forms.Button m_moreButton;
		private System.Windows.Forms.Label m_visaNameLabel;
		private System.Windows.Forms.TextBox m_visaNameTextBox;
		private System.Windows.Forms.Label m_siclNameLabel;
		private System.Windows.Forms.TextBox m_siclNameTextBox;
		private System.Windows.Forms.Label m_logicalUnitLabel;
		private System.Windows.Forms.Button m_lessButton;
		private SystemControllerControl m_systemControllerControl;
		private AutoDiscoverControl m_autoDiscoverControl;
		private System.Windows.Forms.PictureBox m_pcPictureBox;
		private BoardNumberControl m_boardNumberControl;
		#endregion
		private System.Windows.Forms.Button m_ag488PropertiesButton;
		/// <summary>
		/// Owns the tooltip component and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
   
		#region Designer generated code
		/// <summary>
		/// Text boxes are made borderless, read-only and skipped by Tab so they read as labels.
		/// Each SetChildIndex call moves its control to index 0, so the last one,
		/// m_ag488PropertiesButton, ends frontmost in z-order.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IocInterfaceGpibPciPropertiesView));
            this.m_busAddressLabel = new System.Windows.Forms.Label();
            this.m_serialNumberLabel = new System.Windows.Forms.Label();
            this.m_busAddressTextBox = new System.Windows.Forms.TextBox();
            this.m_serialNumberTextBox = new System.Windows.Forms.TextBox();
            this.m_logicalUnitTextBox = new System.Windows.Forms.TextBox();
            this.m_moreButton = new System.Windows.Forms.Button();
            this.m_visaNameLabel = new System.Windows.Forms.Label();
            this.m_visaNameTextBox = new System.Windows.Forms.TextBox();
            this.m_siclNameLabel = new System.Windows.Forms.Label();
            this.m_siclNameTextBox = new System.Windows.Forms.TextBox();
            this.m_logicalUnitLabel = new System.Windows.Forms.Label();
            this.m_lessButton = new System.Windows.Forms.Button();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.m_pcPictureBox = new System.Windows.Forms.PictureBox();
            this.m_ag488PropertiesButton = new System.Windows.Forms.Button();
            this.m_systemControllerControl = new SystemControllerControl();
            this.m_autoDiscoverControl = new AutoDiscoverControl();
            this.m_boardNumberControl = new BoardNumberControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_pcPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_busAddressLabel
            // 
            this.m_busAddressLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.m_busAddressLabel, "m_busAddressLabel");
            this.m_busAddressLabel.Name = "m_busAddressLabel";
            this.toolTips.SetToolTip(this.m_busAddressLabel, resources.GetString("m_busAddressLabel.ToolTip"));
            // 
            // m_serialNumberLabel
            // 
            this.m_serialNumberLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.m_serialNumberLabel, "m_serialNumberLabel");
            this.m_serialNumberLabel.Name = "m_serialNumberLabel";
            this.toolTips.SetToolTip(this.m_serialNumberLabel, resources.GetString("m_serialNumberLabel.ToolTip"));
            // 
            // m_busAddressTextBox
            // 
            this.m_busAddressTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_busAddressTextBox, "m_busAddressTextBox");
            this.m_busAddressTextBox.Name = "m_busAddressTextBox";
            this.m_busAddressTextBox.ReadOnly = true;
            this.m_busAddressTextBox.TabStop = false;
            this.toolTips.SetToolTip(this.m_busAddressTextBox, resources.GetString("m_busAddressTextBox.ToolTip"));
            // 
            // m_serialNumberTextBox
            // 
            this.m_serialNumberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_serialNumberTextBox, "m_serialNumberTextBox");
            this.m_serialNumberTextBox.Name = "m_serialNumberTextBox";
            this.m_serialNumberTextBox.ReadOnly = true;
            this.m_serialNumberTextBox.TabStop = false;
            this.toolTips.SetToolTip(this.m_serialNumberTextBox, resources.GetString("m_serialNumberTextBox.ToolTip"));
            // 
            // m_logicalUnitTextBox
            // 
            this.m_logicalUnitTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_logicalUnitTextBox, "m_logicalUnitTextBox");
            this.m_logicalUnitTextBox.Name = "m_logicalUnitTextBox";
            this.m_logicalUnitTextBox.ReadOnly = true;
            this.m_logicalUnitTextBox.TabStop = false;
            this.toolTips.SetToolTip(this.m_logicalUnitTextBox, resources.GetString("m_logicalUnitTextBox.ToolTip"));
            // 
            // m_moreButton
            // 
            resources.ApplyResources(this.m_moreButton, "m_moreButton");
            this.m_moreButton.BackColor = System.Drawing.SystemColors.Control;
            this.m_moreButton.Name = "m_moreButton";
            this.toolTips.SetToolTip(this.m_moreButton, resources.GetString("m_moreButton.ToolTip"));
            this.m_moreButton.UseVisualStyleBackColor = false;
            this.m_moreButton.Click += new System.EventHandler(this.m_moreButton_Click);
            // 
            // m_visaNameLabel
            // 
            this.m_visaNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.m_visaNameLabel, "m_visaNameLabel");
            this.m_visaNameLabel.Name = "m_visaNameLabel";
            this.toolTips.SetToolTip(this.m_visaNameLabel, resources.GetString("m_visaNameLabel.ToolTip"));
            // 
            // m_visaNameTextBox
            // 
            this.m_visaNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_visaNameTextBox, "m_visaNameTextBox");
            this.m_visaNameTextBox.Name = "m_visaNameTextBox";
            this.m_visaNameTextBox.ReadOnly = true;
            this.m_visaNameTextBox.TabStop = false;
            this.toolTips.SetToolTip(this.m_visaNameTextBox, resources.GetString("m_visaNameTextBox.ToolTip"));
            // 
            // m_siclNameLabel
            // 
            this.m_siclNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.m_siclNameLabel, "m_siclNameLabel");
            this.m_siclNameLabel.Name = "m_siclNameLabel";
            this.toolTips.SetToolTip(this.m_siclNameLabel, resources.GetString("m_siclNameLabel.ToolTip"));
            // 
            // m_siclNameTextBox
            // 
            this.m_siclNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_siclNameTextBox, "m_siclNameTextBox");
            this.m_siclNameTextBox.Name = "m_siclNameTextBox";
            this.m_siclNameTextBox.ReadOnly = true;
            this.m_siclNameTextBox.TabStop = false;
            this.toolTips.SetToolTip(this.m_siclNameTextBox, resources.GetString("m_siclNameTextBox.ToolTip"));
            // 
            // m_logicalUnitLabel
            // 
            this.m_logicalUnitLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.m_logicalUnitLabel, "m_logicalUnitLabel");
            this.m_logicalUnitLabel.Name = "m_logicalUnitLabel";
            this.toolTips.SetToolTip(this.m_logicalUnitLabel, resources.GetString("m_logicalUnitLabel.ToolTip"));
            // 
            // m_lessButton
            // 
            resources.ApplyResources(this.m_lessButton, "m_lessButton");
            this.m_lessButton.BackColor = System.Drawing.SystemColors.Control;
            this.m_lessButton.Name = "m_lessButton";
            this.toolTips.SetToolTip(this.m_lessButton, resources.GetString("m_lessButton.ToolTip"));
            this.m_lessButton.UseVisualStyleBackColor = false;
            this.m_lessButton.Click += new System.EventHandler(this.m_lessButton_Click);
            // 
            // m_pcPictureBox
            // 
            resources.ApplyResources(this.m_pcPictureBox, "m_pcPictureBox");
            this.m_pcPictureBox.Name = "m_pcPictureBox";
            this.m_pcPictureBox.TabStop = false;
            this.toolTips.SetToolTip(this.m_pcPictureBox, resources.GetString("m_pcPictureBox.ToolTip"));
            // 
            // m_ag488PropertiesButton
            // 
            resources.ApplyResources(this.m_ag488PropertiesButton, "m_ag488PropertiesButton");
            this.m_ag488PropertiesButton.Name = "m_ag488PropertiesButton";
            this.toolTips.SetToolTip(this.m_ag488PropertiesButton, resources.GetString("m_ag488PropertiesButton.ToolTip"));
            this.m_ag488PropertiesButton.Click += new System.EventHandler(this.m_ag488PropertiesButton_Click);
            // 
            // m_systemControllerControl
            // 
            resources.ApplyResources(this.m_systemControllerControl, "m_systemControllerControl");
            this.m_systemControllerControl.Name = "m_systemControllerControl";
            this.m_systemControllerControl.SystemController = true;
            this.m_systemControllerControl.TabStop = false;
            // 
            // m_autoDiscoverControl
            // 
            this.m_autoDiscoverControl.AutoDiscover = true;
            resources.ApplyResources(this.m_autoDiscoverControl, "m_autoDiscoverControl");
            this.m_autoDiscoverControl.Name = "m_autoDiscoverControl";
            this.m_autoDiscoverControl.TabStop = false;
            // 
            // m_boardNumberControl
            // 
            resources.ApplyResources(this.m_boardNumberControl, "m_boardNumberControl");
            this.m_boardNumberControl.BoardNumber = "";
            this.m_boardNumberControl.Name = "m_boardNumberControl";
            this.m_boardNumberControl.TabStop = false;
            // 
            // IocInterfaceGpibPciPropertiesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ag488PropertiesButton);
            this.Controls.Add(this.m_boardNumberControl);
            this.Controls.Add(this.m_autoDiscoverControl);
            this.Controls.Add(this.m_systemControllerControl);
            this.Controls.Add(this.m_lessButton);
            this.Controls.Add(this.m_logicalUnitLabel);
            this.Controls.Add(this.m_siclNameTextBox);
            this.Controls.Add(this.m_siclNameLabel);
            this.Controls.Add(this.m_visaNameTextBox);
            this.Controls.Add(this.m_visaNameLabel);
            this.Controls.Add(this.m_moreButton);
            this.Controls.Add(this.m_logicalUnitTextBox);
            this.Controls.Add(this.m_serialNumberTextBox);
            this.Controls.Add(this.m_busAddressTextBox);
            this.Controls.Add(this.m_serialNumberLabel);
            this.Controls.Add(this.m_busAddressLabel);
            this.Controls.Add(this.m_pcPictureBox);
            this.Name = "IocInterfaceGpibPciPropertiesView";
            this.Load += new System.EventHandler(this.IocInterfaceGpibPciPropertiesView_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.IocInterfaceGpibPciPropertiesView_HelpRequested);
            this.Controls.SetChildIndex(this.m_pcPictureBox, 0);
            this.Controls.SetChildIndex(this.m_busAddressLabel, 0);
            this.Controls.SetChildIndex(this.m_serialNumberLabel, 0);
            this.Controls.SetChildIndex(this.m_busAddressTextBox, 0);
            this.Controls.SetChildIndex(this.m_serialNumberTextBox, 0);
            this.Controls.SetChildIndex(this.m_logicalUnitTextBox, 0);
            this.Controls.SetChildIndex(this.m_moreButton, 0);
            this.Controls.SetChildIndex(this.m_visaNameLabel, 0);
            this.Controls.SetChildIndex(this.m_visaNameTextBox, 0);
            this.Controls.SetChildIndex(this.m_siclNameLabel, 0);
            this.Controls.SetChildIndex(this.m_siclNameTextBox, 0);
            this.Controls.SetChildIndex(this.m_logicalUnitLabel, 0);
            this.Controls.SetChildIndex(this.m_lessButton, 0);
            this.Controls.SetChildIndex(this.m_systemControllerControl, 0);
            this.Controls.SetChildIndex(this.m_autoDiscoverControl, 0);
            this.Controls.SetChildIndex(this.m_boardNumberControl, 0);
            this.Controls.SetChildIndex(this.m_ag488PropertiesButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_pcPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void m_moreButton_Click(object sender, System.EventArgs e)
		{
			// The flag is set before the refresh because UpdateDetailedView reads it to decide
			// visibility.
			DetailedView = true;
			UpdateDetailedView();
		}

		private void m_lessButton_Click(object sender, System.EventArgs e)
		{
			DetailedView = false;
			UpdateDetailedView();
		}

		/// <summary>
		/// Opens nothing here; it raises a LaunchVendorProperties event for whatever host listens
		/// to this view.
		/// </summary>
		private void m_ag488PropertiesButton_Click(object sender, System.EventArgs e)
		{
			OnPropertiesViewEvent(new IocElementPropertiesViewEventArgs(IocElementPropertiesViewEventType.LaunchVendorProperties));
		}


        /// <summary>
        /// Assigned only by the element constructor. After the parameterless constructor it stays
        /// null, so UpdatePropertiesView would throw NullReferenceException.
        /// </summary>
        protected IocInterfaceGpibPci m_IocInterfaceGpibPci;
		/// <summary>
		/// Disposed in Dispose when it is non-null.
		/// </summary>
		Agilent.TMFramework.Connectivity.Model.DerivedElements.Agt488PropertiesDialog m_agt488PropertiesDialog = null;

		private void IocInterfaceGpibPciPropertiesView_Load(object sender, System.EventArgs e)
		{
			ViewTitleVisible = true;
			ViewDescriptionVisible = true;
			
			// Keeps the inherited change button above this view's controls.
			BringChangeButtonToFront();

			// Applies the current DetailedView so the panel opens in the matching compact or
			// detailed layout.
			UpdateDetailedView();
		}

		private void IocInterfaceGpibPciPropertiesView_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			ShowHelp();
			// Marking the request handled stops it from bubbling up to parent controls.
			hlpevent.Handled = true;
		}


		// ---------------------------------------------
        // IocInterfaceGpibPciPropertiesView Constructor
		// ---------------------------------------------
		public IocInterfaceGpibPciPropertiesView() : base()
		{
			// No element is bound here, so m_IocInterfaceGpibPci remains null.
			InitializeComponent();
			ConfigureColors();
		}

		// ---------------------------------------------
        // IocInterfaceGpibPciPropertiesView Constructor
		// ---------------------------------------------
		public IocInterfaceGpibPciPropertiesView(
			IocElement element, IocModel model, ApplicationServices services) : 
            base(element, model, services)
		{
			InitializeComponent();

            // The cast throws InvalidCastException if the element is not an IocInterfaceGpibPci.
            m_IocInterfaceGpibPci = (IocInterfaceGpibPci)element;
			SettingsConstants.InitializeSettings(m_settings);

			// Runs after InitializeComponent because it writes to the text boxes that call
			// creates.
			ConfigureColors();
		}

	    protected override void Dispose(bool disposing)
		{
			// Owned resources are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(m_agt488PropertiesDialog != null)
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

		// -----------------------------
        // UpdatePropertiesView function
		// -----------------------------
		public override void UpdatePropertiesView()
		{
			// The base fills its shared fields first, and this override then sets the PCI-specific
			// ones.
			base.UpdatePropertiesView();
						  
			// View title
			string strTitle = ResMgr.GetString("ViewTitle");
            // The 82350's model code leaves the resource title's "82350" unchanged and the 82351's
            // turns it into "82351"; any other code also keeps the title as stored.
            if (m_IocInterfaceGpibPci.PnpModelCode == (int)ModelCode.PciGpibEvalCard)
            {
                strTitle = strTitle.Replace("82350", "82350");
            }
            else if (m_IocInterfaceGpibPci.PnpModelCode == (int)ModelCode.PciGpibEvalCardPc4)
            {
                strTitle = strTitle.Replace("82350", "82351");
            }

            // The element's DisplayName fills the title's {0} placeholder. A title with unbalanced
            // braces would make Format throw FormatException.
            strTitle = String.Format(strTitle, m_IocInterfaceGpibPci.DisplayName);
			ViewTitle = strTitle;

			// View description
			string strDescription = ResMgr.GetString("InterfaceDescriptionText");
			ViewDescription = strDescription;

            // Interface's device discovery
            m_autoDiscoverControl.AutoDiscover = m_IocInterfaceGpibPci.DeviceDiscoveryEnabled;

            // Interface's VISA name
            m_visaNameTextBox.Text = m_IocInterfaceGpibPci.VisaInterfaceId;

            // Serial number
            string strSerial = m_IocInterfaceGpibPci.SerialNumberString;
            m_serialNumberTextBox.Text = strSerial;

            // Bus address.
            m_busAddressTextBox.Text = m_IocInterfaceGpibPci.BusAddress.ToString();

            // System controller flag
			m_systemControllerControl.SystemController = m_IocInterfaceGpibPci.SystemController;

            // SICL name
            m_siclNameTextBox.Text = m_IocInterfaceGpibPci.SiclInterfaceId;

            // LunString.
            m_logicalUnitTextBox.Text = m_IocInterfaceGpibPci.LogicalUnit;

            // Board number control.
			m_boardNumberControl.BoardNumber = m_IocInterfaceGpibPci.Agilent488BoardNumber.ToString();
		}

		// --------------------------------
        // UpdateDetailedView() function.
		// --------------------------------
		public override void UpdateDetailedView()
		{
			// The base first updates the inherited controls' visibility.
			base.UpdateDetailedView();

		// Details are only visible when the details button says LESS.
			m_busAddressLabel.Visible = DetailedView;
			m_busAddressTextBox.Visible = DetailedView;
			m_serialNumberLabel.Visible = DetailedView;
			m_serialNumberTextBox.Visible = DetailedView;
			m_systemControllerControl.Visible = DetailedView;
            m_autoDiscoverControl.Visible = DetailedView;
			m_siclNameLabel.Visible = DetailedView;
			m_siclNameTextBox.Visible = DetailedView;
			m_logicalUnitLabel.Visible = DetailedView;
			m_logicalUnitTextBox.Visible = DetailedView;
			m_boardNumberControl.Visible = DetailedView;
			m_lessButton.Visible = DetailedView;
			// The inverse flag keeps exactly one of More and Less visible at any time.
			m_moreButton.Visible = ! DetailedView;
			m_ag488PropertiesButton.Visible = DetailedView;
		}

		// ----------------------
        // ShowHelp() function.
		// ----------------------
		public override void ShowHelp()
		{
			// Opens the help topic tied to this view's link constant. F1 reaches it through the
			// HelpRequested handler.
			ShowAceHelp(HelpConstants.InterfaceGpibPciViewHelpLink);
		}

		// ------------------------------
        // ConfigureColors() function.
		// ------------------------------
		private void ConfigureColors()
		{
			this.BackColor = this.BackColor;
            m_visaNameTextBox.BackColor = this.BackColor;
            m_serialNumberTextBox.BackColor = this.BackColor;
            m_siclNameTextBox.BackColor = this.BackColor;
            m_busAddressTextBox.BackColor = this.BackColor;
            m_logicalUnitTextBox.BackColor = this.BackColor;
		}

		// -----------------------------------------
        // ReAlignControl() helper function.
		// -----------------------------------------
		private void ReAlignControl(Control toAdjust, Control alignTo)
		{
		}
	}
}
